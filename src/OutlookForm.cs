/*
 * Lets the user pick which kind of Outlook item to scan for duplicates and which criteria count,
 * then opens the results in a child form. On load it looks for a running OUTLOOK process, starting
 * outlook.exe if there is none, and fills a checkbox tree with each store's folders except stores
 * whose names contain "Mailbox" or "Public"; every node's Tag holds "EntryID@StoreID". The kind
 * radio buttons relabel, enable and clear the criteria controls, and only Mail enables the tree.
 * Scanning resets the shared Variables statics, copies every control state into them, and for Mail
 * gathers the tags of checked nodes. The resulting list goes to an OutlookDisplayForm that
 * MainForm embeds through setChild.
 */
namespace DupliFinder
{
    using System;
    using System.Collections;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Drawing;
    using System.Runtime.InteropServices;
    using System.Windows.Forms;
    using Microsoft.Office.Interop.Outlook;

    public class OutlookForm : Form
    {
        /// <summary>
        /// Holds "EntryID@StoreID" strings of the checked folders; it is cleared and refilled on
        /// each scan and handed to OutlookDisplayForm.
        /// </summary>
        private ArrayList selected_Outlook_Folder_List = new ArrayList();
        /// <summary>
        /// Outlook application and MAPI namespace are held only while ProcessOutLookFolders runs
        /// and are set to null afterwards, on both the normal and the COMException path.
        /// </summary>
        private Microsoft.Office.Interop.Outlook.Application app;
        private IContainer components;  // Required designer variable.
        private Label label1;
        private Label label2;
        private Label label4;
        private Microsoft.Office.Interop.Outlook._NameSpace ns;
        private Panel OutlookPanel;
        private Panel panel2;
        private Panel panel3;
        private Panel panel4;
        private RadioButton NotesRadioBtn;
        private RadioButton TaskRadioBtn;
        private RadioButton CalendarRadioBtn;
        private RadioButton MailRadioBtn;
        private RadioButton ContactsRadioBtn;
        private RadioButton SameContentRadioBtn;
        private RadioButton sameNickNameRadioBtn;
        private RadioButton SameSubNameRadioBtn;
        private CheckBox sameSenderChkBox;
        private CheckBox sameSizeChkBox;
        private CheckBox sameDateChkBox;
        private Button ScanButton;
        private GroupBox outlookTreeviewGroup;
        private TreeView outlookTreeView;
        private GroupBox groupBox1;

        public OutlookForm()
        {
            InitializeComponent();
        }

        private void ScanButton_Click(object sender, EventArgs e)
        {
            // Globals are reset first, then every criteria flag below is written from the current
            // control state.
            Variables.ResetAllGlobals();
            
            Variables.sameNameMode = this.SameSubNameRadioBtn.Checked;
            Variables.sameContentMode = this.SameContentRadioBtn.Checked;
            Variables.sameNickName = this.sameNickNameRadioBtn.Checked;

            Variables.fileSameSize = this.sameSizeChkBox.Checked;
            Variables.fileSameDate = this.sameDateChkBox.Checked;
            Variables.sameSender = this.sameSenderChkBox.Checked;

            // The five kind buttons share panel2, so checking one unchecks the rest and exactly
            // one scan_ flag ends up true; Mail is checked by default.
            Variables.scan_Mail = MailRadioBtn.Checked;
            Variables.scan_Task = TaskRadioBtn.Checked;
            Variables.scan_Calendar = CalendarRadioBtn.Checked;
            Variables.scan_Notes = NotesRadioBtn.Checked;
            Variables.scan_Contacts = ContactsRadioBtn.Checked;
            
            // Without this clear, folders from an earlier scan would stay in the list.
            this.selected_Outlook_Folder_List.Clear();

            // Only Mail reads the tree; the other kinds go to the results form with the empty
            // list.
            if (Variables.scan_Mail == true)
            {
                GetSelectedFolders(this.outlookTreeView.Nodes);

                if (selected_Outlook_Folder_List.Count > 0)
                {
                    OutlookDisplayForm f = new OutlookDisplayForm(selected_Outlook_Folder_List);
                    // TopLevel must be false before the form can be embedded as a child control by
                    // MainForm.setChild.
                    f.TopLevel = false;
                    f.ControlBox = false;
                    f.Text = "OutlookDisplayForm";
                    f.FormBorderStyle = FormBorderStyle.None;
                    f.Show();
                    
                    MainForm mf = (MainForm)Variables.main_Form;
                    mf.setChild(f);
                }
                else
                {
                    // With nothing checked no results form is created.
                    MessageBox.Show("Please select the folders to scan.", "Information !", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
            else
            {
                OutlookDisplayForm f = new OutlookDisplayForm(selected_Outlook_Folder_List);
                f.TopLevel = false;
                f.ControlBox = false;
                f.Text = "OutlookDisplayForm";
                f.FormBorderStyle = FormBorderStyle.None;
                f.Show();

                MainForm mf = (MainForm)Variables.main_Form;
                mf.setChild(f);
            }
        }

        /// <summary>
        /// The Load handler fills the folder tree once when the form opens.
        /// </summary>
        private void OutlookForm_Load(object sender, EventArgs e)
        {
            this.BackColor = Variables.CommonColor;
            this.OutlookPanel.BackColor = Variables.CommonColor;

            try
            {
                // outlookMinOneTime tells ProcessOutLookFolders whether to minimize the Outlook
                // window: true leaves a window the user already has open alone, false minimizes
                // the one just launched.
                if (this.checkOutlookExists() == true)
                {
                    Variables.outlookMinOneTime = true;
                    ProcessOutLookFolders();
                }
                else
                {
                    try
                    {
                        // Process.Start returns without waiting for Outlook; if it fails the
                        // message is shown and folder loading is still attempted.
                        System.Diagnostics.Process.Start("outlook.exe");
                    }
                    catch (System.Exception)
                    {
                        MessageBox.Show("Error Occurred ! Make sure your outlook is configured.", "Error Info !", MessageBoxButtons.OK, MessageBoxIcon.Question);
                    }

                    Variables.outlookMinOneTime = false;
                    ProcessOutLookFolders();
                }
            }
            catch (COMException ecx)
            {
                // A COM failure is shown as the exception's full text.
                MessageBox.Show("" + ecx);
            }
        }
        /// <summary>
        /// Creates an Outlook application object, logs on to the MAPI namespace without a dialog
        /// and adds one root node per listed store, then fills it with subfolders.
        /// </summary>
        public void ProcessOutLookFolders()
        {
            try
            {
                app = new ApplicationClass();

                if (Variables.outlookMinOneTime == false)
                {
                    if (app.ActiveExplorer().WindowState != OlWindowState.olMinimized)
                    {
                        app.ActiveExplorer().WindowState = OlWindowState.olMinimized;
                    }
                    // The flag is set so the minimize runs at most once until something resets it.
                    Variables.outlookMinOneTime = true;
                }

                ns = app.GetNamespace("MAPI");
                // The arguments are profile, password, showDialog and newSession, so no logon
                // prompt is shown.
                ns.Logon(null, null, false, false);

                // Outlook COM collections are indexed from 1, so the counter runs from 1 up to
                // Count inclusive.
                for (int counter = 1; counter <= ns.Folders.Count; counter++)
                {
                    // try block is included to ignore exception due to Shared Calendar / Virtual/other folder
                    try
                    {
                        String folderName = ns.Folders[counter].Name;
                        if (!ns.Folders[folderName].Name.Contains("Mailbox") && !ns.Folders[folderName].Name.Contains("Public"))
                        {
                            TreeNode rootNode = outlookTreeView.Nodes.Add(ns.Folders[folderName].Name, ns.Folders[folderName].Name);
                            // Folder EntryID and StoreID are joined with "@" in the Tag;
                            // GetSelectedFolders later turns the Tag into a string for the results
                            // form.
                            rootNode.Tag = ns.Folders[folderName].EntryID + "@" + ns.Folders[folderName].StoreID;
                            GetFolderListFromOutlook(ns.Folders[folderName], rootNode);
                            // The tree is expanded so that every folder's checkbox is visible.
                            rootNode.ExpandAll();
                        }
                    }
                    catch
                    {
                    }
                }
                app = null;
                ns = null;
            }
            catch (COMException excx)
            {
                app = null; ns = null;
            }
        }

        /// <summary>
        /// Task mode disables the folder tree and relabels the sender option as "Same owner".
        /// </summary>
        private void TaskRadioBtn_Click(object sender, EventArgs e)
        {
            this.outlookTreeView.Enabled = false;
            this.sameSenderChkBox.Enabled = true;
            this.sameSenderChkBox.Text = "Same owner";
            this.SameSubNameRadioBtn.Text = "Scan for same subject";
            this.SameContentRadioBtn.Text = "Scan for same content";
            this.sameDateChkBox.Enabled = true;
            this.sameSizeChkBox.Enabled = true;

            this.sameNickNameRadioBtn.Visible = false;
            // A nickname choice hidden with its option gives way to the subject mode, so the scan
            // runs with a mode that this kind shows.
            if (this.sameNickNameRadioBtn.Checked)
                this.SameSubNameRadioBtn.Checked = true;
        }

        /// <summary>
        /// Contacts mode clears and disables date, size and sender so none of them can reach
        /// Variables as true, relabels the two modes for name and E-mail, and shows the nickname
        /// mode.
        /// </summary>
        private void ContactsRadioBtn_Click(object sender, EventArgs e)
        {
            this.outlookTreeView.Enabled = false;
            this.sameSenderChkBox.Enabled = false;
            this.SameSubNameRadioBtn.Text = "Scan for same name";
            this.SameContentRadioBtn.Text = "Scan for same E-mail";
            this.sameDateChkBox.Checked = false;
            this.sameDateChkBox.Enabled = false;
            this.sameSizeChkBox.Checked = false;
            this.sameSizeChkBox.Enabled = false;
            this.sameSenderChkBox.Checked = false;
            this.sameNickNameRadioBtn.Visible = true;
        }

        /// <summary>
        /// Notes mode clears and disables the sender option; date and size remain available.
        /// </summary>
        private void NotesRadioBtn_Click(object sender, EventArgs e)
        {
            this.outlookTreeView.Enabled = false;
            this.sameSenderChkBox.Enabled = false;
            this.sameSenderChkBox.Checked = false;
            this.SameSubNameRadioBtn.Text = "Scan for same subject";
            this.SameContentRadioBtn.Text = "Scan for same content";
            this.sameDateChkBox.Enabled = true;
            this.sameSizeChkBox.Enabled = true;

            this.sameNickNameRadioBtn.Visible = false;
            if (this.sameNickNameRadioBtn.Checked)
                this.SameSubNameRadioBtn.Checked = true;
        }

        /// <summary>
        /// Calendar mode keeps the sender option but relabels it "Same organizer".
        /// </summary>
        private void CalendarRadioBtn_Click(object sender, EventArgs e)
        {
            this.outlookTreeView.Enabled = false;
            this.sameSenderChkBox.Enabled = true;
            this.sameSenderChkBox.Text = "Same organizer";
            this.SameSubNameRadioBtn.Text = "Scan for same subject";
            this.SameContentRadioBtn.Text = "Scan for same content";
            this.sameDateChkBox.Enabled = true;
            this.sameSizeChkBox.Enabled = true;

            this.sameNickNameRadioBtn.Visible = false;
            if (this.sameNickNameRadioBtn.Checked)
                this.SameSubNameRadioBtn.Checked = true;
        }

        /// <summary>
        /// Mail is the only kind that enables the folder tree.
        /// </summary>
        private void MailRadioBtn_Click(object sender, EventArgs e)
        {
            this.outlookTreeView.Enabled = true;
            this.sameSenderChkBox.Enabled = true;
            this.sameSenderChkBox.Text = "Same sender";
            this.SameSubNameRadioBtn.Text = "Scan for same subject";
            this.SameContentRadioBtn.Text = "Scan for same content";
            this.sameDateChkBox.Enabled = true;
            this.sameSizeChkBox.Enabled = true;

            this.sameNickNameRadioBtn.Visible = false;
            if (this.sameNickNameRadioBtn.Checked)
                this.SameSubNameRadioBtn.Checked = true;
        }
        /// <summary>
        /// Depth-first, sets every descendant to the given state; each assignment raises AfterCheck
        /// with Action Unknown, which the handler ignores, so only this recursion spreads the
        /// state.
        /// </summary>
        void CheckAllChildNodes(TreeNode treeNode, bool nodeChecked)
        {
            foreach (TreeNode node in treeNode.Nodes)
            {
                node.Checked = nodeChecked;
                if (node.Nodes.Count > 0)
                {
                    this.CheckAllChildNodes(node, nodeChecked);
                }
            }
        }
        /// <summary>
        /// Recursively adds subfolders under the given node, skipping folders named journal, notes,
        /// tasks, contacts or calendar in any letter case; for example "Calendar" lowers to
        /// "calendar" and is left out.
        /// </summary>
        private void GetFolderListFromOutlook(Microsoft.Office.Interop.Outlook.MAPIFolder folder, TreeNode node)
        {
            try
            {
                if (folder != null)
                {
                    // Each subfolder sits in its own try, so a folder that throws is skipped and
                    // its siblings are still read.
                    for (int counter = 1; counter <= folder.Folders.Count; counter++)
                    {
                        // try block is included to ignore exception due to Shared Calendar / Virtual/other folder
                        try
                        {
                            // nNode stays null when the folder's name is one of the skipped ones.
                            TreeNode nNode = null;

                            if (folder.Folders[counter].Name.ToLower() != "journal" && folder.Folders[counter].Name.ToLower() != "notes" && folder.Folders[counter].Name.ToLower() != "tasks" && folder.Folders[counter].Name.ToLower() != "contacts" && folder.Folders[counter].Name.ToLower() != "calendar")
                            {
                                nNode = node.Nodes.Add(folder.Folders[counter].Name, folder.Folders[counter].Name);
                                nNode.Tag = folder.Folders[counter].EntryID + "@" + folder.Folders[counter].StoreID;
                            }

                            if (folder.Folders[counter].Folders.Count > 0)
                            {
                                this.GetFolderListFromOutlook(folder.Folders[counter], nNode);
                            }
                        }
                        catch (System.Exception)
                        {
                        }
                    }
                }
            }
            catch (System.Exception)
            {
            }
        }

        /// <summary>
        /// Only a user click or key (an Action other than Unknown) cascades a check to the
        /// children; the programmatic checks made by CheckAllChildNodes would otherwise start the
        /// cascade again for every descendant.
        /// </summary>
        private void outlookTreeView_AfterCheck(object sender, TreeViewEventArgs e)
        {
            if (e.Action != TreeViewAction.Unknown)
            {
                if (e.Node.Nodes.Count > 0)
                {
                    this.CheckAllChildNodes(e.Node, e.Node.Checked);
                }
            }
        }
        /// <summary>
        /// Walks the tree depth-first in display order: a checked node adds its own tag and a node
        /// with children is always searched, while unchecked leaves add nothing. For example, a
        /// checked root with checked Inbox and Sent yields root, Inbox, Sent; an unchecked root
        /// with only Inbox checked yields just Inbox.
        /// </summary>
        public void GetSelectedFolders(TreeNodeCollection treeCollection)
        {
            foreach (TreeNode tn in treeCollection)
            {
                if (tn.Checked == true && tn.Nodes.Count > 0)
                {
                    // Concatenating with "" turns the Tag into its string, and a null Tag into an
                    // empty string.
                    this.selected_Outlook_Folder_List.Add("" + tn.Tag);
                    GetSelectedFolders(tn.Nodes);
                }
                else if (tn.Checked == false && tn.Nodes.Count > 0)
                {
                    GetSelectedFolders(tn.Nodes);
                }
                else if (tn.Checked == true && tn.Nodes.Count == 0)
                {
                    this.selected_Outlook_Folder_List.Add("" + tn.Tag);
                }
            }
        }
        private bool IsTopLevelOutlookfolder(TreeNode node)
        {
            int flag = 0;
            for (int i = 0; i < outlookTreeView.Nodes.Count; i++)
            {
                if (node == outlookTreeView.Nodes[i])
                {
                    flag = 1;
                    break;
                }
            }
            if (flag == 0)
                return false;
            else
                return true;
        }

        /// <summary>
        /// Compares each running process name with "OUTLOOK" exactly, case included and without the
        /// .exe extension, stopping at the first match.
        /// </summary>
        public bool checkOutlookExists()
        {
            Process[] processList = Process.GetProcesses();

            foreach (Process process in processList)
            {
                if (process.ProcessName.Equals("OUTLOOK"))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Components from the designer are disposed only during an explicit Dispose, not during
        /// finalization.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The designer layout starts in Mail mode with the subject mode checked and the nickname
        /// mode hidden, and wires the click, AfterCheck and Load handlers.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OutlookForm));
            this.OutlookPanel = new System.Windows.Forms.Panel();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.panel2 = new System.Windows.Forms.Panel();
            this.ContactsRadioBtn = new System.Windows.Forms.RadioButton();
            this.NotesRadioBtn = new System.Windows.Forms.RadioButton();
            this.TaskRadioBtn = new System.Windows.Forms.RadioButton();
            this.CalendarRadioBtn = new System.Windows.Forms.RadioButton();
            this.MailRadioBtn = new System.Windows.Forms.RadioButton();
            this.label1 = new System.Windows.Forms.Label();
            this.panel4 = new System.Windows.Forms.Panel();
            this.sameSenderChkBox = new System.Windows.Forms.CheckBox();
            this.sameSizeChkBox = new System.Windows.Forms.CheckBox();
            this.sameDateChkBox = new System.Windows.Forms.CheckBox();
            this.label4 = new System.Windows.Forms.Label();
            this.ScanButton = new System.Windows.Forms.Button();
            this.panel3 = new System.Windows.Forms.Panel();
            this.SameContentRadioBtn = new System.Windows.Forms.RadioButton();
            this.sameNickNameRadioBtn = new System.Windows.Forms.RadioButton();
            this.SameSubNameRadioBtn = new System.Windows.Forms.RadioButton();
            this.label2 = new System.Windows.Forms.Label();
            this.outlookTreeviewGroup = new System.Windows.Forms.GroupBox();
            this.outlookTreeView = new System.Windows.Forms.TreeView();
            this.OutlookPanel.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel4.SuspendLayout();
            this.panel3.SuspendLayout();
            this.outlookTreeviewGroup.SuspendLayout();
            this.SuspendLayout();
            // 
            // OutlookPanel
            // 
            this.OutlookPanel.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.OutlookPanel.BackColor = System.Drawing.Color.LightBlue;
            this.OutlookPanel.Controls.Add(this.groupBox1);
            this.OutlookPanel.Controls.Add(this.outlookTreeviewGroup);
            this.OutlookPanel.Location = new System.Drawing.Point(0, 0);
            this.OutlookPanel.Name = "OutlookPanel";
            this.OutlookPanel.Size = new System.Drawing.Size(1028, 507);
            this.OutlookPanel.TabIndex = 0;
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox1.Controls.Add(this.panel2);
            this.groupBox1.Controls.Add(this.panel4);
            this.groupBox1.Controls.Add(this.ScanButton);
            this.groupBox1.Controls.Add(this.panel3);
            this.groupBox1.Location = new System.Drawing.Point(249, 0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(776, 507);
            this.groupBox1.TabIndex = 4;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Scan Criteria for Outlook";
            // 
            // panel2
            // 
            this.panel2.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.panel2.Controls.Add(this.ContactsRadioBtn);
            this.panel2.Controls.Add(this.NotesRadioBtn);
            this.panel2.Controls.Add(this.TaskRadioBtn);
            this.panel2.Controls.Add(this.CalendarRadioBtn);
            this.panel2.Controls.Add(this.MailRadioBtn);
            this.panel2.Controls.Add(this.label1);
            this.panel2.Location = new System.Drawing.Point(68, 39);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(641, 116);
            this.panel2.TabIndex = 1;
            // 
            // ContactsRadioBtn
            // 
            this.ContactsRadioBtn.AutoSize = true;
            this.ContactsRadioBtn.Location = new System.Drawing.Point(437, 37);
            this.ContactsRadioBtn.Name = "ContactsRadioBtn";
            this.ContactsRadioBtn.Size = new System.Drawing.Size(67, 17);
            this.ContactsRadioBtn.TabIndex = 5;
            this.ContactsRadioBtn.Text = "Contacts";
            this.ContactsRadioBtn.UseVisualStyleBackColor = true;
            this.ContactsRadioBtn.Click += new System.EventHandler(this.ContactsRadioBtn_Click);
            // 
            // NotesRadioBtn
            // 
            this.NotesRadioBtn.AutoSize = true;
            this.NotesRadioBtn.Location = new System.Drawing.Point(263, 77);
            this.NotesRadioBtn.Name = "NotesRadioBtn";
            this.NotesRadioBtn.Size = new System.Drawing.Size(53, 17);
            this.NotesRadioBtn.TabIndex = 4;
            this.NotesRadioBtn.Text = "Notes";
            this.NotesRadioBtn.UseVisualStyleBackColor = true;
            this.NotesRadioBtn.Click += new System.EventHandler(this.NotesRadioBtn_Click);
            // 
            // TaskRadioBtn
            // 
            this.TaskRadioBtn.AutoSize = true;
            this.TaskRadioBtn.Location = new System.Drawing.Point(263, 37);
            this.TaskRadioBtn.Name = "TaskRadioBtn";
            this.TaskRadioBtn.Size = new System.Drawing.Size(49, 17);
            this.TaskRadioBtn.TabIndex = 3;
            this.TaskRadioBtn.Text = "Task";
            this.TaskRadioBtn.UseVisualStyleBackColor = true;
            this.TaskRadioBtn.Click += new System.EventHandler(this.TaskRadioBtn_Click);
            // 
            // CalendarRadioBtn
            // 
            this.CalendarRadioBtn.AutoSize = true;
            this.CalendarRadioBtn.Location = new System.Drawing.Point(24, 77);
            this.CalendarRadioBtn.Name = "CalendarRadioBtn";
            this.CalendarRadioBtn.Size = new System.Drawing.Size(67, 17);
            this.CalendarRadioBtn.TabIndex = 2;
            this.CalendarRadioBtn.Text = "Calendar";
            this.CalendarRadioBtn.UseVisualStyleBackColor = true;
            this.CalendarRadioBtn.Click += new System.EventHandler(this.CalendarRadioBtn_Click);
            // 
            // MailRadioBtn
            // 
            this.MailRadioBtn.AutoSize = true;
            this.MailRadioBtn.Checked = true;
            this.MailRadioBtn.Location = new System.Drawing.Point(24, 37);
            this.MailRadioBtn.Name = "MailRadioBtn";
            this.MailRadioBtn.Size = new System.Drawing.Size(44, 17);
            this.MailRadioBtn.TabIndex = 1;
            this.MailRadioBtn.TabStop = true;
            this.MailRadioBtn.Text = "Mail";
            this.MailRadioBtn.UseVisualStyleBackColor = true;
            this.MailRadioBtn.Click += new System.EventHandler(this.MailRadioBtn_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(3, 10);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(76, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "SCAN TYPE";
            // 
            // panel4
            // 
            this.panel4.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.panel4.Controls.Add(this.sameSenderChkBox);
            this.panel4.Controls.Add(this.sameSizeChkBox);
            this.panel4.Controls.Add(this.sameDateChkBox);
            this.panel4.Controls.Add(this.label4);
            this.panel4.Location = new System.Drawing.Point(68, 283);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(641, 86);
            this.panel4.TabIndex = 0;
            // 
            // sameSenderChkBox
            // 
            this.sameSenderChkBox.AutoSize = true;
            this.sameSenderChkBox.Location = new System.Drawing.Point(437, 40);
            this.sameSenderChkBox.Name = "sameSenderChkBox";
            this.sameSenderChkBox.Size = new System.Drawing.Size(88, 17);
            this.sameSenderChkBox.TabIndex = 6;
            this.sameSenderChkBox.Text = "Same sender";
            this.sameSenderChkBox.UseVisualStyleBackColor = true;
            // 
            // sameSizeChkBox
            // 
            this.sameSizeChkBox.AutoSize = true;
            this.sameSizeChkBox.Location = new System.Drawing.Point(263, 40);
            this.sameSizeChkBox.Name = "sameSizeChkBox";
            this.sameSizeChkBox.Size = new System.Drawing.Size(74, 17);
            this.sameSizeChkBox.TabIndex = 5;
            this.sameSizeChkBox.Text = "Same size";
            this.sameSizeChkBox.UseVisualStyleBackColor = true;
            // 
            // sameDateChkBox
            // 
            this.sameDateChkBox.AutoSize = true;
            this.sameDateChkBox.Location = new System.Drawing.Point(33, 40);
            this.sameDateChkBox.Name = "sameDateChkBox";
            this.sameDateChkBox.Size = new System.Drawing.Size(77, 17);
            this.sameDateChkBox.TabIndex = 4;
            this.sameDateChkBox.Text = "Same date";
            this.sameDateChkBox.UseVisualStyleBackColor = true;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.Location = new System.Drawing.Point(3, 14);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(157, 13);
            this.label4.TabIndex = 3;
            this.label4.Text = "DUPLICATES ALSO HAVE";
            // 
            // ScanButton
            // 
            this.ScanButton.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.ScanButton.BackColor = System.Drawing.Color.LavenderBlush;
            this.ScanButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.ScanButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ScanButton.Image = ImageResource.mail_alt;
            this.ScanButton.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.ScanButton.Location = new System.Drawing.Point(534, 375);
            this.ScanButton.Name = "ScanButton";
            this.ScanButton.Size = new System.Drawing.Size(175, 57);
            this.ScanButton.TabIndex = 2;
            this.ScanButton.Text = "Scan Outlook";
            this.ScanButton.UseVisualStyleBackColor = false;
            this.ScanButton.Click += new System.EventHandler(this.ScanButton_Click);
            // 
            // panel3
            // 
            this.panel3.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.panel3.Controls.Add(this.SameContentRadioBtn);
            this.panel3.Controls.Add(this.sameNickNameRadioBtn);
            this.panel3.Controls.Add(this.SameSubNameRadioBtn);
            this.panel3.Controls.Add(this.label2);
            this.panel3.Location = new System.Drawing.Point(68, 161);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(641, 116);
            this.panel3.TabIndex = 0;
            // 
            // SameContentRadioBtn
            // 
            this.SameContentRadioBtn.AutoSize = true;
            this.SameContentRadioBtn.Location = new System.Drawing.Point(263, 43);
            this.SameContentRadioBtn.Name = "SameContentRadioBtn";
            this.SameContentRadioBtn.Size = new System.Drawing.Size(132, 17);
            this.SameContentRadioBtn.TabIndex = 4;
            this.SameContentRadioBtn.TabStop = true;
            this.SameContentRadioBtn.Text = "Scan for same content";
            this.SameContentRadioBtn.UseVisualStyleBackColor = true;
            // 
            // sameNickNameRadioBtn
            // 
            this.sameNickNameRadioBtn.AutoSize = true;
            this.sameNickNameRadioBtn.Location = new System.Drawing.Point(24, 79);
            this.sameNickNameRadioBtn.Name = "sameNickNameRadioBtn";
            this.sameNickNameRadioBtn.Size = new System.Drawing.Size(142, 17);
            this.sameNickNameRadioBtn.TabIndex = 3;
            this.sameNickNameRadioBtn.TabStop = true;
            this.sameNickNameRadioBtn.Text = "Scan for same nickname";
            this.sameNickNameRadioBtn.UseVisualStyleBackColor = true;
            this.sameNickNameRadioBtn.Visible = false;
            // 
            // SameSubNameRadioBtn
            // 
            this.SameSubNameRadioBtn.AutoSize = true;
            this.SameSubNameRadioBtn.Checked = true;
            this.SameSubNameRadioBtn.Location = new System.Drawing.Point(24, 43);
            this.SameSubNameRadioBtn.Name = "SameSubNameRadioBtn";
            this.SameSubNameRadioBtn.Size = new System.Drawing.Size(130, 17);
            this.SameSubNameRadioBtn.TabIndex = 2;
            this.SameSubNameRadioBtn.TabStop = true;
            this.SameSubNameRadioBtn.Text = "Scan for same subject";
            this.SameSubNameRadioBtn.UseVisualStyleBackColor = true;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(3, 13);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(80, 13);
            this.label2.TabIndex = 1;
            this.label2.Text = "SCAN MODE";
            // 
            // outlookTreeviewGroup
            // 
            this.outlookTreeviewGroup.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left))));
            this.outlookTreeviewGroup.Controls.Add(this.outlookTreeView);
            this.outlookTreeviewGroup.Location = new System.Drawing.Point(3, 0);
            this.outlookTreeviewGroup.Name = "outlookTreeviewGroup";
            this.outlookTreeviewGroup.Size = new System.Drawing.Size(243, 507);
            this.outlookTreeviewGroup.TabIndex = 3;
            this.outlookTreeviewGroup.TabStop = false;
            this.outlookTreeviewGroup.Text = "Select Folders";
            // 
            // outlookTreeView
            // 
            this.outlookTreeView.CheckBoxes = true;
            this.outlookTreeView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.outlookTreeView.Location = new System.Drawing.Point(3, 16);
            this.outlookTreeView.Name = "outlookTreeView";
            this.outlookTreeView.Size = new System.Drawing.Size(237, 488);
            this.outlookTreeView.TabIndex = 0;
            this.outlookTreeView.AfterCheck += new System.Windows.Forms.TreeViewEventHandler(this.outlookTreeView_AfterCheck);
            // 
            // OutlookForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.LightBlue;
            this.ClientSize = new System.Drawing.Size(1028, 507);
            this.Controls.Add(this.OutlookPanel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "OutlookForm";
            this.Text = "OutlookForm";
            this.Load += new System.EventHandler(this.OutlookForm_Load);
            this.OutlookPanel.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.outlookTreeviewGroup.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
