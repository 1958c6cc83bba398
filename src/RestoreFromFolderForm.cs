/*
 * Restores files that were moved into a folder back to their earlier locations, using two files in
 * that folder: RestoreDataInfo.txt, whose first line is the DES key, and RestoreData.txt, whose
 * decrypted lines each map a file's path in the folder to its destination. The user picks the
 * folder with the browse button, and RestoreBtn_Click decrypts and parses the mapping, moves each
 * file, and records one result row per entry. CreateGrid_Table is only called from that handler,
 * and only when decrypted text exists. After that, the results grid is shown in place of the path
 * controls.
 */
using System;
using System.Collections;
using System.Data;
using System.Windows.Forms;
using System.IO;
using System.Text;
using System.Runtime.InteropServices;
using System.Security.Cryptography;
using System.Drawing;

namespace DupliFinder
{
    public class RestoreFromFolderForm : Form
    {
        /// <summary>
        /// Null until the first restore that yields text, because the grid is created by
        /// CreateGrid_Table.
        /// </summary>
        private DataGridView tmpData;
        private DataTable table;

        /// <summary>
        /// Keys are current paths inside the chosen folder and values are the destination paths. It
        /// is rebuilt on every restore.
        /// </summary>
        private Hashtable storeFileRestoreInformation;


        private System.ComponentModel.IContainer components;

        private System.Windows.Forms.Panel FormPanel;
        private System.Windows.Forms.Button browseBtn;
        private System.Windows.Forms.TextBox pathTxtBox;
        private System.Windows.Forms.Label pathLabel;
        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog1;
        private System.Windows.Forms.Button RestoreBtn;

        public RestoreFromFolderForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Resets the view to path entry. The grid is hidden only if an earlier restore created it.
        /// </summary>
        private void RestoreFromFolderForm_Load(object sender, EventArgs e)
        {
            this.BackColor = Variables.CommonColor;
            FormPanel.BackColor = Variables.CommonColor;

            if (tmpData != null)
            {
                tmpData.Visible = false;
            }
            pathLabel.Visible = true;
            pathTxtBox.Visible = true;
            browseBtn.Visible = true;
            RestoreBtn.Visible = true;
        }

        private void browseBtn_Click(object sender, EventArgs e)
        {
            if (DialogResult.OK == folderBrowserDialog1.ShowDialog())
            {
                pathTxtBox.Text = folderBrowserDialog1.SelectedPath;
            }
        }
        /// <summary>
        /// Builds the results grid at run time and adds it to FormPanel. It also creates a fresh
        /// table whose column order must match the four arguments given to each table.Rows.Add call
        /// in RestoreBtn_Click.
        /// </summary>
        public void CreateGrid_Table()
        {
            tmpData = new DataGridView();
            ((System.ComponentModel.ISupportInitialize)(this.tmpData)).BeginInit();
            tmpData.AllowUserToAddRows = false;
            tmpData.AllowUserToOrderColumns = true;
            tmpData.AllowUserToDeleteRows = false;
            tmpData.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            tmpData.Location = new System.Drawing.Point(12, 26);
            tmpData.Name = "tmpData";
            tmpData.RowHeadersVisible = false;
            // With the designer panel size of 1028x472, the grid is 1004x246 at (12, 26).
            tmpData.Size = new System.Drawing.Size(this.FormPanel.Width - 24, this.FormPanel.Height - 226);

            tmpData.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            tmpData.BackgroundColor = Variables.CommonColor;

            tmpData.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left |System.Windows.Forms.AnchorStyles.Right;

            tmpData.CellClick += new DataGridViewCellEventHandler(tmpData_CellClick);
            this.FormPanel.SuspendLayout();
            FormPanel.Controls.Add(tmpData);
            ((System.ComponentModel.ISupportInitialize)(this.tmpData)).EndInit();
            this.FormPanel.ResumeLayout(false);

            table = new DataTable();
            table.Columns.Add("Filename", typeof(string));
            table.Columns.Add("FileFullName", typeof(string));
            table.Columns.Add("Status", typeof(string));
            table.Columns.Add("Action", typeof(string));

            
        }

        /// <summary>
        /// Selects the whole clicked row. A negative RowIndex means the header was clicked, so
        /// nothing is selected.
        /// </summary>
        public void tmpData_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex >= 0)
            {
                tmpData.Rows[e.RowIndex].Selected = true;
                tmpData.Refresh();

            }
        }

        /// <summary>
        /// Checks the folder, decrypts the mapping into text, parses it into
        /// storeFileRestoreInformation, moves each file back, and shows the outcome grid. It then
        /// deletes the two data files and hides the input controls.
        /// </summary>
        private void RestoreBtn_Click(object sender, EventArgs e)
        {
            if (System.IO.Directory.Exists(pathTxtBox.Text)==false)
            {
                MessageBox.Show("Invalid Path !", "Error Info!", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                return;
            }

            string text = null;

            // The info file must exist before any decryption is tried. Without it, no work is
            // done.
            if (System.IO.File.Exists(pathTxtBox.Text + "\\RestoreDataInfo.txt") == false)
            {
                MessageBox.Show("No Files available to restore !", "Info!", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                return;
            }


            try
            {


                try
                {
                    string private_key;
                    FileStream _tmpReadFileStream = new FileStream(pathTxtBox.Text + "\\RestoreDataInfo.txt", FileMode.Open, FileAccess.Read);
                    System.IO.TextReader tmpReader = new System.IO.StreamReader(_tmpReadFileStream);
                    // Only the first line is used as the key, and the rest of the file is ignored.
                    private_key = tmpReader.ReadLine();

                    tmpReader.Close();
                    _tmpReadFileStream.Close();

                    // Pins the key string so that its address stays fixed for the ZeroMemory call
                    // after decryption.
                    GCHandle gch = System.Runtime.InteropServices.GCHandle.Alloc(private_key, GCHandleType.Pinned);
                    DESCryptoServiceProvider des = new DESCryptoServiceProvider();

                    // DES takes only an 8-byte key and IV, so the first line must encode to
                    // exactly 8 ASCII bytes. Any other length makes the setter throw, and the
                    // inner catch reports it, leaving text null.
                    des.Key = Encoding.ASCII.GetBytes(private_key);
                    des.IV = Encoding.ASCII.GetBytes(private_key);

                    string fileName = pathTxtBox.Text + "\\RestoreData.txt";
                    FileStream fStreamIn = new FileStream(fileName, FileMode.Open, FileAccess.Read);

                    ICryptoTransform decryptor = des.CreateDecryptor();
                    CryptoStream csDecrypted = new CryptoStream(fStreamIn, decryptor, CryptoStreamMode.Read);
                    StreamReader srDecrypted = new StreamReader(csDecrypted);
                    // If decryption or reading fails, text stays null and the parsing block below
                    // is skipped.
                    text = srDecrypted.ReadToEnd();


                    fStreamIn.Close();
                    // Passes twice the key's length because .NET strings use two bytes per char.
                    EncryptionAndDecryptionSample.ZeroMemory(gch.AddrOfPinnedObject(), private_key.Length * 2);
                    gch.Free();

                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.ToString());
                }
            }
            catch
            {
                MessageBox.Show("Error Ocurred!", "Info!", System.Windows.Forms.MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            // Empty or null text means nothing is restored and the path controls stay visible.
            if (text != null && text.Length > 0)
            {
                // Turns each line break into the entry separator so that every line becomes one
                // entry. The trailing separator leaves an empty last element, which the loop below
                // skips.
                text = text.Replace("\r\n", "@endofoneentry@");
                String keyValueSeparator = "@keyvalueseperator@";
                String entrySeparator = "@endofoneentry@";
                string[] contents = text.Split(new string[] { entrySeparator }, StringSplitOptions.None);

                storeFileRestoreInformation = new Hashtable();

                for (int k = 0; k < contents.Length - 1; k++)
                {
                    // Each entry is expected as key, then "@keyvalueseperator@", then value.
                    string[] keyAndValue = contents[k].Split(new string[] { keyValueSeparator }, StringSplitOptions.None);

                    string key = keyAndValue[0];
                    string value = keyAndValue[1];

                    // Both path halves are stored as decimal character codes joined by "~UNI~".
                    // For example, "72~UNI~105~UNI~" splits into "72", "105" and "", which gives
                    // "Hi".
                    string[] tmpKeyArray = key.Split(new string[] { "~UNI~" }, StringSplitOptions.None);
                    string[] tmpValueArray = value.Split(new string[] { "~UNI~" }, StringSplitOptions.None);

                    // Sized one smaller than the piece count because each path is expected to end
                    // with "~UNI~", which gives one empty piece.
                    char[] keyCharArray = new char[tmpKeyArray.Length - 1];
                    char[] valueCharArray = new char[tmpValueArray.Length - 1];

                    int t = 0;
                    foreach (string s in tmpKeyArray)
                    {
                        // Pieces of one character or less are skipped and not decoded.
                        if (s.Length > 1)
                        {
                            keyCharArray[t] = (char)int.Parse(s);
                            t++;
                        }
                    }
                    t = 0;

                    foreach (string s in tmpValueArray)
                    {
                        if (s.Length > 1)
                        {
                            valueCharArray[t] = (char)int.Parse(s);
                            t++;
                        }
                    }
                    // Hashtable.Add throws on a repeated key, so two entries for the same path in
                    // the folder would stop parsing.
                    storeFileRestoreInformation.Add(new string(keyCharArray), new string(valueCharArray));
                }
                CreateGrid_Table();

                string restoreFolder = "";
                if (storeFileRestoreInformation.Count > 0)
                {
                    foreach (DictionaryEntry entry in storeFileRestoreInformation)
                    {
                        // Overwritten on each pass, so after the loop it holds the directory of
                        // whichever entry the Hashtable enumerated last. The data files are
                        // deleted from there.
                        restoreFolder = Path.GetDirectoryName(entry.Key.ToString());
                        string value = null;
                        // A missing source file is recorded as Failed without any move being
                        // tried.
                        if (File.Exists(entry.Key.ToString()))
                        {
                            value = (string)entry.Value;

                            try
                            {
                                // File.Move throws if the destination already exists or its
                                // directory is missing. The exception message then becomes the
                                // row's Action text.
                                System.IO.File.Move(entry.Key.ToString(), value);
                                table.Rows.Add(System.IO.Path.GetFileNameWithoutExtension(value), value, "Succeeded", "Restored From " + Path.GetDirectoryName(entry.Key.ToString()));
                            }
                            catch (Exception _ex)
                            {
                                table.Rows.Add(System.IO.Path.GetFileNameWithoutExtension(value), value, "Failed", _ex.Message);
                                continue;
                            }
                        }
                        else
                        {
                            value = (string)entry.Value;
                            table.Rows.Add(System.IO.Path.GetFileNameWithoutExtension(value), value, "Failed", "File does not exists");
                        }
                    }

                }
                // Binding makes the grid create one row per table row, which the colouring loop
                // below walks.
                tmpData.DataSource = table;
                tmpData.Visible = true;
                
                foreach (DataGridViewRow row in tmpData.Rows)
                {
                    // Every row's Status is either Succeeded or Failed, so each row gets green or
                    // red text.
                    if (row.Cells["Status"].Value.ToString().Equals("Succeeded"))
                    {
                        row.Cells["Action"].Style.ForeColor = Color.Green;
                        row.Cells["Status"].Style.ForeColor = Color.Green;
                    }
                    if (row.Cells["Status"].Value.ToString().Equals("Failed"))
                    {
                        row.Cells["Action"].Style.ForeColor = Color.Red;
                        row.Cells["Status"].Style.ForeColor = Color.Red;
                    }
                }
                tmpData.AutoResizeColumns();
                // The full-path column takes the remaining width after the other columns are sized
                // to their contents.
                tmpData.Columns["FileFullName"].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
              
                tmpData.Columns["FileFullName"].ReadOnly = true;
                try
                {
                    // Deletion failures are ignored, so a leftover data file does not hide the
                    // results.
                    System.IO.File.Delete(restoreFolder + "\\RestoreData.txt");
                    System.IO.File.Delete(restoreFolder + "\\RestoreDataInfo.txt");
                }
                catch
                {
                }
                // Hiding these controls leaves only the grid, so a second restore cannot start
                // from this view.
                pathLabel.Visible = false;
                pathTxtBox.Visible = false;
                browseBtn.Visible = false;
                RestoreBtn.Visible = false;
            }

        }

        /// <summary>
        /// Disposes designer components only on explicit disposal, not during finalization.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Designer layout. It wires only the Load event and the Click handlers of RestoreBtn and
        /// browseBtn, and the grid is added later in CreateGrid_Table.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RestoreFromFolderForm));
            this.FormPanel = new System.Windows.Forms.Panel();
            this.RestoreBtn = new System.Windows.Forms.Button();
            this.browseBtn = new System.Windows.Forms.Button();
            this.pathTxtBox = new System.Windows.Forms.TextBox();
            this.pathLabel = new System.Windows.Forms.Label();
            this.folderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
            this.FormPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // FormPanel
            // 
            this.FormPanel.Controls.Add(this.RestoreBtn);
            this.FormPanel.Controls.Add(this.browseBtn);
            this.FormPanel.Controls.Add(this.pathTxtBox);
            this.FormPanel.Controls.Add(this.pathLabel);
            this.FormPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.FormPanel.Location = new System.Drawing.Point(0, 0);
            this.FormPanel.Name = "FormPanel";
            this.FormPanel.Size = new System.Drawing.Size(1028, 472);
            this.FormPanel.TabIndex = 0;
            // 
            // RestoreBtn
            // 
            this.RestoreBtn.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.RestoreBtn.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.RestoreBtn.Image = ((System.Drawing.Image)(resources.GetObject("RestoreBtn.Image")));
            this.RestoreBtn.Location = new System.Drawing.Point(452, 260);
            this.RestoreBtn.MaximumSize = new System.Drawing.Size(124, 55);
            this.RestoreBtn.MinimumSize = new System.Drawing.Size(124, 55);
            this.RestoreBtn.Name = "RestoreBtn";
            this.RestoreBtn.Size = new System.Drawing.Size(124, 55);
            this.RestoreBtn.TabIndex = 11;
            this.RestoreBtn.Text = "Restore";
            this.RestoreBtn.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.RestoreBtn.UseVisualStyleBackColor = true;
            this.RestoreBtn.Click += new System.EventHandler(this.RestoreBtn_Click);
            // 
            // browseBtn
            // 
            this.browseBtn.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.browseBtn.Location = new System.Drawing.Point(955, 160);
            this.browseBtn.Name = "browseBtn";
            this.browseBtn.Size = new System.Drawing.Size(26, 23);
            this.browseBtn.TabIndex = 2;
            this.browseBtn.Text = "....";
            this.browseBtn.UseVisualStyleBackColor = true;
            this.browseBtn.Click += new System.EventHandler(this.browseBtn_Click);
            // 
            // pathTxtBox
            // 
            this.pathTxtBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.pathTxtBox.Location = new System.Drawing.Point(120, 161);
            this.pathTxtBox.Name = "pathTxtBox";
            this.pathTxtBox.Size = new System.Drawing.Size(829, 20);
            this.pathTxtBox.TabIndex = 1;
            // 
            // pathLabel
            // 
            this.pathLabel.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.pathLabel.AutoSize = true;
            this.pathLabel.Location = new System.Drawing.Point(47, 164);
            this.pathLabel.Name = "pathLabel";
            this.pathLabel.Size = new System.Drawing.Size(67, 13);
            this.pathLabel.TabIndex = 0;
            this.pathLabel.Text = "Folder Path: ";
            // 
            // RestoreFromFolderForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1028, 472);
            this.Controls.Add(this.FormPanel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "RestoreFromFolderForm";
            this.Text = "RestoreFromFolderForm";
            this.Load += new System.EventHandler(this.RestoreFromFolderForm_Load);
            this.FormPanel.ResumeLayout(false);
            this.FormPanel.PerformLayout();
            this.ResumeLayout(false);

        }



        #endregion

    }
}
