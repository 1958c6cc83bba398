namespace DupliFinder
{
    using System;
    using System.Data;
    using System.Windows.Forms;

    /// <summary>
    /// The main window: a tab per screen, Open and Save, and panelChild, where the screen of the
    /// chosen tab is shown.
    /// </summary>
    public class MainForm : Form
    {
        private Panel tabPanel;
        private Panel panelChild;
        private Button homeTab;
        private Button outlookTab;
        private Button restoreTab;
        private Button openBtn;
        private Button saveBtn;
        private OpenFileDialog openFileDialog;
        private SaveFileDialog saveFileDialog;
        // The criteria screen, kept so that Go Back shows it as the user left it.
        private OutlookForm outlookForm;

        public MainForm()
        {
            InitializeComponent();
        }

        private void MainForm_Load(object sender, EventArgs e)
        {
            // Replaces the LightBlue set in InitializeComponent.
            this.BackColor = Variables.CommonColor;
            showScreen(new FrontForm());
        }

        /// <summary>
        /// Shows f, already TopLevel = false and borderless, in panelChild in place of the screen
        /// there.
        /// </summary>
        public void setChild(Form f)
        {
            // The kept criteria screen is only hidden: taken out of the panel, it would load its
            // folders again when it comes back.
            for (int i = panelChild.Controls.Count - 1; i >= 0; i--)
            {
                // Runs from the end so that RemoveAt leaves the indexes still to visit unchanged.
                Control c = panelChild.Controls[i];
                if (c == outlookForm && c != f)
                    c.Hide();
                else if (c != f)
                    panelChild.Controls.RemoveAt(i);
            }
            f.Dock = DockStyle.Fill;
            // The kept criteria screen is still in the panel and is not added twice. Show makes it
            // visible again after the Hide above.
            if (f.Parent != panelChild)
                panelChild.Controls.Add(f);
            f.Show();
        }

        private void showScreen(Form f)
        {
            // A top-level form cannot be added to another control's Controls, so this must come
            // before setChild.
            f.TopLevel = false;
            f.ControlBox = false;
            f.FormBorderStyle = FormBorderStyle.None;
            setChild(f);
        }

        /// <summary>
        /// Clicks the tab of that name: "Home", "Outlook" or "Restore".
        /// </summary>
        public void performClick(string name)
        {
            ((Button)tabPanel.Controls[name]).PerformClick();
        }

        /// <summary>
        /// Save is left out and keeps its own state through enableSave.
        /// </summary>
        public void enableTabs(bool enable)
        {
            homeTab.Enabled = enable;
            outlookTab.Enabled = enable;
            restoreTab.Enabled = enable;
            openBtn.Enabled = enable;
        }

        public void enableSave(bool enable)
        {
            saveBtn.Enabled = enable;
        }

        private void homeTab_Click(object sender, EventArgs e)
        {
            showScreen(new FrontForm());
        }

        /// <summary>
        /// After Go Back the criteria screen comes back as it was left; otherwise a new one opens.
        /// </summary>
        private void outlookTab_Click(object sender, EventArgs e)
        {
            if (Variables.Go_Back_Clicked && outlookForm != null)
            {
                setChild(outlookForm);
            }
            else
            {
                // The replaced screen is disposed so that only one criteria screen is held.
                if (outlookForm != null)
                    outlookForm.Dispose();
                outlookForm = new OutlookForm();
                showScreen(outlookForm);
            }
            // Cleared on every click, so only the first click after Go Back brings the kept screen
            // back.
            Variables.Go_Back_Clicked = false;
        }

        private void restoreTab_Click(object sender, EventArgs e)
        {
            showScreen(new RestoreFromFolderForm());
        }

        private void openBtn_Click(object sender, EventArgs e)
        {
            if (openFileDialog.ShowDialog() == DialogResult.OK)
            {
                OpenSearchResult(openFileDialog.FileName);
            }
        }

        private void saveBtn_Click(object sender, EventArgs e)
        {
            SaveSearchResult();
        }

        public void SaveSearchResult()
        {
            // With no result table there is nothing to save, and the dialog is not shown.
            if (Variables.global_duplicates_table != null && saveFileDialog.ShowDialog() == DialogResult.OK)
            {
                SaveSearchResult(saveFileDialog.FileName);
            }
        }

        /// <summary>
        /// Writes the result table with its schema. The table is named after the kind scanned.
        /// </summary>
        public void SaveSearchResult(string fileName)
        {
            DataTable table = Variables.global_duplicates_table;
            // The first flag set wins, in the order Calendar, Task, Notes, Contacts. With none set
            // the name is Mail. OpenSearchResult turns this name back into the flags.
            table.TableName = Variables.scan_Calendar ? "Calendar" : Variables.scan_Task ? "Task" : Variables.scan_Notes ? "Notes" : Variables.scan_Contacts ? "Contacts" : "Mail";
            table.WriteXml(fileName, XmlWriteMode.WriteSchema);
        }

        /// <summary>
        /// Reads a saved result and shows it on a results screen that does not scan.
        /// </summary>
        public void OpenSearchResult(string fileName)
        {
            DataTable table = new DataTable();
            // ReadXml takes the table name and columns from the schema that SaveSearchResult
            // writes.
            table.ReadXml(fileName);
            // The reset comes after the read, so a file that fails to read throws before the
            // current globals are touched.
            Variables.ResetAllGlobals();
            Variables.global_duplicates_table = table;
            // A name other than the five leaves every scan flag false.
            Variables.scan_Mail = table.TableName == "Mail";
            Variables.scan_Calendar = table.TableName == "Calendar";
            Variables.scan_Task = table.TableName == "Task";
            Variables.scan_Notes = table.TableName == "Notes";
            Variables.scan_Contacts = table.TableName == "Contacts";
            // Set, like the table and flags, before OutlookDisplayForm is created.
            Variables.FileOpenMode = true;

            showScreen(new OutlookDisplayForm());
        }

        /// <summary>
        /// The tab buttons are named Home, Outlook and Restore rather than after their fields, so
        /// that performClick finds them by those names in tabPanel.Controls.
        /// </summary>
        private void InitializeComponent()
        {
            this.tabPanel = new System.Windows.Forms.Panel();
            this.homeTab = new System.Windows.Forms.Button();
            this.outlookTab = new System.Windows.Forms.Button();
            this.restoreTab = new System.Windows.Forms.Button();
            this.openBtn = new System.Windows.Forms.Button();
            this.saveBtn = new System.Windows.Forms.Button();
            this.panelChild = new System.Windows.Forms.Panel();
            this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.saveFileDialog = new System.Windows.Forms.SaveFileDialog();
            this.tabPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabPanel
            // 
            this.tabPanel.Controls.Add(this.homeTab);
            this.tabPanel.Controls.Add(this.outlookTab);
            this.tabPanel.Controls.Add(this.restoreTab);
            this.tabPanel.Controls.Add(this.openBtn);
            this.tabPanel.Controls.Add(this.saveBtn);
            this.tabPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.tabPanel.Name = "tabPanel";
            this.tabPanel.Size = new System.Drawing.Size(1028, 40);
            // 
            // homeTab
            // 
            this.homeTab.Location = new System.Drawing.Point(6, 6);
            this.homeTab.Name = "Home";
            this.homeTab.Size = new System.Drawing.Size(110, 28);
            this.homeTab.Text = "Home";
            this.homeTab.Click += new System.EventHandler(this.homeTab_Click);
            // 
            // outlookTab
            // 
            this.outlookTab.Location = new System.Drawing.Point(122, 6);
            this.outlookTab.Name = "Outlook";
            this.outlookTab.Size = new System.Drawing.Size(110, 28);
            this.outlookTab.Text = "Outlook";
            this.outlookTab.Click += new System.EventHandler(this.outlookTab_Click);
            // 
            // restoreTab
            // 
            this.restoreTab.Location = new System.Drawing.Point(238, 6);
            this.restoreTab.Name = "Restore";
            this.restoreTab.Size = new System.Drawing.Size(110, 28);
            this.restoreTab.Text = "Restore";
            this.restoreTab.Click += new System.EventHandler(this.restoreTab_Click);
            // 
            // openBtn
            // 
            this.openBtn.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.openBtn.Location = new System.Drawing.Point(796, 6);
            this.openBtn.Name = "openBtn";
            this.openBtn.Size = new System.Drawing.Size(110, 28);
            this.openBtn.Text = "Open";
            this.openBtn.Click += new System.EventHandler(this.openBtn_Click);
            // 
            // saveBtn
            // 
            this.saveBtn.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.saveBtn.Enabled = false;
            this.saveBtn.Location = new System.Drawing.Point(912, 6);
            this.saveBtn.Name = "saveBtn";
            this.saveBtn.Size = new System.Drawing.Size(110, 28);
            this.saveBtn.Text = "Save";
            this.saveBtn.Click += new System.EventHandler(this.saveBtn_Click);
            // 
            // panelChild
            // 
            this.panelChild.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelChild.Name = "panelChild";
            // 
            // openFileDialog, saveFileDialog
            // 
            this.openFileDialog.Filter = "Search Result (*.xml)|*.xml";
            this.saveFileDialog.Filter = "Search Result (*.xml)|*.xml";
            this.saveFileDialog.DefaultExt = "xml";
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.LightBlue;
            this.ClientSize = new System.Drawing.Size(1028, 547);
            this.Controls.Add(this.panelChild);
            this.Controls.Add(this.tabPanel);
            this.Name = "MainForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "DupliFinder";
            this.Load += new System.EventHandler(this.MainForm_Load);
            this.tabPanel.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
