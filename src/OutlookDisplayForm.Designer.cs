using System;

namespace DupliFinder
{
    partial class OutlookDisplayForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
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
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OutlookDisplayForm));
            this.FormPanel = new System.Windows.Forms.Panel();
            this.selectAllChkBox = new System.Windows.Forms.CheckBox();
            this.ResultLbl = new System.Windows.Forms.Label();
            this.notesLabel = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.GoBackBtn = new System.Windows.Forms.Button();
            this.saveBtn = new System.Windows.Forms.Button();
            this.PrefixTxtBox = new System.Windows.Forms.TextBox();
            this.moveToPstRadioBtn = new System.Windows.Forms.RadioButton();
            this.deleteBtn = new System.Windows.Forms.Button();
            this.directDeleteRadioBtn = new System.Windows.Forms.RadioButton();
            this.addPrefixRadioBtn = new System.Windows.Forms.RadioButton();
            this.dispDataGrid = new System.Windows.Forms.DataGridView();
            this.mainTableView = new System.Windows.Forms.DataGridView();
            this.ProgressPanel = new System.Windows.Forms.Panel();
            this.RemainingTimeValueLbl = new System.Windows.Forms.Label();
            this.remainingTimeLbl = new System.Windows.Forms.Label();
            this.ElapsedTimeValueLbl = new System.Windows.Forms.Label();
            this.totFilesValueLbl = new System.Windows.Forms.Label();
            this.duplicateGroupsValueLbl = new System.Windows.Forms.Label();
            this.ElapsedTimeLbl = new System.Windows.Forms.Label();
            this.totalFilesLbl = new System.Windows.Forms.Label();
            this.duplicateGroupsLbl = new System.Windows.Forms.Label();
            this.PauseBtn = new System.Windows.Forms.Button();
            this.currentActionLbl = new System.Windows.Forms.Label();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.stopBtn = new System.Windows.Forms.Button();
            this.ProgressLbl = new System.Windows.Forms.Label();
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.OutlookFolderBrowserDialog = new System.Windows.Forms.FolderBrowserDialog();
            this.OutlookSaveFileDialog = new System.Windows.Forms.SaveFileDialog();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.PleaseWaitPanel = new System.Windows.Forms.Panel();
            this.progressBar2 = new System.Windows.Forms.ProgressBar();
            this.label1 = new System.Windows.Forms.Label();
            this.FormPanel.SuspendLayout();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dispDataGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mainTableView)).BeginInit();
            this.ProgressPanel.SuspendLayout();
            this.PleaseWaitPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // FormPanel
            // 
            this.FormPanel.AutoScroll = true;
            this.FormPanel.Controls.Add(this.selectAllChkBox);
            this.FormPanel.Controls.Add(this.ResultLbl);
            this.FormPanel.Controls.Add(this.notesLabel);
            this.FormPanel.Controls.Add(this.groupBox1);
            this.FormPanel.Controls.Add(this.dispDataGrid);
            this.FormPanel.Controls.Add(this.mainTableView);
            this.FormPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.FormPanel.Location = new System.Drawing.Point(0, 0);
            this.FormPanel.Name = "FormPanel";
            this.FormPanel.Size = new System.Drawing.Size(1028, 507);
            this.FormPanel.TabIndex = 4;
            // 
            // selectAllChkBox
            // 
            this.selectAllChkBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.selectAllChkBox.AutoSize = true;
            this.selectAllChkBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.selectAllChkBox.Location = new System.Drawing.Point(859, 372);
            this.selectAllChkBox.Name = "selectAllChkBox";
            this.selectAllChkBox.Size = new System.Drawing.Size(123, 17);
            this.selectAllChkBox.TabIndex = 20;
            this.selectAllChkBox.Text = "Select All Duplicates";
            this.selectAllChkBox.UseVisualStyleBackColor = true;
            this.selectAllChkBox.CheckedChanged += new System.EventHandler(this.selectAllChkBox_CheckedChanged);
            // 
            // ResultLbl
            // 
            this.ResultLbl.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ResultLbl.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ResultLbl.Location = new System.Drawing.Point(15, 344);
            this.ResultLbl.Name = "ResultLbl";
            this.ResultLbl.Size = new System.Drawing.Size(479, 67);
            this.ResultLbl.TabIndex = 18;
            // 
            // notesLabel
            // 
            this.notesLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.notesLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.notesLabel.Location = new System.Drawing.Point(500, 351);
            this.notesLabel.Name = "notesLabel";
            this.notesLabel.Size = new System.Drawing.Size(298, 53);
            this.notesLabel.TabIndex = 17;
            this.notesLabel.Text = "Note:\r\n* Double click to open an item\r\n* Selected items are older than the unselec" +
    "ted items";
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox1.Controls.Add(this.GoBackBtn);
            this.groupBox1.Controls.Add(this.saveBtn);
            this.groupBox1.Controls.Add(this.PrefixTxtBox);
            this.groupBox1.Controls.Add(this.moveToPstRadioBtn);
            this.groupBox1.Controls.Add(this.deleteBtn);
            this.groupBox1.Controls.Add(this.directDeleteRadioBtn);
            this.groupBox1.Controls.Add(this.addPrefixRadioBtn);
            this.groupBox1.Location = new System.Drawing.Point(12, 419);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(1004, 72);
            this.groupBox1.TabIndex = 4;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Process Duplicates";
            // 
            // GoBackBtn
            // 
            this.GoBackBtn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.GoBackBtn.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.GoBackBtn.Image = global::DupliFinder.ImageResource.back_icon;
            this.GoBackBtn.Location = new System.Drawing.Point(880, 11);
            this.GoBackBtn.Name = "GoBackBtn";
            this.GoBackBtn.Size = new System.Drawing.Size(124, 55);
            this.GoBackBtn.TabIndex = 16;
            this.GoBackBtn.Text = "Go Back";
            this.GoBackBtn.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.GoBackBtn.UseVisualStyleBackColor = true;
            this.GoBackBtn.Click += new System.EventHandler(this.GoBackBtn_Click);
            // 
            // saveBtn
            // 
            this.saveBtn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.saveBtn.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.saveBtn.Image = global::DupliFinder.ImageResource.save1;
            this.saveBtn.Location = new System.Drawing.Point(750, 12);
            this.saveBtn.Name = "saveBtn";
            this.saveBtn.Size = new System.Drawing.Size(124, 55);
            this.saveBtn.TabIndex = 15;
            this.saveBtn.Text = "Save Result";
            this.saveBtn.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.saveBtn.UseVisualStyleBackColor = true;
            this.saveBtn.Click += new System.EventHandler(this.saveBtn_Click);
            // 
            // PrefixTxtBox
            // 
            this.PrefixTxtBox.Location = new System.Drawing.Point(22, 47);
            this.PrefixTxtBox.Name = "PrefixTxtBox";
            this.PrefixTxtBox.Size = new System.Drawing.Size(137, 20);
            this.PrefixTxtBox.TabIndex = 3;
            this.PrefixTxtBox.Text = "[DUPLICATES]  ";
            // 
            // moveToPstRadioBtn
            // 
            this.moveToPstRadioBtn.AutoSize = true;
            this.moveToPstRadioBtn.Location = new System.Drawing.Point(392, 24);
            this.moveToPstRadioBtn.Name = "moveToPstRadioBtn";
            this.moveToPstRadioBtn.Size = new System.Drawing.Size(104, 17);
            this.moveToPstRadioBtn.TabIndex = 2;
            this.moveToPstRadioBtn.Text = "Move to PST file";
            this.moveToPstRadioBtn.UseVisualStyleBackColor = true;
            this.moveToPstRadioBtn.Click += new System.EventHandler(this.moveToPstRadioBtn_Click);
            // 
            // deleteBtn
            // 
            this.deleteBtn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.deleteBtn.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.deleteBtn.Image = global::DupliFinder.ImageResource.delete;
            this.deleteBtn.Location = new System.Drawing.Point(620, 11);
            this.deleteBtn.Name = "deleteBtn";
            this.deleteBtn.Size = new System.Drawing.Size(124, 55);
            this.deleteBtn.TabIndex = 2;
            this.deleteBtn.Text = "Delete";
            this.deleteBtn.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.deleteBtn.UseVisualStyleBackColor = true;
            this.deleteBtn.Click += new System.EventHandler(this.deleteBtn_Click);
            // 
            // directDeleteRadioBtn
            // 
            this.directDeleteRadioBtn.AutoSize = true;
            this.directDeleteRadioBtn.Location = new System.Drawing.Point(202, 24);
            this.directDeleteRadioBtn.Name = "directDeleteRadioBtn";
            this.directDeleteRadioBtn.Size = new System.Drawing.Size(161, 17);
            this.directDeleteRadioBtn.TabIndex = 1;
            this.directDeleteRadioBtn.Text = "Directly delete the duplicates";
            this.directDeleteRadioBtn.UseVisualStyleBackColor = true;
            this.directDeleteRadioBtn.Click += new System.EventHandler(this.directDeleteRadioBtn_Click);
            // 
            // addPrefixRadioBtn
            // 
            this.addPrefixRadioBtn.AutoSize = true;
            this.addPrefixRadioBtn.Checked = true;
            this.addPrefixRadioBtn.Location = new System.Drawing.Point(6, 24);
            this.addPrefixRadioBtn.Name = "addPrefixRadioBtn";
            this.addPrefixRadioBtn.Size = new System.Drawing.Size(153, 17);
            this.addPrefixRadioBtn.TabIndex = 0;
            this.addPrefixRadioBtn.TabStop = true;
            this.addPrefixRadioBtn.Text = "Add prefix to the duplicates";
            this.addPrefixRadioBtn.UseVisualStyleBackColor = true;
            this.addPrefixRadioBtn.Click += new System.EventHandler(this.addPrefixRadioBtn_Click);
            // 
            // dispDataGrid
            // 
            this.dispDataGrid.AllowUserToAddRows = false;
            this.dispDataGrid.AllowUserToDeleteRows = false;
            this.dispDataGrid.AllowUserToResizeRows = false;
            this.dispDataGrid.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dispDataGrid.BackgroundColor = System.Drawing.SystemColors.InactiveCaptionText;
            this.dispDataGrid.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.dispDataGrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dispDataGrid.Location = new System.Drawing.Point(12, 12);
            this.dispDataGrid.Name = "dispDataGrid";
            this.dispDataGrid.ReadOnly = true;
            this.dispDataGrid.RowHeadersVisible = false;
            this.dispDataGrid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dispDataGrid.Size = new System.Drawing.Size(1004, 323);
            this.dispDataGrid.TabIndex = 3;
            this.dispDataGrid.Visible = false;
            this.dispDataGrid.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dispDataGrid_CellContentDoubleClick);
            this.dispDataGrid.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dispDataGrid_CellContentClick);
            // 
            // mainTableView
            // 
            this.mainTableView.AllowUserToOrderColumns = true;
            this.mainTableView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.mainTableView.Location = new System.Drawing.Point(12, 12);
            this.mainTableView.Name = "mainTableView";
            this.mainTableView.Size = new System.Drawing.Size(891, 178);
            this.mainTableView.TabIndex = 1;
            this.mainTableView.Visible = false;
            // 
            // ProgressPanel
            // 
            this.ProgressPanel.Controls.Add(this.RemainingTimeValueLbl);
            this.ProgressPanel.Controls.Add(this.remainingTimeLbl);
            this.ProgressPanel.Controls.Add(this.ElapsedTimeValueLbl);
            this.ProgressPanel.Controls.Add(this.totFilesValueLbl);
            this.ProgressPanel.Controls.Add(this.duplicateGroupsValueLbl);
            this.ProgressPanel.Controls.Add(this.ElapsedTimeLbl);
            this.ProgressPanel.Controls.Add(this.totalFilesLbl);
            this.ProgressPanel.Controls.Add(this.duplicateGroupsLbl);
            this.ProgressPanel.Controls.Add(this.PauseBtn);
            this.ProgressPanel.Controls.Add(this.currentActionLbl);
            this.ProgressPanel.Controls.Add(this.textBox1);
            this.ProgressPanel.Controls.Add(this.stopBtn);
            this.ProgressPanel.Controls.Add(this.ProgressLbl);
            this.ProgressPanel.Controls.Add(this.progressBar1);
            this.ProgressPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ProgressPanel.Location = new System.Drawing.Point(0, 0);
            this.ProgressPanel.Name = "ProgressPanel";
            this.ProgressPanel.Size = new System.Drawing.Size(1028, 507);
            this.ProgressPanel.TabIndex = 3;
            // 
            // RemainingTimeValueLbl
            // 
            this.RemainingTimeValueLbl.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.RemainingTimeValueLbl.AutoSize = true;
            this.RemainingTimeValueLbl.Font = new System.Drawing.Font("Times New Roman", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.RemainingTimeValueLbl.Location = new System.Drawing.Point(398, 387);
            this.RemainingTimeValueLbl.Name = "RemainingTimeValueLbl";
            this.RemainingTimeValueLbl.Size = new System.Drawing.Size(0, 17);
            this.RemainingTimeValueLbl.TabIndex = 23;
            // 
            // remainingTimeLbl
            // 
            this.remainingTimeLbl.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.remainingTimeLbl.AutoSize = true;
            this.remainingTimeLbl.Font = new System.Drawing.Font("Times New Roman", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.remainingTimeLbl.Location = new System.Drawing.Point(189, 381);
            this.remainingTimeLbl.Name = "remainingTimeLbl";
            this.remainingTimeLbl.Size = new System.Drawing.Size(115, 17);
            this.remainingTimeLbl.TabIndex = 22;
            this.remainingTimeLbl.Text = "Remaining Time:";
            // 
            // ElapsedTimeValueLbl
            // 
            this.ElapsedTimeValueLbl.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.ElapsedTimeValueLbl.AutoSize = true;
            this.ElapsedTimeValueLbl.Font = new System.Drawing.Font("Times New Roman", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ElapsedTimeValueLbl.Location = new System.Drawing.Point(398, 350);
            this.ElapsedTimeValueLbl.Name = "ElapsedTimeValueLbl";
            this.ElapsedTimeValueLbl.Size = new System.Drawing.Size(0, 17);
            this.ElapsedTimeValueLbl.TabIndex = 21;
            // 
            // totFilesValueLbl
            // 
            this.totFilesValueLbl.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.totFilesValueLbl.AutoSize = true;
            this.totFilesValueLbl.Font = new System.Drawing.Font("Times New Roman", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.totFilesValueLbl.Location = new System.Drawing.Point(398, 307);
            this.totFilesValueLbl.Name = "totFilesValueLbl";
            this.totFilesValueLbl.Size = new System.Drawing.Size(0, 17);
            this.totFilesValueLbl.TabIndex = 20;
            // 
            // duplicateGroupsValueLbl
            // 
            this.duplicateGroupsValueLbl.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.duplicateGroupsValueLbl.AutoSize = true;
            this.duplicateGroupsValueLbl.Font = new System.Drawing.Font("Times New Roman", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.duplicateGroupsValueLbl.Location = new System.Drawing.Point(398, 266);
            this.duplicateGroupsValueLbl.Name = "duplicateGroupsValueLbl";
            this.duplicateGroupsValueLbl.Size = new System.Drawing.Size(0, 17);
            this.duplicateGroupsValueLbl.TabIndex = 19;
            // 
            // ElapsedTimeLbl
            // 
            this.ElapsedTimeLbl.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.ElapsedTimeLbl.AutoSize = true;
            this.ElapsedTimeLbl.Font = new System.Drawing.Font("Times New Roman", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ElapsedTimeLbl.Location = new System.Drawing.Point(189, 344);
            this.ElapsedTimeLbl.Name = "ElapsedTimeLbl";
            this.ElapsedTimeLbl.Size = new System.Drawing.Size(94, 17);
            this.ElapsedTimeLbl.TabIndex = 18;
            this.ElapsedTimeLbl.Text = "Elapsed Time:";
            // 
            // totalFilesLbl
            // 
            this.totalFilesLbl.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.totalFilesLbl.AutoSize = true;
            this.totalFilesLbl.Font = new System.Drawing.Font("Times New Roman", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.totalFilesLbl.Location = new System.Drawing.Point(189, 301);
            this.totalFilesLbl.Name = "totalFilesLbl";
            this.totalFilesLbl.Size = new System.Drawing.Size(77, 17);
            this.totalFilesLbl.TabIndex = 17;
            this.totalFilesLbl.Text = "Total Files:";
            // 
            // duplicateGroupsLbl
            // 
            this.duplicateGroupsLbl.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.duplicateGroupsLbl.AutoSize = true;
            this.duplicateGroupsLbl.Font = new System.Drawing.Font("Times New Roman", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.duplicateGroupsLbl.Location = new System.Drawing.Point(189, 260);
            this.duplicateGroupsLbl.Name = "duplicateGroupsLbl";
            this.duplicateGroupsLbl.Size = new System.Drawing.Size(161, 17);
            this.duplicateGroupsLbl.TabIndex = 16;
            this.duplicateGroupsLbl.Text = "Duplicate Groups Found:";
            // 
            // PauseBtn
            // 
            this.PauseBtn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.PauseBtn.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.PauseBtn.Image = global::DupliFinder.ImageResource.Pause_icon;
            this.PauseBtn.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.PauseBtn.Location = new System.Drawing.Point(789, 452);
            this.PauseBtn.Name = "PauseBtn";
            this.PauseBtn.Size = new System.Drawing.Size(97, 39);
            this.PauseBtn.TabIndex = 10;
            this.PauseBtn.Text = "PAUSE";
            this.PauseBtn.UseVisualStyleBackColor = true;
            this.PauseBtn.Click += new System.EventHandler(this.PauseBtn_Click);
            // 
            // currentActionLbl
            // 
            this.currentActionLbl.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.currentActionLbl.AutoSize = true;
            this.currentActionLbl.Font = new System.Drawing.Font("Times New Roman", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.currentActionLbl.Location = new System.Drawing.Point(189, 61);
            this.currentActionLbl.Name = "currentActionLbl";
            this.currentActionLbl.Size = new System.Drawing.Size(111, 17);
            this.currentActionLbl.TabIndex = 9;
            this.currentActionLbl.Text = "Current Action :";
            // 
            // textBox1
            // 
            this.textBox1.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.textBox1.Location = new System.Drawing.Point(192, 93);
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new System.Drawing.Size(648, 20);
            this.textBox1.TabIndex = 8;
            // 
            // stopBtn
            // 
            this.stopBtn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.stopBtn.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.stopBtn.Image = global::DupliFinder.ImageResource.stop_icon;
            this.stopBtn.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.stopBtn.Location = new System.Drawing.Point(913, 452);
            this.stopBtn.Name = "stopBtn";
            this.stopBtn.Size = new System.Drawing.Size(97, 39);
            this.stopBtn.TabIndex = 4;
            this.stopBtn.Text = "STOP";
            this.stopBtn.UseVisualStyleBackColor = true;
            this.stopBtn.Click += new System.EventHandler(this.stopBtn_Click);
            // 
            // ProgressLbl
            // 
            this.ProgressLbl.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.ProgressLbl.AutoSize = true;
            this.ProgressLbl.Location = new System.Drawing.Point(502, 141);
            this.ProgressLbl.Name = "ProgressLbl";
            this.ProgressLbl.Size = new System.Drawing.Size(24, 13);
            this.ProgressLbl.TabIndex = 1;
            this.ProgressLbl.Text = "0 %";
            // 
            // progressBar1
            // 
            this.progressBar1.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.progressBar1.Location = new System.Drawing.Point(192, 157);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(648, 33);
            this.progressBar1.Step = 1;
            this.progressBar1.TabIndex = 0;
            // 
            // timer1
            // 
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // PleaseWaitPanel
            // 
            this.PleaseWaitPanel.Controls.Add(this.progressBar2);
            this.PleaseWaitPanel.Controls.Add(this.label1);
            this.PleaseWaitPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PleaseWaitPanel.Location = new System.Drawing.Point(0, 0);
            this.PleaseWaitPanel.Name = "PleaseWaitPanel";
            this.PleaseWaitPanel.Size = new System.Drawing.Size(1028, 507);
            this.PleaseWaitPanel.TabIndex = 26;
            // 
            // progressBar2
            // 
            this.progressBar2.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.progressBar2.Location = new System.Drawing.Point(370, 260);
            this.progressBar2.Name = "progressBar2";
            this.progressBar2.Size = new System.Drawing.Size(277, 24);
            this.progressBar2.Step = 5;
            this.progressBar2.Style = System.Windows.Forms.ProgressBarStyle.Continuous;
            this.progressBar2.TabIndex = 10;
            // 
            // label1
            // 
            this.label1.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.ForeColor = System.Drawing.Color.MediumBlue;
            this.label1.Location = new System.Drawing.Point(367, 223);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(295, 17);
            this.label1.TabIndex = 1;
            this.label1.Text = "Please wait while the list is being populated....";
            // 
            // OutlookDisplayForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.LightBlue;
            this.ClientSize = new System.Drawing.Size(1028, 507);
            this.Controls.Add(this.FormPanel);
            this.Controls.Add(this.PleaseWaitPanel);
            this.Controls.Add(this.ProgressPanel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "OutlookDisplayForm";
            this.Text = "OutlookDisplayForm";
            this.Load += new System.EventHandler(this.OutlookDisplayForm_Load);
            this.FormPanel.ResumeLayout(false);
            this.FormPanel.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dispDataGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mainTableView)).EndInit();
            this.ProgressPanel.ResumeLayout(false);
            this.ProgressPanel.PerformLayout();
            this.PleaseWaitPanel.ResumeLayout(false);
            this.PleaseWaitPanel.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion

        private System.Windows.Forms.Panel FormPanel;
        private System.Windows.Forms.Button deleteBtn;
        private System.Windows.Forms.DataGridView mainTableView;
        private System.Windows.Forms.Panel ProgressPanel;
        private System.Windows.Forms.Label ProgressLbl;
        private System.Windows.Forms.Button stopBtn;
        private System.ComponentModel.BackgroundWorker worker;
        private int highestPercentageReached;
        public System.Windows.Forms.DataGridView dispDataGrid;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.TextBox PrefixTxtBox;
        private System.Windows.Forms.RadioButton moveToPstRadioBtn;
        private System.Windows.Forms.RadioButton directDeleteRadioBtn;
        private System.Windows.Forms.RadioButton addPrefixRadioBtn;
        private System.Windows.Forms.FolderBrowserDialog OutlookFolderBrowserDialog;
        private System.Windows.Forms.SaveFileDialog OutlookSaveFileDialog;
        private System.Windows.Forms.Button saveBtn;
        private System.Windows.Forms.Button GoBackBtn;
        private System.Windows.Forms.Label currentActionLbl;
        private System.Windows.Forms.TextBox textBox1;
        private System.Windows.Forms.Button PauseBtn;
        private System.Collections.ArrayList selected_Outlook_Folder_List = new System.Collections.ArrayList();
        private Microsoft.Office.Interop.Outlook.Application app;
        private Microsoft.Office.Interop.Outlook._NameSpace ns;
        private Microsoft.Office.Interop.Outlook.MailItem item;
        private Microsoft.Office.Interop.Outlook.MAPIFolder outLookFolder;
        private Microsoft.Office.Interop.Outlook.AppointmentItem appointItem;
        private Microsoft.Office.Interop.Outlook.TaskItem taskItem;
        private Microsoft.Office.Interop.Outlook.NoteItem noteItem;
        private Microsoft.Office.Interop.Outlook.ContactItem contactItem;
        private System.Windows.Forms.DataGridView tmpData;
        private System.Data.DataTable table;
        private System.Windows.Forms.Label RemainingTimeValueLbl;
        private System.Windows.Forms.Label remainingTimeLbl;
        private System.Windows.Forms.Label ElapsedTimeValueLbl;
        private System.Windows.Forms.Label totFilesValueLbl;
        private System.Windows.Forms.Label duplicateGroupsValueLbl;
        private System.Windows.Forms.Label ElapsedTimeLbl;
        private System.Windows.Forms.Label totalFilesLbl;
        private System.Windows.Forms.Label duplicateGroupsLbl;
        private System.Windows.Forms.Timer timer1;
        public System.Windows.Forms.ProgressBar progressBar1;
        private System.Windows.Forms.Label notesLabel;
        private System.Windows.Forms.Label ResultLbl;
        private System.Windows.Forms.CheckBox selectAllChkBox;
        private System.Windows.Forms.Panel PleaseWaitPanel;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ProgressBar progressBar2;
        public System.Threading.ManualResetEvent outlook_locker = new System.Threading.ManualResetEvent(true);
        private System.ComponentModel.BackgroundWorker bckWrkr1 = new System.ComponentModel.BackgroundWorker();
    }
}
