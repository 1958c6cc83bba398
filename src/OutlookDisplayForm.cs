/*
 * Finds duplicate Outlook items of the kind chosen in the shared Variables flags, shows them
 * grouped in a grid, and prefixes, deletes or moves the ticked ones. On load a BackgroundWorker
 * reads items into Variables.filetable, sorts them so matches sit next to each other, marks
 * neighbouring matches, numbers runs of matches as groups and builds the display table, reporting
 * 0–50, 50–75 and 75–100. When it ends, bckWrkr1 styles the grid while a please-wait panel covers
 * it. Both workers block on outlook_locker, which the pause button resets and sets, and each scan
 * stage reports only values above highestPercentageReached. Click handlers keep each group's
 * header check in step with its members.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;

namespace DupliFinder
{
    public partial class OutlookDisplayForm : Form
    {
        /// <summary>
        /// Takes the chosen folders as strings of entry ID and store ID joined by '@', split again
        /// in FeedEntriesFromOutlook, and gives both shared tables the column layout of the scanned
        /// kind. Variables.filetable gets ContentDuplicate, DuplicateWith and GroupID, which the
        /// matching and grouping steps fill. Variables.duplicateGroup has no ContentDuplicate or
        /// DuplicateWith, and it ends in a column whose name is a single space.
        /// </summary>
        public OutlookDisplayForm(ArrayList selected_Outlook_Folder_List)
        {
            InitializeComponent();
            this.selected_Outlook_Folder_List = selected_Outlook_Folder_List;
            this.SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
            // Places the result panel where the main form's panelChild sits, so
            // Variables.main_Form must already hold a form with a control of that name when this
            // constructor runs.
            FormPanel.Location = Variables.main_Form.Controls["panelChild"].Location;
            // New tables on each construction, so a new scan starts with no columns or rows from
            // an earlier one.
            Variables.filetable = new DataTable();
            Variables.duplicateGroup = new DataTable();

            if (Variables.scan_Mail)
            {
                // Column order must match the positional values of the mail Rows.Add in
                // FeedEntriesFromOutlook: subject, sender name, sent time, HTML body length, three
                // nulls for the match fields, entry ID, store ID and folder path.
                Variables.filetable.Columns.Add("Subject", typeof(string));
                Variables.filetable.Columns.Add("From", typeof(string));
                Variables.filetable.Columns.Add("SentOn", typeof(DateTime));
                Variables.filetable.Columns.Add("Size", typeof(long));
                Variables.filetable.Columns.Add("ContentDuplicate", typeof(bool));
                Variables.filetable.Columns.Add("DuplicateWith", typeof(int));
                Variables.filetable.Columns.Add("GroupID", typeof(int));
                Variables.filetable.Columns.Add("EntryID", typeof(string));
                Variables.filetable.Columns.Add("StoreID", typeof(string));
                Variables.filetable.Columns.Add("Path", typeof(string));

                // Every kind ends with GroupID, EntryID, StoreID, Path and a blank-named column;
                // later code finds these by name and uses the blank one as the last, fill-width
                // column, so renaming or reordering them affects grid styling, opening and
                // deletion.
                Variables.duplicateGroup.Columns.Add("Subject", typeof(string));
                Variables.duplicateGroup.Columns.Add("From", typeof(string));
                Variables.duplicateGroup.Columns.Add("SentOn", typeof(DateTime));
                Variables.duplicateGroup.Columns.Add("Size", typeof(long));
                Variables.duplicateGroup.Columns.Add("GroupID", typeof(int));
                Variables.duplicateGroup.Columns.Add("EntryID", typeof(string));
                Variables.duplicateGroup.Columns.Add("StoreID", typeof(string));
                Variables.duplicateGroup.Columns.Add("Path", typeof(string));
                Variables.duplicateGroup.Columns.Add(" ");
            }

            if (Variables.scan_Calendar)
            {
                // Clear removes the columns an earlier block added, so filetable always has the
                // layout of the last block whose flag is set.
                Variables.filetable.Columns.Clear();
                Variables.filetable.Columns.Add("Subject", typeof(string));
                Variables.filetable.Columns.Add("Organizer", typeof(string));
                // Calendar rows are added as subject, organizer, start, end, size, three nulls and
                // the three IDs and path, in this order.
                Variables.filetable.Columns.Add("StartDate", typeof(DateTime));
                Variables.filetable.Columns.Add("EndDate", typeof(DateTime));
                Variables.filetable.Columns.Add("Size", typeof(long));
                Variables.filetable.Columns.Add("ContentDuplicate", typeof(bool));
                Variables.filetable.Columns.Add("DuplicateWith", typeof(int));
                Variables.filetable.Columns.Add("GroupID", typeof(int));
                Variables.filetable.Columns.Add("EntryID", typeof(string));
                Variables.filetable.Columns.Add("StoreID", typeof(string));
                Variables.filetable.Columns.Add("Path", typeof(string));

                Variables.duplicateGroup.Columns.Add("Subject", typeof(string));
                Variables.duplicateGroup.Columns.Add("Organizer", typeof(string));
                Variables.duplicateGroup.Columns.Add("StartDate", typeof(DateTime));
                Variables.duplicateGroup.Columns.Add("EndDate", typeof(DateTime));
                Variables.duplicateGroup.Columns.Add("Size", typeof(long));
                Variables.duplicateGroup.Columns.Add("GroupID", typeof(int));
                Variables.duplicateGroup.Columns.Add("EntryID", typeof(string));
                Variables.duplicateGroup.Columns.Add("StoreID", typeof(string));
                Variables.duplicateGroup.Columns.Add("Path", typeof(string));
                Variables.duplicateGroup.Columns.Add(" ");
            }

            if (Variables.scan_Task)
            {
                Variables.filetable.Columns.Clear();
                Variables.filetable.Columns.Add("Subject", typeof(string));
                Variables.filetable.Columns.Add("Owner", typeof(string));
                // Tasks have one more column than calendar, Status after Size, and the task
                // Rows.Add passes taskItem.Status in that position.
                Variables.filetable.Columns.Add("StartDate", typeof(DateTime));
                Variables.filetable.Columns.Add("DueDate", typeof(DateTime));
                Variables.filetable.Columns.Add("Size", typeof(long));
                Variables.filetable.Columns.Add("Status", typeof(string));
                Variables.filetable.Columns.Add("ContentDuplicate", typeof(bool));
                Variables.filetable.Columns.Add("DuplicateWith", typeof(int));
                Variables.filetable.Columns.Add("GroupID", typeof(int));
                Variables.filetable.Columns.Add("EntryID", typeof(string));
                Variables.filetable.Columns.Add("StoreID", typeof(string));
                Variables.filetable.Columns.Add("Path", typeof(string));

                Variables.duplicateGroup.Columns.Add("Subject", typeof(string));
                Variables.duplicateGroup.Columns.Add("Owner", typeof(string));
                Variables.duplicateGroup.Columns.Add("StartDate", typeof(DateTime));
                Variables.duplicateGroup.Columns.Add("DueDate", typeof(DateTime));
                Variables.duplicateGroup.Columns.Add("Size", typeof(long));
                Variables.duplicateGroup.Columns.Add("Status", typeof(string));
                Variables.duplicateGroup.Columns.Add("GroupID", typeof(int));
                Variables.duplicateGroup.Columns.Add("EntryID", typeof(string));
                Variables.duplicateGroup.Columns.Add("StoreID", typeof(string));
                Variables.duplicateGroup.Columns.Add("Path", typeof(string));
                Variables.duplicateGroup.Columns.Add(" ");
            }

            if (Variables.scan_Notes)
            {
                Variables.filetable.Columns.Clear();
                Variables.filetable.Columns.Add("Subject", typeof(string));
                // Notes have no sender column, and Size sits between CreationTime and
                // LastModificationTime, matching the notes Rows.Add.
                Variables.filetable.Columns.Add("CreationTime", typeof(DateTime));
                Variables.filetable.Columns.Add("Size", typeof(long));
                Variables.filetable.Columns.Add("LastModificationTime", typeof(DateTime));
                Variables.filetable.Columns.Add("ContentDuplicate", typeof(bool));
                Variables.filetable.Columns.Add("DuplicateWith", typeof(int));
                Variables.filetable.Columns.Add("GroupID", typeof(int));
                Variables.filetable.Columns.Add("EntryID", typeof(string));
                Variables.filetable.Columns.Add("StoreID", typeof(string));
                Variables.filetable.Columns.Add("Path", typeof(string));

                Variables.duplicateGroup.Columns.Add("Subject", typeof(string));
                Variables.duplicateGroup.Columns.Add("CreationTime", typeof(DateTime));
                Variables.duplicateGroup.Columns.Add("Size", typeof(long));
                Variables.duplicateGroup.Columns.Add("LastModificationTime", typeof(DateTime));
                Variables.duplicateGroup.Columns.Add("GroupID", typeof(int));
                Variables.duplicateGroup.Columns.Add("EntryID", typeof(string));
                Variables.duplicateGroup.Columns.Add("StoreID", typeof(string));
                Variables.duplicateGroup.Columns.Add("Path", typeof(string));
                Variables.duplicateGroup.Columns.Add(" ");
            }

            if (Variables.scan_Contacts)
            {
                Variables.filetable.Columns.Clear();
                // Contacts have no Subject; FullName takes its place as the first text column, and
                // E-Mail and Phone are filled from Email1Address and MobileTelephoneNumber.
                Variables.filetable.Columns.Add("FullName", typeof(string));
                Variables.filetable.Columns.Add("E-Mail", typeof(string));
                Variables.filetable.Columns.Add("NickName", typeof(string));
                Variables.filetable.Columns.Add("Company", typeof(string));
                Variables.filetable.Columns.Add("Size", typeof(long));
                Variables.filetable.Columns.Add("Phone", typeof(string));
                Variables.filetable.Columns.Add("ContentDuplicate", typeof(bool));
                Variables.filetable.Columns.Add("DuplicateWith", typeof(int));
                Variables.filetable.Columns.Add("GroupID", typeof(int));
                Variables.filetable.Columns.Add("EntryID", typeof(string));
                Variables.filetable.Columns.Add("StoreID", typeof(string));
                Variables.filetable.Columns.Add("Path", typeof(string));

                Variables.duplicateGroup.Columns.Add("FullName", typeof(string));
                Variables.duplicateGroup.Columns.Add("E-Mail", typeof(string));
                Variables.duplicateGroup.Columns.Add("NickName", typeof(string));
                Variables.duplicateGroup.Columns.Add("Company", typeof(string));
                Variables.duplicateGroup.Columns.Add("Size", typeof(long));
                Variables.duplicateGroup.Columns.Add("Phone", typeof(string));
                Variables.duplicateGroup.Columns.Add("GroupID", typeof(int));
                Variables.duplicateGroup.Columns.Add("EntryID", typeof(string));
                Variables.duplicateGroup.Columns.Add("StoreID", typeof(string));
                Variables.duplicateGroup.Columns.Add("Path", typeof(string));
                Variables.duplicateGroup.Columns.Add(" ");
            }
        }

        /// <summary>
        /// Builds only the designer controls; the folder list stays the empty ArrayList from its
        /// field initializer and the shared tables keep whatever they held.
        /// </summary>
        public OutlookDisplayForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Handlers are attached to a fresh worker each time, so a later run does not also fire an
        /// earlier run's handlers. The timer starts together with the worker and refreshes the live
        /// labels from values the worker writes into Variables.
        /// </summary>
        private void StartOperation()
        {
            worker = new BackgroundWorker();
            worker.WorkerSupportsCancellation = true;
            worker.DoWork += new DoWorkEventHandler(ProcessLongRunningOperation);
            worker.WorkerReportsProgress = true;
            worker.ProgressChanged += new ProgressChangedEventHandler(OnProgress);
            worker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(OnCompleted);
            worker.RunWorkerAsync();
            timer1.Enabled = true;
            StopWatch.Start();
        }

        /// <summary>
        /// Only requests cancellation; the worker notices at its next CancellationPending check and
        /// OnCompleted still runs.
        /// </summary>
        private void StopOperation()
        {
            if (worker != null)
            {
                worker.CancelAsync();
            }
        }

        /// <summary>
        /// Reports 0 to 99 in steps of one, sleeping 100 ms between them, and stops early with
        /// e.Cancel when cancellation is pending; if it completes, the result is 100.
        /// </summary>
        private void LongOperation(object sender, DoWorkEventArgs e)
        {
            BackgroundWorker w = sender as BackgroundWorker;
            for (int index = 0; index < 100; index++)
            {
                if (w.CancellationPending)
                {
                    e.Cancel = true;
                    return;
                }
                Thread.Sleep(100);
                w.ReportProgress(index);
            }
            e.Result = 100;
        }

        /// <summary>
        /// Runs on the UI thread for each ReportProgress of the scan worker. Values come from the
        /// three scan stages, 0–50 while reading, 50–75 while matching, 75–100 while grouping, and
        /// none of them reaches above 100.
        /// </summary>
        private void OnProgress(object sender, ProgressChangedEventArgs e)
        {
            ProgressLbl.Text = e.ProgressPercentage + " %";
            progressBar1.Minimum = 0;
            progressBar1.Step = 1;
            progressBar1.Maximum = 100;
            progressBar1.Value = e.ProgressPercentage;
        }

        /// <summary>
        /// Runs on the UI thread once the scan worker ends, whether it finished, was cancelled or
        /// threw. Both branches below do the same work, so a stopped scan still shows what had been
        /// grouped and starts the styling worker.
        /// </summary>
        private void OnCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            try
            {
                // e.Result is read only when the work was neither cancelled nor failed, because
                // RunWorkerCompletedEventArgs.Result throws in those cases; DisplayDuplicateGroup
                // sets it to 100.
                if (!e.Cancelled && e.Error == null)
                {
                    ProgressLbl.Text = e.Result + " %";
                    ProgressLbl.Refresh();
                    progressBar1.Value = (int)e.Result;
                    progressBar1.Refresh();
                }

                if (e.Cancelled)
                {
                    timer1.Enabled = false;
                    StopWatch.Stop();
                    // DuplicateGroupFound holds the last zero-based group ID as text, or -1 when
                    // matching found nothing; TotalFiles counts member rows added by
                    // DisplayDuplicateGroup.
                    duplicateGroupsValueLbl.Text = Variables.DuplicateGroupFound;
                    duplicateGroupsValueLbl.Refresh();
                    totFilesValueLbl.Text = "" + Variables.TotalFiles;
                    totFilesValueLbl.Refresh();
                    ProgressLbl.Text = "100 %";
                    ProgressLbl.Refresh();
                    progressBar1.Value = 100;
                    progressBar1.Refresh();
                    // FormPanel is shown but PleaseWaitPanel is brought in front of it, so the
                    // wait message and its bar cover the grid while bckWrkr1 styles it;
                    // bckWrkr1_RunWorkerCompleted brings FormPanel forward again.
                    ProgressPanel.Visible = false;
                    FormPanel.Visible = true;
                    PleaseWaitPanel.Visible = true;
                    PleaseWaitPanel.BringToFront();
                    PleaseWaitPanel.Refresh();
                    dispDataGrid.Visible = true;
                    FinalOperation();
                }
                else
                {
                    timer1.Enabled = false;
                    StopWatch.Stop();
                    duplicateGroupsValueLbl.Text = Variables.DuplicateGroupFound;
                    duplicateGroupsValueLbl.Refresh();
                    totFilesValueLbl.Text = "" + Variables.TotalFiles;
                    totFilesValueLbl.Refresh();
                    ProgressLbl.Text = "100 %";
                    ProgressLbl.Refresh();
                    progressBar1.Value = 100;
                    progressBar1.Refresh();
                    ProgressPanel.Visible = false;
                    FormPanel.Visible = true;
                    PleaseWaitPanel.Visible = true;
                    PleaseWaitPanel.BringToFront();
                    PleaseWaitPanel.Refresh();
                    dispDataGrid.Visible = true;
                    FinalOperation();
                }
                // The worker is disposed here; the next StartOperation builds a new one.
                worker.Dispose();
                worker = null;
            }
            catch (Exception ex)
            {
                // Any exception while switching panels is shown as its full text rather than
                // ending the handler silently.
                MessageBox.Show("" + ex);
            }
        }

        /// <summary>
        /// Entry point of the second phase: makes the grid visible and starts the styling worker.
        /// </summary>
        public void FinalOperation()
        {
            dispDataGrid.Visible = true;
            StartOperationFinal();
        }

        /// <summary>
        /// Handlers are added to the one bckWrkr1 created by the field initializer rather than to a
        /// fresh worker. The panel is made visible before and after RunWorkerAsync.
        /// </summary>
        private void StartOperationFinal()
        {
            PleaseWaitPanel.Visible = true;
            bckWrkr1.WorkerReportsProgress = true;
            bckWrkr1.DoWork += new DoWorkEventHandler(bckWrkr1_DoWork);
            bckWrkr1.ProgressChanged += new ProgressChangedEventHandler(bckWrkr1_ProgressChanged);
            bckWrkr1.RunWorkerCompleted += new RunWorkerCompletedEventHandler(bckWrkr1_RunWorkerCompleted);
            bckWrkr1.RunWorkerAsync();
            PleaseWaitPanel.Visible = true;
        }

        private void StopOperationFinal()
        {
            if (bckWrkr1 != null)
            {
                bckWrkr1.CancelAsync();
            }
        }

        /// <summary>
        /// The bar only moves forward: a report lower than the current value is ignored, so the 90
        /// and 95 reports after the row loop, which can reach 100, leave it at its highest point.
        /// </summary>
        private void bckWrkr1_ProgressChanged(object sender, System.ComponentModel.ProgressChangedEventArgs e)
        {
            progressBar2.Minimum = 0;
            progressBar2.Step = 1;
            progressBar2.Maximum = 100;
            if (e.ProgressPercentage > progressBar2.Value)
                progressBar2.Value = e.ProgressPercentage;
            progressBar2.Refresh();
        }

        /// <summary>
        /// Runs on the UI thread after styling ends; bringing FormPanel to the front uncovers the
        /// finished grid from PleaseWaitPanel.
        /// </summary>
        private void bckWrkr1_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            ProgressPanel.Visible = false;
            FormPanel.Visible = true;
            FormPanel.BringToFront();
            this.Refresh();
        }

        /// <summary>
        /// Runs off the UI thread, so every change to a control goes through Invoke, which returns
        /// only after the UI thread has run the delegate. Between steps it waits on outlook_locker
        /// so Pause can hold it. With groups found it sets date formats, turns off sorting, hides
        /// the ID columns, styles header rows and sizes columns; with none it unbinds the grid.
        /// Either way it ends by writing the summary into ResultLbl.
        /// </summary>
        private void bckWrkr1_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            PleaseWaitPanel.Invoke(new MethodInvoker(delegate()
            {
                PleaseWaitPanel.Visible = true;
            }));
            // The event starts signalled (true in its field initializer), so an unpaused run
            // passes straight through; after Reset in PauseBtn_Click this blocks until Set.
            outlook_locker.WaitOne();

            bckWrkr1.ReportProgress(5);
            // Re-enables the main form's tabs that OutlookDisplayForm_Load disabled when the scan
            // began.
            MainForm main = (MainForm)Variables.main_Form;
            main.Invoke(new MethodInvoker(delegate()
            {
                main.enableTabs(true);
            }));

            // -1 is the value ProcessLongRunningOperation stores when matching found no pair;
            // otherwise DisplayDuplicateGroup has left the last group ID here.
            if (int.Parse(Variables.DuplicateGroupFound) != -1)
            {
                dispDataGrid.Invoke(new MethodInvoker(delegate()
                {
                    // Only the block of the scanned kind runs, because only that kind's date
                    // columns exist in the bound table; the format is month/day/year with 12-hour
                    // time.
                    if (Variables.scan_Mail)
                        dispDataGrid.Columns["SentOn"].DefaultCellStyle.Format = "MM/dd/yyyy hh:mm:ss tt";

                    if (Variables.scan_Calendar)
                    {
                        dispDataGrid.Columns["StartDate"].DefaultCellStyle.Format = "MM/dd/yyyy hh:mm:ss tt";
                        dispDataGrid.Columns["EndDate"].DefaultCellStyle.Format = "MM/dd/yyyy hh:mm:ss tt";
                    }

                    if (Variables.scan_Task)
                    {
                        dispDataGrid.Columns["StartDate"].DefaultCellStyle.Format = "MM/dd/yyyy hh:mm:ss tt";
                        dispDataGrid.Columns["DueDate"].DefaultCellStyle.Format = "MM/dd/yyyy hh:mm:ss tt";
                    }

                    if (Variables.scan_Notes)
                    {
                        dispDataGrid.Columns["CreationTime"].DefaultCellStyle.Format = "MM/dd/yyyy hh:mm:ss tt";
                        dispDataGrid.Columns["LastModificationTime"].DefaultCellStyle.Format = "MM/dd/yyyy hh:mm:ss tt";
                    }

                    // Select is the first column of the display table; DisplayIndex 0 keeps it
                    // leftmost. Sorting is switched off on every column because headers and their
                    // members must stay in the order DisplayDuplicateGroup wrote them, and the
                    // selection logic walks neighbouring rows.
                    dispDataGrid.Columns["Select"].DisplayIndex = 0;
                    foreach (DataGridViewColumn clmn in dispDataGrid.Columns)
                    {
                        clmn.SortMode = DataGridViewColumnSortMode.NotSortable;
                    }
                    dispDataGrid.Columns["GroupID"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                    // The IDs stay in the table because opening and acting on items need them, but
                    // they are hidden from the user.
                    dispDataGrid.Columns["EntryID"].Visible = false;
                    dispDataGrid.Columns["StoreID"].Visible = false;
                    dispDataGrid.DefaultCellStyle.BackColor = Color.Honeydew;
                }));
                outlook_locker.WaitOne();
                bckWrkr1.ReportProgress(20);

                int cnt1 = 0;
                for (int index = 0; index < dispDataGrid.Rows.Count; index++)
                {
                    cnt1++;
                    outlook_locker.WaitOne();
                    // Spreads the row loop over 20 to 100: with 40 rows, row 10 gives 20 + (10 /
                    // 40 / 1.25) × 100 = 40, and the last row gives 20 + 80 = 100.
                    int p_Report1 = 20 + (int)((((float)cnt1 / dispDataGrid.Rows.Count) / 1.25) * 100);
                    bckWrkr1.ReportProgress(p_Report1);

                    outlook_locker.WaitOne();
                    // One Invoke per row keeps styling on the UI thread; index is read inside the
                    // delegate, and because Invoke waits for it to finish, each delegate sees the
                    // index of its own pass.
                    dispDataGrid.Invoke(new MethodInvoker(delegate()
                    {
                        // A blank GroupID marks a header row, which DisplayDuplicateGroup adds
                        // with GroupID left null. Headers get grey background, bold 11-point
                        // dark-blue text and a left-aligned Select cell; members get a centred
                        // one. That alignment is the marker the click handlers use to tell headers
                        // from members.
                        if (dispDataGrid.Rows[index].Cells["GroupID"].Value.ToString() == string.Empty)
                        {
                            dispDataGrid.Rows[index].DefaultCellStyle.BackColor = Color.LightGray;
                            Font font = new Font(dispDataGrid.DefaultCellStyle.Font.FontFamily, 11, FontStyle.Bold);
                            {
                                dispDataGrid.Rows[index].DefaultCellStyle.ForeColor = Color.DarkBlue;
                                dispDataGrid.Rows[index].DefaultCellStyle.Font = font;
                            }

                            dispDataGrid.Rows[index].Cells["Select"].Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
                        }
                        else
                            dispDataGrid.Rows[index].Cells["Select"].Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
                    }));


                }
                outlook_locker.WaitOne();
                bckWrkr1.ReportProgress(90);

                dispDataGrid.Invoke(new MethodInvoker(delegate()
                {
                    // Column 0 is Select, so it gets 80 here and its final width is the 68 set
                    // below. The last, blank-named column fills the leftover width. Columns 1 to
                    // count-2 get centred headers; column 1, the subject or full name, is fixed at
                    // 450 pixels and the others fit their cells.
                    dispDataGrid.AutoResizeColumns();
                    dispDataGrid.Columns["Select"].Width = 80;
                    dispDataGrid.Columns[dispDataGrid.Columns.Count - 1].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
                    dispDataGrid.Columns[dispDataGrid.Columns.Count - 1].ReadOnly = true;
                    dispDataGrid.Columns[dispDataGrid.Columns.Count - 1].SortMode = DataGridViewColumnSortMode.NotSortable;
                    dispDataGrid.Columns[0].Width = 68;
                    for (int index = 1; index < dispDataGrid.Columns.Count - 1; index++)
                    {
                        dispDataGrid.Columns[index].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
                        if (index == 1)
                            dispDataGrid.Columns[index].Width = 450;
                        else
                            dispDataGrid.Columns[index].AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
                    }
                }));

                outlook_locker.WaitOne();
                bckWrkr1.ReportProgress(95);
            }
            else
            {
                // With no duplicates the grid is unbound and left empty.
                dispDataGrid.Invoke(new MethodInvoker(delegate()
                {
                    dispDataGrid.DataSource = null;
                }));
            }

            dispDataGrid.Invoke(new MethodInvoker(delegate()
            {
                // DuplicateGroupFound is the last zero-based group ID, so one more is the count:
                // IDs 0 to 4 give 5 groups, and -1 gives 0. TotalFiles and Total_Size cover only
                // rows that belong to a group.
                ResultLbl.Text = ((int.Parse(Variables.DuplicateGroupFound)) + 1) + " duplicate group found where " + Variables.TotalFiles + " Items, " + Variables.GetSizeinString(Variables.Total_Size) + " are contained within.\r\nTotal Duplicate Groups: " + ((int.Parse(Variables.DuplicateGroupFound)) + 1) +
                          "\r\nTotal Duplicate Items: " + Variables.TotalFiles + "\r\nTotal Duplicate Item Size: " + Variables.GetSizeinString(Variables.Total_Size);
            }));
            outlook_locker.WaitOne();
            bckWrkr1.ReportProgress(100);

        }

        /// <summary>
        /// In scan mode (FileOpenMode false) it shows the progress panel, connects to Outlook,
        /// locks the main form's tabs and starts the scan worker. In file-open mode it binds
        /// Variables.global_duplicates_table and applies the same date formats, header styling and
        /// column setup as bckWrkr1_DoWork, directly on the UI thread.
        /// </summary>
        private void OutlookDisplayForm_Load(object sender, EventArgs e)
        {
            StopWatch.outlookReference = this;
            notesLabel.Text = "Note: \r\n* Double click to open an item\r\n* Selected items are older than the unselected items";
            if (!Variables.FileOpenMode)
            {
                this.BackColor = Variables.CommonColor;
                PleaseWaitPanel.Visible = false;
                ProgressPanel.Visible = true;
                ProgressPanel.Refresh();
                FormPanel.Visible = false;
                this.Refresh();

                try
                {
                    // Logon with no profile name, no dialog and no new session. ns is later used
                    // from the scan worker by FeedEntriesFromOutlook and CompareOutlookItem.
                    app = new Microsoft.Office.Interop.Outlook.Application();
                    ns = app.GetNamespace("MAPI");
                    ns.Logon(null, null, false, false);

                    MainForm main = (MainForm)Variables.main_Form;
                    main.enableTabs(false);
                    main.enableSave(true);
                }
                catch
                {
                    // A failed connection shows only a generic message; StartOperation below is
                    // still called.
                    MessageBox.Show("Error occured!");
                }
                StartOperation();
            }

            if (Variables.FileOpenMode)
            {
                ProgressPanel.Visible = false;
                FormPanel.Visible = true;
                MainForm Pmain = (MainForm)Variables.main_Form;
                Pmain.enableSave(true);

                dispDataGrid.Visible = true;
                // The bound table has the display layout built by DisplayDuplicateGroup, with
                // Select first and null GroupID on header rows; the styling below looks up those
                // columns by name.
                dispDataGrid.DataSource = Variables.global_duplicates_table;
                if (Variables.scan_Mail)
                    dispDataGrid.Columns["SentOn"].DefaultCellStyle.Format = "MM/dd/yyyy hh:mm:ss tt";

                if (Variables.scan_Calendar)
                {
                    dispDataGrid.Columns["StartDate"].DefaultCellStyle.Format = "MM/dd/yyyy hh:mm:ss tt";
                    dispDataGrid.Columns["EndDate"].DefaultCellStyle.Format = "MM/dd/yyyy hh:mm:ss tt";
                }

                if (Variables.scan_Task)
                {
                    dispDataGrid.Columns["StartDate"].DefaultCellStyle.Format = "MM/dd/yyyy hh:mm:ss tt";
                    dispDataGrid.Columns["DueDate"].DefaultCellStyle.Format = "MM/dd/yyyy hh:mm:ss tt";
                }

                if (Variables.scan_Notes)
                {
                    dispDataGrid.Columns["CreationTime"].DefaultCellStyle.Format = "MM/dd/yyyy hh:mm:ss tt";
                    dispDataGrid.Columns["LastModificationTime"].DefaultCellStyle.Format = "MM/dd/yyyy hh:mm:ss tt";
                }

                dispDataGrid.Columns["Select"].DisplayIndex = 0;
                foreach (DataGridViewColumn clmn in dispDataGrid.Columns)
                {
                    clmn.SortMode = DataGridViewColumnSortMode.NotSortable;
                }
                dispDataGrid.Columns["GroupID"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                dispDataGrid.Columns["EntryID"].Visible = false;
                dispDataGrid.Columns["StoreID"].Visible = false;
                dispDataGrid.DefaultCellStyle.BackColor = Color.Honeydew;

                // Same header and member styling as in bckWrkr1_DoWork, so the click and selection
                // logic finds the same alignment markers after a file is opened.
                for (int index = 0; index < dispDataGrid.Rows.Count; index++)
                {
                    if (dispDataGrid.Rows[index].Cells["GroupID"].Value.ToString() == string.Empty)
                    {
                        dispDataGrid.Rows[index].DefaultCellStyle.BackColor = Color.LightGray;
                        Font font = new Font(dispDataGrid.DefaultCellStyle.Font.FontFamily, 11, FontStyle.Bold);
                        {
                            dispDataGrid.Rows[index].DefaultCellStyle.ForeColor = Color.DarkBlue;
                            dispDataGrid.Rows[index].DefaultCellStyle.Font = font;
                        }

                        dispDataGrid.Rows[index].Cells["Select"].Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
                    }
                    else
                        dispDataGrid.Rows[index].Cells["Select"].Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
                }

                dispDataGrid.AutoResizeColumns();
                dispDataGrid.Columns["Select"].Width = 80;
                dispDataGrid.Columns[dispDataGrid.Columns.Count - 1].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
                dispDataGrid.Columns[dispDataGrid.Columns.Count - 1].ReadOnly = true;
                dispDataGrid.Columns[dispDataGrid.Columns.Count - 1].SortMode = DataGridViewColumnSortMode.NotSortable;
                // Unlike the worker path, every header here is centred, Select and the last column
                // included, and no fixed widths are set.
                for (int index = 0; index < dispDataGrid.Columns.Count; index++)
                    dispDataGrid.Columns[index].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            }
        }

        /// <summary>
        /// DoWork handler of the scan worker, run off the UI thread. The steps depend on each other
        /// in this order: reading fills filetable, matching sorts it and marks neighbouring pairs,
        /// grouping turns runs of pairs into group IDs, and the last step builds the table the user
        /// sees. Reading, matching and display check cancellation themselves; grouping has no such
        /// check.
        /// </summary>
        public void ProcessLongRunningOperation(object sender, DoWorkEventArgs e)
        {
            BackgroundWorker w = sender as BackgroundWorker;

            dispDataGrid.DataSource = null;
            // Only the rows are cleared; the columns the constructor set up stay.
            Variables.filetable.Clear();
            Variables.duplicateGroup.Clear();

            FeedEntriesFromOutlook(w, e);

            bool res = DuplicateContextMasterCheck(mainTableView, w, e);
            // -1 tells bckWrkr1_DoWork and the summary text that nothing matched.
            if (!res)
                Variables.DuplicateGroupFound = "-1";
            FormulateDuplicateFileGroups(dispDataGrid);
            // Binding the display table replaces filetable as the grid's source, so the columns
            // seen by later handlers are those of DisplayDuplicateGroup's table.
            dispDataGrid.DataSource = DisplayDuplicateGroup(dispDataGrid, w, e);
            dispDataGrid.Columns["Select"].DisplayIndex = 0;
        }

        /// <summary>
        /// Reads every item of the scanned kind into Variables.filetable, one row per item, with
        /// ContentDuplicate, DuplicateWith and GroupID left null for later steps. Mail walks each
        /// selected folder; calendar, tasks, notes and contacts read only the default folder of
        /// that kind. Items start at index 1 because Outlook's Items collection counts from 1, and
        /// items that fail the cast to the expected type are skipped by the inner catch. Progress
        /// covers 0 to 50.
        /// </summary>
        public void FeedEntriesFromOutlook(BackgroundWorker worker, DoWorkEventArgs e)
        {
            try
            {
                int Prev_p_Report = 0;
                int cnt;
                int numDivisions;

                if (Variables.scan_Mail)
                {
                    // Each folder string is entry ID and store ID joined by '@'; part 0 goes to
                    // GetFolderFromID as the entry ID and part 1 as the store ID.
                    char[] delimiters = new char[] { '@' };
                    int p_Report = 0;

                    foreach (string searched_entryID_storeID in selected_Outlook_Folder_List)
                    {
                        string[] tmp_str = searched_entryID_storeID.Split(delimiters);
                        outLookFolder = ns.GetFolderFromID(tmp_str[0], tmp_str[1]);
                        item = null;
                        // Each folder's share of the 50-point band, by integer division: 4 folders
                        // give 50 / 4 = 12 each, and 50 or more folders give 1.
                        numDivisions = 0;
                        if (selected_Outlook_Folder_List.Count > 50)
                            numDivisions = 1;
                        else
                            numDivisions = 50 / selected_Outlook_Folder_List.Count;
                        {
                            for (cnt = 1; cnt <= outLookFolder.Items.Count; cnt++)
                            {
                                try
                                {
                                    try
                                    {
                                        item = (Microsoft.Office.Interop.Outlook.MailItem)outLookFolder.Items[cnt];
                                    }
                                    catch { continue; }
                                    // Mail size is the character length of the HTML body, not the
                                    // item's Size property used for the other kinds; same-content
                                    // mode sorts and compares on this value.
                                    long cnt_size = item.HTMLBody.Length;

                                    // The three nulls leave ContentDuplicate, DuplicateWith and
                                    // GroupID empty until DuplicateContextMasterCheck and
                                    // FormulateDuplicateFileGroups fill them.
                                    Variables.filetable.Rows.Add(item.Subject, item.SenderName, item.SentOn, cnt_size, null, null, null, item.EntryID, outLookFolder.StoreID, outLookFolder.FullFolderPath);
                                    // timer1_Tick copies CurrentFile into the progress panel's
                                    // text box.
                                    Variables.CurrentFile = outLookFolder.FullFolderPath + "\\" + item.Subject;              //Used to update current action status

                                    if (worker.CancellationPending == true)
                                    {
                                        e.Cancel = true;
                                        return;
                                    }
                                    // Pause point; while outlook_locker is reset the reading stops
                                    // here.
                                    outlook_locker.WaitOne();
                                    int p_Report1 = 0;
                                    // Scales this folder's progress into its share. With
                                    // numDivisions 12, half of the items give 0.5 × 12 = 6,
                                    // which is added to the band start held in p_Report.
                                    int tmp_p_Report = (int)(((float)cnt / outLookFolder.Items.Count) * numDivisions);

                                    // tmp_p_Report reaches numDivisions only on a folder's last
                                    // item, and then p_Report1 stays 0, so that item sends no
                                    // report.
                                    if (tmp_p_Report < numDivisions)
                                        p_Report1 = p_Report + tmp_p_Report;

                                    // Reports only when progress passes the highest value so far.
                                    // highestPercentageReached is shared by all three scan stages;
                                    // while reading it is capped at 50.
                                    if (p_Report1 > highestPercentageReached)
                                    {
                                        highestPercentageReached = p_Report1;
                                        if (highestPercentageReached >= 50)
                                            highestPercentageReached = 50;
                                        Thread.Sleep(1);                                                 //Used To avoid this loop getting struck infinitely when the Nonlinear Algorithm is used in this loop
                                        worker.ReportProgress(p_Report1);
                                    }

                                    // At a folder's last item, p_Report takes the highest value
                                    // reached as the next folder's base, and
                                    // highestPercentageReached is set to the end of this folder's
                                    // band. With numDivisions 12, the first folder reaches at most
                                    // 11, so p_Report becomes 11 and the highest is set to 0 + 12
                                    // = 12; the next folder then reports only once 11 plus its
                                    // share passes 12.
                                    if (cnt == outLookFolder.Items.Count)
                                    {
                                        p_Report = highestPercentageReached;
                                        if (highestPercentageReached != Prev_p_Report + numDivisions)
                                            highestPercentageReached = Prev_p_Report + numDivisions;
                                    }
                                }
                                catch (Exception ex)
                                {
                                    MessageBox.Show(ex.ToString());
                                }
                            }
                        }
                        // An empty folder runs no item loop, so its whole share is added at once:
                        // with numDivisions 12, a highest of 12 becomes 24 and is reported.
                        if (outLookFolder.Items.Count == 0)
                        {
                            if (worker.CancellationPending == true)
                            {
                                e.Cancel = true;
                                return;
                            }
                            outlook_locker.WaitOne();
                            int tmp_p_Report = highestPercentageReached + numDivisions;
                            if (tmp_p_Report > highestPercentageReached)
                            {
                                highestPercentageReached = tmp_p_Report;
                                if (highestPercentageReached >= 50)
                                    highestPercentageReached = 50;
                                p_Report = highestPercentageReached;
                                Thread.Sleep(1);                                                 //Used To avoid this loop getting struck infinitely when the Nonlinear Algorithm is used in this loop
                                worker.ReportProgress(tmp_p_Report);
                            }
                        }
                        // Records where this folder's band ended, so the next folder's end target
                        // is this value plus numDivisions.
                        Prev_p_Report = highestPercentageReached;
                        if (worker.CancellationPending)
                        {
                            e.Cancel = true;
                            return;
                        }
                    }

                    // mainTableView stays hidden; it holds filetable as a sortable view for the
                    // matching step, which binds it again and sorts it by its own key.
                    mainTableView.DataSource = Variables.filetable;
                    mainTableView.Columns["SentOn"].DefaultCellStyle.Format = "MM/dd/yyyy hh:mm:ss tt";
                    mainTableView.Sort(mainTableView.Columns["Subject"], ListSortDirection.Ascending);
                    mainTableView.AutoResizeColumns();
                    item = null;//reset
                    outLookFolder = null;//reset
                }
                if (Variables.scan_Calendar)
                {
                    // Calendar, tasks, notes and contacts read only the session's default folder
                    // of that kind; the folder list passed to the constructor is used only for
                    // mail.
                    outLookFolder = ns.GetDefaultFolder(Microsoft.Office.Interop.Outlook.OlDefaultFolders.olFolderCalendar);
                    for (cnt = 1; cnt <= outLookFolder.Items.Count; cnt++)
                    {
                        try
                        {
                            try
                            {
                                appointItem = (Microsoft.Office.Interop.Outlook.AppointmentItem)outLookFolder.Items[cnt];
                            }
                            catch { continue; }
                            // Non-mail kinds use the item's Size property.
                            long cnt_size = appointItem.Size;
                            Variables.filetable.Rows.Add(appointItem.Subject, appointItem.Organizer, appointItem.Start, appointItem.End, cnt_size, null, null, null, appointItem.EntryID, outLookFolder.StoreID, outLookFolder.FullFolderPath);
                            if (worker.CancellationPending == true)
                            {
                                e.Cancel = true;
                                return;
                            }
                            outlook_locker.WaitOne();
                            Variables.CurrentFile = outLookFolder.FullFolderPath + "\\" + appointItem.Subject;              //Used to update current action status
                            // A single folder maps item position straight onto 0–50: item 30 of
                            // 120 gives (30 / 120 × 100) / 2 = 12.
                            int p_Report = (int)((((float)cnt / outLookFolder.Items.Count) * 100) / 2);

                            if (p_Report > highestPercentageReached)
                            {
                                highestPercentageReached = p_Report;
                                Thread.Sleep(1);                                                 //Used To avoid this loop getting struck infinitely when the Nonlinear Algorithm is used in this loop
                                worker.ReportProgress(p_Report);
                            }
                        }
                        catch (Exception ex)
                        {
                            MessageBox.Show(ex.ToString());
                        }
                    }
                    mainTableView.DataSource = Variables.filetable;
                    mainTableView.Columns["StartDate"].DefaultCellStyle.Format = "MM/dd/yyyy hh:mm:ss tt";
                    mainTableView.Columns["EndDate"].DefaultCellStyle.Format = "MM/dd/yyyy hh:mm:ss tt";
                    mainTableView.Sort(mainTableView.Columns["Subject"], ListSortDirection.Ascending);
                    mainTableView.AutoResizeColumns();
                    outLookFolder = null;//reset
                    appointItem = null;//reset
                }
                if (Variables.scan_Task)
                {
                    outLookFolder = ns.GetDefaultFolder(Microsoft.Office.Interop.Outlook.OlDefaultFolders.olFolderTasks);
                    for (cnt = 1; cnt <= outLookFolder.Items.Count; cnt++)
                    {
                        try
                        {
                            try
                            {
                                taskItem = (Microsoft.Office.Interop.Outlook.TaskItem)outLookFolder.Items[cnt];
                            }
                            catch { continue; }
                            long cnt_size = taskItem.Size;
                            // Status goes between Size and the three nulls, matching the task
                            // columns.
                            Variables.filetable.Rows.Add(taskItem.Subject, taskItem.Owner, taskItem.StartDate, taskItem.DueDate, cnt_size, taskItem.Status, null, null, null, taskItem.EntryID, outLookFolder.StoreID, outLookFolder.FullFolderPath);
                            if (worker.CancellationPending == true)
                            {
                                e.Cancel = true;
                                return;
                            }
                            outlook_locker.WaitOne();
                            Variables.CurrentFile = outLookFolder.FullFolderPath + "\\" + taskItem.Subject;              //Used to update current action status
                            int p_Report = (int)((((float)cnt / outLookFolder.Items.Count) * 100) / 2);

                            if (p_Report > highestPercentageReached)
                            {
                                highestPercentageReached = p_Report;
                                Thread.Sleep(1);                                                 //Used To avoid this loop getting struck infinitely when the Nonlinear Algorithm is used in this loop
                                worker.ReportProgress(p_Report);
                            }
                        }
                        catch (Exception ex)
                        {
                            MessageBox.Show(ex.ToString());
                        }
                    }
                    mainTableView.DataSource = Variables.filetable;
                    mainTableView.Columns["StartDate"].DefaultCellStyle.Format = "MM/dd/yyyy hh:mm:ss tt";
                    mainTableView.Columns["DueDate"].DefaultCellStyle.Format = "MM/dd/yyyy hh:mm:ss tt";
                    mainTableView.Sort(mainTableView.Columns["Subject"], ListSortDirection.Ascending);
                    mainTableView.AutoResizeColumns();
                    outLookFolder = null;//reset
                    taskItem = null;//reset
                }
                if (Variables.scan_Notes)
                {
                    outLookFolder = ns.GetDefaultFolder(Microsoft.Office.Interop.Outlook.OlDefaultFolders.olFolderNotes);
                    for (cnt = 1; cnt <= outLookFolder.Items.Count; cnt++)
                    {
                        try
                        {
                            try
                            {
                                noteItem = (Microsoft.Office.Interop.Outlook.NoteItem)outLookFolder.Items[cnt];
                            }
                            catch { continue; }
                            long cnt_size = noteItem.Size;
                            // Order matches the notes columns: CreationTime comes before Size, and
                            // LastModificationTime after it.
                            Variables.filetable.Rows.Add(noteItem.Subject, noteItem.CreationTime, cnt_size, noteItem.LastModificationTime, null, null, null, noteItem.EntryID, outLookFolder.StoreID, outLookFolder.FullFolderPath);
                            if (worker.CancellationPending == true)
                            {
                                e.Cancel = true;
                                return;
                            }
                            outlook_locker.WaitOne();
                            Variables.CurrentFile = outLookFolder.FullFolderPath + "\\" + noteItem.Subject;              //Used to update current action status
                            int p_Report = (int)((((float)cnt / outLookFolder.Items.Count) * 100) / 2);

                            if (p_Report > highestPercentageReached)
                            {
                                highestPercentageReached = p_Report;
                                Thread.Sleep(1);                                                 //Used To avoid this loop getting struck infinitely when the Nonlinear Algorithm is used in this loop
                                worker.ReportProgress(p_Report);
                            }
                        }
                        catch (Exception ex)
                        {
                            MessageBox.Show(ex.ToString());
                        }
                    }
                    mainTableView.DataSource = Variables.filetable;
                    mainTableView.Columns["CreationTime"].DefaultCellStyle.Format = "MM/dd/yyyy hh:mm:ss tt";
                    mainTableView.Columns["LastModificationTime"].DefaultCellStyle.Format = "MM/dd/yyyy hh:mm:ss tt";
                    mainTableView.Sort(mainTableView.Columns["Subject"], ListSortDirection.Ascending);
                    mainTableView.AutoResizeColumns();
                    outLookFolder = null;//reset
                    noteItem = null;//reset
                }

                if (Variables.scan_Contacts)
                {
                    outLookFolder = ns.GetDefaultFolder(Microsoft.Office.Interop.Outlook.OlDefaultFolders.olFolderContacts);
                    for (cnt = 1; cnt <= outLookFolder.Items.Count; cnt++)
                    {
                        try
                        {
                            try
                            {
                                contactItem = (Microsoft.Office.Interop.Outlook.ContactItem)outLookFolder.Items[cnt];
                            }
                            catch { continue; }
                            long cnt_size = contactItem.Size;
                            // FullName, Email1Address, NickName, CompanyName, Size and
                            // MobileTelephoneNumber fill the contact columns in their order.
                            Variables.filetable.Rows.Add(contactItem.FullName, contactItem.Email1Address, contactItem.NickName, contactItem.CompanyName, cnt_size, contactItem.MobileTelephoneNumber, null, null, null, contactItem.EntryID, outLookFolder.StoreID, outLookFolder.FullFolderPath);
                            if (worker.CancellationPending == true)
                            {
                                e.Cancel = true;
                                return;
                            }
                            outlook_locker.WaitOne();
                            Variables.CurrentFile = outLookFolder.FullFolderPath + "\\" + contactItem.FullName;              //Used to update current action status
                            int p_Report = (int)((((float)cnt / outLookFolder.Items.Count) * 100) / 2);

                            if (p_Report > highestPercentageReached)
                            {
                                highestPercentageReached = p_Report;
                                Thread.Sleep(1);                                                 //Used To avoid this loop getting struck infinitely when the Nonlinear Algorithm is used in this loop
                                worker.ReportProgress(p_Report);
                            }
                        }
                        catch (Exception ex)
                        {
                            MessageBox.Show(ex.ToString());
                        }
                    }
                    mainTableView.DataSource = Variables.filetable;
                    // Contacts get no date formats and no initial sort; matching sorts them by its
                    // own key.
                    mainTableView.AutoResizeColumns();
                    outLookFolder = null;//reset
                    contactItem = null;//reset
                }
            }
            catch (System.Runtime.InteropServices.COMException ex)
            {
                MessageBox.Show(ex.ToString());
            }
        }//end FeedEntriesFromOutlook()

        /// <summary>
        /// Sorts the hidden mainTableView on one key so equal values sit next to each other, then
        /// compares each row with the next. A pair that also passes the checks chosen by the
        /// Variables flags gets ContentDuplicate true and DuplicateWith set to each other's row
        /// index. In a run of three or more, each middle row is overwritten by its next pair and
        /// ends up pointing forward. Returns whether any pair matched.
        /// </summary>
        public bool DuplicateContextMasterCheck(DataGridView mainTableView, BackgroundWorker worker, DoWorkEventArgs e)
        {
            string sortingColumn = string.Empty;

            // Contacts match on e-mail, full name or nickname; other kinds on size or subject.
            // When several flags are set, the later assignment decides the key.
            if (Variables.scan_Contacts)
            {
                if (Variables.sameContentMode)
                    sortingColumn = "E-Mail";

                if (Variables.sameNameMode)
                    sortingColumn = "FullName";

                if (Variables.sameNickName)
                    sortingColumn = "NickName";
            }
            else
            {
                if (Variables.sameContentMode)
                    sortingColumn = "Size";

                if (Variables.sameNameMode)
                    sortingColumn = "Subject";
            }
            bool duplicateExists = false;
            try
            {
                mainTableView.DataSource = Variables.filetable;

                // Sorting a grid bound to a DataTable sorts the table's DefaultView, so
                // dispDataGrid, bound to the same table later, shows rows in this same order,
                // which the row indexes stored in DuplicateWith depend on.
                mainTableView.Sort(mainTableView.Columns[sortingColumn], ListSortDirection.Ascending);
                int rows = mainTableView.RowCount;
                if (rows <= 0)
                    return false;

                // mainTableView keeps the default new-row placeholder as its last row, so the real
                // rows are 0 to rows-2 and the last pair compared is rows-3 with rows-2.
                for (int index = 0; index < rows - 2; index++)
                {
                    // Values are compared as text, so sizes and dates match when their string
                    // forms are equal.
                    if (mainTableView.Rows[index].Cells[sortingColumn].Value.ToString() == mainTableView.Rows[index + 1].Cells[sortingColumn].Value.ToString())
                    {
                        if (!Variables.scan_Contacts)
                        {
                            // Same-content mode: equal size (for mail, the HTML body length) is
                            // only a first filter; CompareOutlookItem then loads both items and
                            // compares their bodies.
                            if (Variables.sameContentMode)
                            {
                                string item1_entryID = mainTableView.Rows[index].Cells["EntryID"].Value.ToString();
                                string item1_storeID = mainTableView.Rows[index].Cells["StoreID"].Value.ToString();
                                string item2_entryID = mainTableView.Rows[index + 1].Cells["EntryID"].Value.ToString();
                                string item2_storeID = mainTableView.Rows[index + 1].Cells["StoreID"].Value.ToString();

                                if (CompareOutlookItem(item1_entryID, item1_storeID, item2_entryID, item2_storeID) == true)                                                     //Body match
                                {
                                    // When date or sender checks are on, each kind uses its own
                                    // fields: mail SentOn and From, calendar Start, End and
                                    // Organizer, tasks StartDate, DueDate and Owner, notes
                                    // LastModificationTime. The scan flag comes first in each
                                    // condition, so columns of other kinds are never looked up.
                                    if (Variables.fileSameDate || Variables.sameSender)
                                    {
                                        if (Variables.fileSameDate && Variables.sameSender)
                                        {
                                            if (Variables.scan_Mail && mainTableView.Rows[index].Cells["SentOn"].Value.ToString() == mainTableView.Rows[index + 1].Cells["SentOn"].Value.ToString() && mainTableView.Rows[index].Cells["From"].Value.ToString() == mainTableView.Rows[index + 1].Cells["From"].Value.ToString())
                                            {
                                                mainTableView.Rows[index].Cells["ContentDuplicate"].Value = true;
                                                mainTableView.Rows[index].Cells["DuplicateWith"].Value = index + 1;
                                                mainTableView.Rows[index + 1].Cells["ContentDuplicate"].Value = true;
                                                mainTableView.Rows[index + 1].Cells["DuplicateWith"].Value = index;
                                                duplicateExists = true;
                                            }

                                            if (Variables.scan_Calendar && mainTableView.Rows[index].Cells["StartDate"].Value.ToString() == mainTableView.Rows[index + 1].Cells["StartDate"].Value.ToString() && mainTableView.Rows[index].Cells["EndDate"].Value.ToString() == mainTableView.Rows[index + 1].Cells["EndDate"].Value.ToString()
                                                && mainTableView.Rows[index].Cells["Organizer"].Value.ToString() == mainTableView.Rows[index + 1].Cells["Organizer"].Value.ToString())
                                            {
                                                mainTableView.Rows[index].Cells["ContentDuplicate"].Value = true;
                                                mainTableView.Rows[index].Cells["DuplicateWith"].Value = index + 1;
                                                mainTableView.Rows[index + 1].Cells["ContentDuplicate"].Value = true;
                                                mainTableView.Rows[index + 1].Cells["DuplicateWith"].Value = index;
                                                duplicateExists = true;
                                            }

                                            if (Variables.scan_Task && mainTableView.Rows[index].Cells["StartDate"].Value.ToString() == mainTableView.Rows[index + 1].Cells["StartDate"].Value.ToString() && mainTableView.Rows[index].Cells["DueDate"].Value.ToString() == mainTableView.Rows[index + 1].Cells["DueDate"].Value.ToString()
                                                && mainTableView.Rows[index].Cells["Owner"].Value.ToString() == mainTableView.Rows[index + 1].Cells["Owner"].Value.ToString())
                                            {
                                                mainTableView.Rows[index].Cells["ContentDuplicate"].Value = true;
                                                mainTableView.Rows[index].Cells["DuplicateWith"].Value = index + 1;
                                                mainTableView.Rows[index + 1].Cells["ContentDuplicate"].Value = true;
                                                mainTableView.Rows[index + 1].Cells["DuplicateWith"].Value = index;
                                                duplicateExists = true;
                                            }
                                        }

                                        // Sender only. Notes have no sender column, so any
                                        // combination that needs the sender never marks notes.
                                        if (!Variables.fileSameDate && Variables.sameSender)
                                        {
                                            if (Variables.scan_Mail && mainTableView.Rows[index].Cells["From"].Value.ToString() == mainTableView.Rows[index + 1].Cells["From"].Value.ToString())
                                            {
                                                mainTableView.Rows[index].Cells["ContentDuplicate"].Value = true;
                                                mainTableView.Rows[index].Cells["DuplicateWith"].Value = index + 1;
                                                mainTableView.Rows[index + 1].Cells["ContentDuplicate"].Value = true;
                                                mainTableView.Rows[index + 1].Cells["DuplicateWith"].Value = index;
                                                duplicateExists = true;
                                            }
                                            if (Variables.scan_Calendar && mainTableView.Rows[index].Cells["Organizer"].Value.ToString() == mainTableView.Rows[index + 1].Cells["Organizer"].Value.ToString())
                                            {
                                                mainTableView.Rows[index].Cells["ContentDuplicate"].Value = true;
                                                mainTableView.Rows[index].Cells["DuplicateWith"].Value = index + 1;
                                                mainTableView.Rows[index + 1].Cells["ContentDuplicate"].Value = true;
                                                mainTableView.Rows[index + 1].Cells["DuplicateWith"].Value = index;
                                                duplicateExists = true;
                                            }
                                            if (Variables.scan_Task && mainTableView.Rows[index].Cells["Owner"].Value.ToString() == mainTableView.Rows[index + 1].Cells["Owner"].Value.ToString())
                                            {
                                                mainTableView.Rows[index].Cells["ContentDuplicate"].Value = true;
                                                mainTableView.Rows[index].Cells["DuplicateWith"].Value = index + 1;
                                                mainTableView.Rows[index + 1].Cells["ContentDuplicate"].Value = true;
                                                mainTableView.Rows[index + 1].Cells["DuplicateWith"].Value = index;
                                                duplicateExists = true;
                                            }
                                        }

                                        // Date only; this is the one branch of content mode that
                                        // can mark notes after a body match.
                                        if (Variables.fileSameDate && !Variables.sameSender)
                                        {
                                            if (Variables.scan_Mail && mainTableView.Rows[index].Cells["SentOn"].Value.ToString() == mainTableView.Rows[index + 1].Cells["SentOn"].Value.ToString())
                                            {
                                                mainTableView.Rows[index].Cells["ContentDuplicate"].Value = true;
                                                mainTableView.Rows[index].Cells["DuplicateWith"].Value = index + 1;
                                                mainTableView.Rows[index + 1].Cells["ContentDuplicate"].Value = true;
                                                mainTableView.Rows[index + 1].Cells["DuplicateWith"].Value = index;
                                                duplicateExists = true;
                                            }
                                            if (Variables.scan_Calendar && mainTableView.Rows[index].Cells["StartDate"].Value.ToString() == mainTableView.Rows[index + 1].Cells["StartDate"].Value.ToString() && mainTableView.Rows[index].Cells["EndDate"].Value.ToString() == mainTableView.Rows[index + 1].Cells["EndDate"].Value.ToString())
                                            {
                                                mainTableView.Rows[index].Cells["ContentDuplicate"].Value = true;
                                                mainTableView.Rows[index].Cells["DuplicateWith"].Value = index + 1;
                                                mainTableView.Rows[index + 1].Cells["ContentDuplicate"].Value = true;
                                                mainTableView.Rows[index + 1].Cells["DuplicateWith"].Value = index;
                                                duplicateExists = true;
                                            }
                                            if (Variables.scan_Task && mainTableView.Rows[index].Cells["StartDate"].Value.ToString() == mainTableView.Rows[index + 1].Cells["StartDate"].Value.ToString() && mainTableView.Rows[index].Cells["DueDate"].Value.ToString() == mainTableView.Rows[index + 1].Cells["DueDate"].Value.ToString())
                                            {
                                                mainTableView.Rows[index].Cells["ContentDuplicate"].Value = true;
                                                mainTableView.Rows[index].Cells["DuplicateWith"].Value = index + 1;
                                                mainTableView.Rows[index + 1].Cells["ContentDuplicate"].Value = true;
                                                mainTableView.Rows[index + 1].Cells["DuplicateWith"].Value = index;
                                                duplicateExists = true;
                                            }
                                            if (Variables.scan_Notes && mainTableView.Rows[index].Cells["LastModificationTime"].Value.ToString() == mainTableView.Rows[index + 1].Cells["LastModificationTime"].Value.ToString())
                                            {
                                                mainTableView.Rows[index].Cells["ContentDuplicate"].Value = true;
                                                mainTableView.Rows[index].Cells["DuplicateWith"].Value = index + 1;
                                                mainTableView.Rows[index + 1].Cells["ContentDuplicate"].Value = true;
                                                mainTableView.Rows[index + 1].Cells["DuplicateWith"].Value = index;
                                                duplicateExists = true;
                                            }
                                        }
                                    }

                                    // With neither date nor sender checks, a body match alone
                                    // makes the pair duplicates.
                                    if (!Variables.fileSameDate && !Variables.sameSender)
                                    {
                                        mainTableView.Rows[index].Cells["ContentDuplicate"].Value = true;
                                        mainTableView.Rows[index].Cells["DuplicateWith"].Value = index + 1;
                                        mainTableView.Rows[index + 1].Cells["ContentDuplicate"].Value = true;
                                        mainTableView.Rows[index + 1].Cells["DuplicateWith"].Value = index;
                                        duplicateExists = true;
                                    }
                                }
                            }

                            // Name mode, keyed on Subject. The three extra checks, size, date and
                            // sender, select exactly one else-if branch; each branch requires
                            // every selected field to be equal for the scanned kind, and notes
                            // appear only in branches without the sender check.
                            if (Variables.sameNameMode)
                            {
                                if (Variables.fileSameSize || Variables.fileSameDate || Variables.sameSender)
                                {
                                    if (Variables.fileSameSize && Variables.fileSameDate && Variables.sameSender)
                                    {
                                        if (Variables.scan_Mail && mainTableView.Rows[index].Cells["Size"].Value.ToString() == mainTableView.Rows[index + 1].Cells["Size"].Value.ToString() && mainTableView.Rows[index].Cells["SentOn"].Value.ToString() == mainTableView.Rows[index + 1].Cells["SentOn"].Value.ToString() && mainTableView.Rows[index].Cells["From"].Value.ToString() == mainTableView.Rows[index + 1].Cells["From"].Value.ToString())
                                        {
                                            mainTableView.Rows[index].Cells["ContentDuplicate"].Value = true;
                                            mainTableView.Rows[index].Cells["DuplicateWith"].Value = index + 1;
                                            mainTableView.Rows[index + 1].Cells["ContentDuplicate"].Value = true;
                                            mainTableView.Rows[index + 1].Cells["DuplicateWith"].Value = index;
                                            duplicateExists = true;
                                        }

                                        if (Variables.scan_Calendar && mainTableView.Rows[index].Cells["Size"].Value.ToString() == mainTableView.Rows[index + 1].Cells["Size"].Value.ToString() && mainTableView.Rows[index].Cells["StartDate"].Value.ToString() == mainTableView.Rows[index + 1].Cells["StartDate"].Value.ToString() && mainTableView.Rows[index].Cells["EndDate"].Value.ToString() == mainTableView.Rows[index + 1].Cells["EndDate"].Value.ToString()
                                            && mainTableView.Rows[index].Cells["Organizer"].Value.ToString() == mainTableView.Rows[index + 1].Cells["Organizer"].Value.ToString())
                                        {
                                            mainTableView.Rows[index].Cells["ContentDuplicate"].Value = true;
                                            mainTableView.Rows[index].Cells["DuplicateWith"].Value = index + 1;
                                            mainTableView.Rows[index + 1].Cells["ContentDuplicate"].Value = true;
                                            mainTableView.Rows[index + 1].Cells["DuplicateWith"].Value = index;
                                            duplicateExists = true;
                                        }

                                        if (Variables.scan_Task && mainTableView.Rows[index].Cells["Size"].Value.ToString() == mainTableView.Rows[index + 1].Cells["Size"].Value.ToString() && mainTableView.Rows[index].Cells["StartDate"].Value.ToString() == mainTableView.Rows[index + 1].Cells["StartDate"].Value.ToString() && mainTableView.Rows[index].Cells["DueDate"].Value.ToString() == mainTableView.Rows[index + 1].Cells["DueDate"].Value.ToString()
                                            && mainTableView.Rows[index].Cells["Owner"].Value.ToString() == mainTableView.Rows[index + 1].Cells["Owner"].Value.ToString())
                                        {
                                            mainTableView.Rows[index].Cells["ContentDuplicate"].Value = true;
                                            mainTableView.Rows[index].Cells["DuplicateWith"].Value = index + 1;
                                            mainTableView.Rows[index + 1].Cells["ContentDuplicate"].Value = true;
                                            mainTableView.Rows[index + 1].Cells["DuplicateWith"].Value = index;
                                            duplicateExists = true;
                                        }
                                    }
                                    else if (Variables.fileSameSize && Variables.fileSameDate && !Variables.sameSender)
                                    {
                                        if (Variables.scan_Mail && mainTableView.Rows[index].Cells["Size"].Value.ToString() == mainTableView.Rows[index + 1].Cells["Size"].Value.ToString() && mainTableView.Rows[index].Cells["SentOn"].Value.ToString() == mainTableView.Rows[index + 1].Cells["SentOn"].Value.ToString())
                                        {
                                            mainTableView.Rows[index].Cells["ContentDuplicate"].Value = true;
                                            mainTableView.Rows[index].Cells["DuplicateWith"].Value = index + 1;
                                            mainTableView.Rows[index + 1].Cells["ContentDuplicate"].Value = true;
                                            mainTableView.Rows[index + 1].Cells["DuplicateWith"].Value = index;
                                            duplicateExists = true;
                                        }

                                        if (Variables.scan_Calendar && mainTableView.Rows[index].Cells["Size"].Value.ToString() == mainTableView.Rows[index + 1].Cells["Size"].Value.ToString() && mainTableView.Rows[index].Cells["StartDate"].Value.ToString() == mainTableView.Rows[index + 1].Cells["StartDate"].Value.ToString() && mainTableView.Rows[index].Cells["EndDate"].Value.ToString() == mainTableView.Rows[index + 1].Cells["EndDate"].Value.ToString())
                                        {
                                            mainTableView.Rows[index].Cells["ContentDuplicate"].Value = true;
                                            mainTableView.Rows[index].Cells["DuplicateWith"].Value = index + 1;
                                            mainTableView.Rows[index + 1].Cells["ContentDuplicate"].Value = true;
                                            mainTableView.Rows[index + 1].Cells["DuplicateWith"].Value = index;
                                            duplicateExists = true;
                                        }

                                        if (Variables.scan_Task && mainTableView.Rows[index].Cells["Size"].Value.ToString() == mainTableView.Rows[index + 1].Cells["Size"].Value.ToString() && mainTableView.Rows[index].Cells["StartDate"].Value.ToString() == mainTableView.Rows[index + 1].Cells["StartDate"].Value.ToString() && mainTableView.Rows[index].Cells["DueDate"].Value.ToString() == mainTableView.Rows[index + 1].Cells["DueDate"].Value.ToString())
                                        {
                                            mainTableView.Rows[index].Cells["ContentDuplicate"].Value = true;
                                            mainTableView.Rows[index].Cells["DuplicateWith"].Value = index + 1;
                                            mainTableView.Rows[index + 1].Cells["ContentDuplicate"].Value = true;
                                            mainTableView.Rows[index + 1].Cells["DuplicateWith"].Value = index;
                                            duplicateExists = true;
                                        }

                                        if (Variables.scan_Notes && mainTableView.Rows[index].Cells["Size"].Value.ToString() == mainTableView.Rows[index + 1].Cells["Size"].Value.ToString() && mainTableView.Rows[index].Cells["LastModificationTime"].Value.ToString() == mainTableView.Rows[index + 1].Cells["LastModificationTime"].Value.ToString())
                                        {
                                            mainTableView.Rows[index].Cells["ContentDuplicate"].Value = true;
                                            mainTableView.Rows[index].Cells["DuplicateWith"].Value = index + 1;
                                            mainTableView.Rows[index + 1].Cells["ContentDuplicate"].Value = true;
                                            mainTableView.Rows[index + 1].Cells["DuplicateWith"].Value = index;
                                            duplicateExists = true;
                                        }
                                    }
                                    else if (Variables.fileSameSize && !Variables.fileSameDate && Variables.sameSender)
                                    {
                                        if (Variables.scan_Mail && mainTableView.Rows[index].Cells["Size"].Value.ToString() == mainTableView.Rows[index + 1].Cells["Size"].Value.ToString() && mainTableView.Rows[index].Cells["From"].Value.ToString() == mainTableView.Rows[index + 1].Cells["From"].Value.ToString())
                                        {
                                            mainTableView.Rows[index].Cells["ContentDuplicate"].Value = true;
                                            mainTableView.Rows[index].Cells["DuplicateWith"].Value = index + 1;
                                            mainTableView.Rows[index + 1].Cells["ContentDuplicate"].Value = true;
                                            mainTableView.Rows[index + 1].Cells["DuplicateWith"].Value = index;
                                            duplicateExists = true;
                                        }
                                        if (Variables.scan_Calendar && mainTableView.Rows[index].Cells["Size"].Value.ToString() == mainTableView.Rows[index + 1].Cells["Size"].Value.ToString() && mainTableView.Rows[index].Cells["Organizer"].Value.ToString() == mainTableView.Rows[index + 1].Cells["Organizer"].Value.ToString())
                                        {
                                            mainTableView.Rows[index].Cells["ContentDuplicate"].Value = true;
                                            mainTableView.Rows[index].Cells["DuplicateWith"].Value = index + 1;
                                            mainTableView.Rows[index + 1].Cells["ContentDuplicate"].Value = true;
                                            mainTableView.Rows[index + 1].Cells["DuplicateWith"].Value = index;
                                            duplicateExists = true;
                                        }

                                        if (Variables.scan_Task && mainTableView.Rows[index].Cells["Size"].Value.ToString() == mainTableView.Rows[index + 1].Cells["Size"].Value.ToString() && mainTableView.Rows[index].Cells["Owner"].Value.ToString() == mainTableView.Rows[index + 1].Cells["Owner"].Value.ToString())
                                        {
                                            mainTableView.Rows[index].Cells["ContentDuplicate"].Value = true;
                                            mainTableView.Rows[index].Cells["DuplicateWith"].Value = index + 1;
                                            mainTableView.Rows[index + 1].Cells["ContentDuplicate"].Value = true;
                                            mainTableView.Rows[index + 1].Cells["DuplicateWith"].Value = index;
                                            duplicateExists = true;
                                        }
                                    }
                                    else if (!Variables.fileSameSize && Variables.fileSameDate && Variables.sameSender)
                                    {
                                        if (Variables.scan_Mail && mainTableView.Rows[index].Cells["From"].Value.ToString() == mainTableView.Rows[index + 1].Cells["From"].Value.ToString() && mainTableView.Rows[index].Cells["SentOn"].Value.ToString() == mainTableView.Rows[index + 1].Cells["SentOn"].Value.ToString())
                                        {
                                            mainTableView.Rows[index].Cells["ContentDuplicate"].Value = true;
                                            mainTableView.Rows[index].Cells["DuplicateWith"].Value = index + 1;
                                            mainTableView.Rows[index + 1].Cells["ContentDuplicate"].Value = true;
                                            mainTableView.Rows[index + 1].Cells["DuplicateWith"].Value = index;
                                            duplicateExists = true;
                                        }

                                        if (Variables.scan_Calendar && mainTableView.Rows[index].Cells["Organizer"].Value.ToString() == mainTableView.Rows[index + 1].Cells["Organizer"].Value.ToString() && mainTableView.Rows[index].Cells["StartDate"].Value.ToString() == mainTableView.Rows[index + 1].Cells["StartDate"].Value.ToString() && mainTableView.Rows[index].Cells["EndDate"].Value.ToString() == mainTableView.Rows[index + 1].Cells["EndDate"].Value.ToString())
                                        {
                                            mainTableView.Rows[index].Cells["ContentDuplicate"].Value = true;
                                            mainTableView.Rows[index].Cells["DuplicateWith"].Value = index + 1;
                                            mainTableView.Rows[index + 1].Cells["ContentDuplicate"].Value = true;
                                            mainTableView.Rows[index + 1].Cells["DuplicateWith"].Value = index;
                                            duplicateExists = true;
                                        }

                                        if (Variables.scan_Task && mainTableView.Rows[index].Cells["Owner"].Value.ToString() == mainTableView.Rows[index + 1].Cells["Owner"].Value.ToString() && mainTableView.Rows[index].Cells["StartDate"].Value.ToString() == mainTableView.Rows[index + 1].Cells["StartDate"].Value.ToString() && mainTableView.Rows[index].Cells["DueDate"].Value.ToString() == mainTableView.Rows[index + 1].Cells["DueDate"].Value.ToString())
                                        {
                                            mainTableView.Rows[index].Cells["ContentDuplicate"].Value = true;
                                            mainTableView.Rows[index].Cells["DuplicateWith"].Value = index + 1;
                                            mainTableView.Rows[index + 1].Cells["ContentDuplicate"].Value = true;
                                            mainTableView.Rows[index + 1].Cells["DuplicateWith"].Value = index;
                                            duplicateExists = true;
                                        }
                                    }
                                    else if (!Variables.fileSameSize && !Variables.fileSameDate && Variables.sameSender)
                                    {
                                        if (Variables.scan_Mail && mainTableView.Rows[index].Cells["From"].Value.ToString() == mainTableView.Rows[index + 1].Cells["From"].Value.ToString())
                                        {
                                            mainTableView.Rows[index].Cells["ContentDuplicate"].Value = true;
                                            mainTableView.Rows[index].Cells["DuplicateWith"].Value = index + 1;
                                            mainTableView.Rows[index + 1].Cells["ContentDuplicate"].Value = true;
                                            mainTableView.Rows[index + 1].Cells["DuplicateWith"].Value = index;
                                            duplicateExists = true;
                                        }

                                        if (Variables.scan_Calendar && mainTableView.Rows[index].Cells["Organizer"].Value.ToString() == mainTableView.Rows[index + 1].Cells["Organizer"].Value.ToString())
                                        {
                                            mainTableView.Rows[index].Cells["ContentDuplicate"].Value = true;
                                            mainTableView.Rows[index].Cells["DuplicateWith"].Value = index + 1;
                                            mainTableView.Rows[index + 1].Cells["ContentDuplicate"].Value = true;
                                            mainTableView.Rows[index + 1].Cells["DuplicateWith"].Value = index;
                                            duplicateExists = true;
                                        }

                                        if (Variables.scan_Task && mainTableView.Rows[index].Cells["Owner"].Value.ToString() == mainTableView.Rows[index + 1].Cells["Owner"].Value.ToString())
                                        {
                                            mainTableView.Rows[index].Cells["ContentDuplicate"].Value = true;
                                            mainTableView.Rows[index].Cells["DuplicateWith"].Value = index + 1;
                                            mainTableView.Rows[index + 1].Cells["ContentDuplicate"].Value = true;
                                            mainTableView.Rows[index + 1].Cells["DuplicateWith"].Value = index;
                                            duplicateExists = true;
                                        }
                                    }
                                    else if (!Variables.fileSameSize && Variables.fileSameDate && !Variables.sameSender)
                                    {
                                        if (Variables.scan_Mail && mainTableView.Rows[index].Cells["SentOn"].Value.ToString() == mainTableView.Rows[index + 1].Cells["SentOn"].Value.ToString())
                                        {
                                            mainTableView.Rows[index].Cells["ContentDuplicate"].Value = true;
                                            mainTableView.Rows[index].Cells["DuplicateWith"].Value = index + 1;
                                            mainTableView.Rows[index + 1].Cells["ContentDuplicate"].Value = true;
                                            mainTableView.Rows[index + 1].Cells["DuplicateWith"].Value = index;
                                            duplicateExists = true;
                                        }
                                        if (Variables.scan_Calendar && mainTableView.Rows[index].Cells["StartDate"].Value.ToString() == mainTableView.Rows[index + 1].Cells["StartDate"].Value.ToString() && mainTableView.Rows[index].Cells["EndDate"].Value.ToString() == mainTableView.Rows[index + 1].Cells["EndDate"].Value.ToString())
                                        {
                                            mainTableView.Rows[index].Cells["ContentDuplicate"].Value = true;
                                            mainTableView.Rows[index].Cells["DuplicateWith"].Value = index + 1;
                                            mainTableView.Rows[index + 1].Cells["ContentDuplicate"].Value = true;
                                            mainTableView.Rows[index + 1].Cells["DuplicateWith"].Value = index;
                                            duplicateExists = true;
                                        }

                                        if (Variables.scan_Task && mainTableView.Rows[index].Cells["StartDate"].Value.ToString() == mainTableView.Rows[index + 1].Cells["StartDate"].Value.ToString() && mainTableView.Rows[index].Cells["DueDate"].Value.ToString() == mainTableView.Rows[index + 1].Cells["DueDate"].Value.ToString())
                                        {
                                            mainTableView.Rows[index].Cells["ContentDuplicate"].Value = true;
                                            mainTableView.Rows[index].Cells["DuplicateWith"].Value = index + 1;
                                            mainTableView.Rows[index + 1].Cells["ContentDuplicate"].Value = true;
                                            mainTableView.Rows[index + 1].Cells["DuplicateWith"].Value = index;
                                            duplicateExists = true;
                                        }

                                        if (Variables.scan_Notes && mainTableView.Rows[index].Cells["LastModificationTime"].Value.ToString() == mainTableView.Rows[index + 1].Cells["LastModificationTime"].Value.ToString())
                                        {
                                            mainTableView.Rows[index].Cells["ContentDuplicate"].Value = true;
                                            mainTableView.Rows[index].Cells["DuplicateWith"].Value = index + 1;
                                            mainTableView.Rows[index + 1].Cells["ContentDuplicate"].Value = true;
                                            mainTableView.Rows[index + 1].Cells["DuplicateWith"].Value = index;
                                            duplicateExists = true;
                                        }
                                    }
                                    else if (Variables.fileSameSize && !Variables.fileSameDate && !Variables.sameSender)
                                    {
                                        if (Variables.scan_Mail && mainTableView.Rows[index].Cells["Size"].Value.ToString() == mainTableView.Rows[index + 1].Cells["Size"].Value.ToString())
                                        {
                                            mainTableView.Rows[index].Cells["ContentDuplicate"].Value = true;
                                            mainTableView.Rows[index].Cells["DuplicateWith"].Value = index + 1;
                                            mainTableView.Rows[index + 1].Cells["ContentDuplicate"].Value = true;
                                            mainTableView.Rows[index + 1].Cells["DuplicateWith"].Value = index;
                                            duplicateExists = true;
                                        }
                                        if (Variables.scan_Calendar && mainTableView.Rows[index].Cells["Size"].Value.ToString() == mainTableView.Rows[index + 1].Cells["Size"].Value.ToString())
                                        {
                                            mainTableView.Rows[index].Cells["ContentDuplicate"].Value = true;
                                            mainTableView.Rows[index].Cells["DuplicateWith"].Value = index + 1;
                                            mainTableView.Rows[index + 1].Cells["ContentDuplicate"].Value = true;
                                            mainTableView.Rows[index + 1].Cells["DuplicateWith"].Value = index;
                                            duplicateExists = true;
                                        }

                                        if (Variables.scan_Task && mainTableView.Rows[index].Cells["Size"].Value.ToString() == mainTableView.Rows[index + 1].Cells["Size"].Value.ToString())
                                        {
                                            mainTableView.Rows[index].Cells["ContentDuplicate"].Value = true;
                                            mainTableView.Rows[index].Cells["DuplicateWith"].Value = index + 1;
                                            mainTableView.Rows[index + 1].Cells["ContentDuplicate"].Value = true;
                                            mainTableView.Rows[index + 1].Cells["DuplicateWith"].Value = index;
                                            duplicateExists = true;
                                        }

                                        if (Variables.scan_Notes && mainTableView.Rows[index].Cells["Size"].Value.ToString() == mainTableView.Rows[index + 1].Cells["Size"].Value.ToString())
                                        {
                                            mainTableView.Rows[index].Cells["ContentDuplicate"].Value = true;
                                            mainTableView.Rows[index].Cells["DuplicateWith"].Value = index + 1;
                                            mainTableView.Rows[index + 1].Cells["ContentDuplicate"].Value = true;
                                            mainTableView.Rows[index + 1].Cells["DuplicateWith"].Value = index;
                                            duplicateExists = true;
                                        }
                                    }
                                }

                                // With no extra checks, equal subjects alone make the pair
                                // duplicates.
                                if (!Variables.fileSameSize && !Variables.fileSameDate && !Variables.sameSender)
                                {
                                    mainTableView.Rows[index].Cells["ContentDuplicate"].Value = true;
                                    mainTableView.Rows[index].Cells["DuplicateWith"].Value = index + 1;
                                    mainTableView.Rows[index + 1].Cells["ContentDuplicate"].Value = true;
                                    mainTableView.Rows[index + 1].Cells["DuplicateWith"].Value = index;
                                    duplicateExists = true;
                                }
                            }
                        }
                        // Contacts need nothing beyond an equal key.
                        if (Variables.scan_Contacts)
                        {
                            mainTableView.Rows[index].Cells["ContentDuplicate"].Value = true;
                            mainTableView.Rows[index].Cells["DuplicateWith"].Value = index + 1;
                            mainTableView.Rows[index + 1].Cells["ContentDuplicate"].Value = true;
                            mainTableView.Rows[index + 1].Cells["DuplicateWith"].Value = index;
                            duplicateExists = true;
                        }
                        // Cancellation, pause and progress are handled only for rows whose key
                        // equals the next row's. Returning true on cancel keeps the caller from
                        // setting DuplicateGroupFound to -1.
                        if (worker.CancellationPending == true)
                        {
                            e.Cancel = true;
                            return true;
                        }
                        outlook_locker.WaitOne();
                        // Shows the matched key as the current action in the progress panel.
                        Variables.CurrentFile = mainTableView.Rows[index].Cells[sortingColumn].Value.ToString();
                        // Matching covers 50 to 75: index 40 with rows-2 = 160 gives 50 + (40 /
                        // 160 × 100) / 4 = 50 + 6 = 56.
                        int p_Report = 50 + (int)((((float)index / (rows - 2)) * 100) / 4);
                        if (p_Report > highestPercentageReached)
                        {
                            highestPercentageReached = p_Report;
                            Thread.Sleep(1);                                                 //Used To avoid this loop getting struck infinitely when the Nonlinear Algorithm is used in this loop
                            worker.ReportProgress(p_Report);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("" + ex);
            }
            return duplicateExists;
        }

        /// <summary>
        /// Walks dispDataGrid, bound to filetable in the matching sort order, and gives each run of
        /// linked pairs one GroupID counted from 0. A run starts at a row with DuplicateWith set
        /// and continues while the next row's DuplicateWith differs by exactly 1 from the previous
        /// one. Rows 3, 4, 5 matched pairwise hold 4, 5, 4: from highValue 4, row 4 gives 5 and row
        /// 5 gives 4, each 1 apart, so all three get group 0. Two separate pairs at rows 3–4 and
        /// 5–6 hold 4, 3, 6, 5; 3 to 6 breaks, giving two groups.
        /// </summary>
        public void FormulateDuplicateFileGroups(DataGridView dispDataGrid)
        {
            dispDataGrid.DataSource = Variables.filetable;
            int highValue = -1, duplicateGroup_Cnt = 0, index = 0;

            while (index < Variables.filetable.Rows.Count)
            {
                // An empty DuplicateWith means the row matched no neighbour and gets no group.
                if (dispDataGrid.Rows[index].Cells["DuplicateWith"].Value.ToString() != "")
                {
                    highValue = int.Parse(dispDataGrid.Rows[index].Cells["DuplicateWith"].Value.ToString());
                    int index1;

                    for (index1 = index + 1; index1 < Variables.filetable.Rows.Count && dispDataGrid.Rows[index1].Cells["DuplicateWith"].Value.ToString() != ""; index1++)
                    {
                        if (Math.Abs(highValue - int.Parse(dispDataGrid.Rows[index1].Cells["DuplicateWith"].Value.ToString())) != 1)
                            break;
                        // Writing through the bound grid stores GroupID in filetable, which
                        // DisplayDuplicateGroup then reads.
                        dispDataGrid.Rows[index1].Cells["GroupID"].Value = duplicateGroup_Cnt;
                        highValue = int.Parse(dispDataGrid.Rows[index1].Cells["DuplicateWith"].Value.ToString());
                    }
                    dispDataGrid.Rows[index].Cells["GroupID"].Value = duplicateGroup_Cnt;
                    // Continues at the first row after the run, so each row belongs to at most one
                    // group.
                    index = index1;
                    duplicateGroup_Cnt++;
                }
                else
                    index++;
            }
        }

        /// <summary>
        /// Builds the table the user sees. For each new GroupID it adds a header row holding only
        /// the group's name with Select false and the remaining fields null, then one row per
        /// member with its size as readable text. Headers are recognised later by their null
        /// GroupID. It also totals members and bytes, leaves the last group ID in
        /// DuplicateGroupFound, and stores the table in global_duplicates_table for saving.
        /// </summary>
        public DataTable DisplayDuplicateGroup(DataGridView dispDataGrid, BackgroundWorker worker, DoWorkEventArgs e)
        {
            // Totals restart at zero for each display pass and grow only with member rows.
            Variables.TotalFiles = 0;
            Variables.Total_Size = 0;
            // duplicateGroup now refers to filetable itself, not a copy, so both names reach the
            // same rows.
            Variables.duplicateGroup = Variables.filetable;
            dispDataGrid.DataSource = Variables.duplicateGroup;


            DataTable outTable = new DataTable();
            if (Variables.scan_Mail)
            {
                // The display table puts a bool Select first and keeps Size as text; the other
                // columns follow the scanned kind's layout, so the positional Rows.Add calls below
                // must keep this order.
                outTable.Columns.Add("Select", typeof(bool));
                outTable.Columns.Add("Subject", typeof(string));
                outTable.Columns.Add("From", typeof(string));
                outTable.Columns.Add("SentOn", typeof(DateTime));
                outTable.Columns.Add("Size", typeof(string));
                outTable.Columns.Add("GroupID", typeof(int));
                outTable.Columns.Add("EntryID", typeof(string));
                outTable.Columns.Add("StoreID", typeof(string));
                outTable.Columns.Add("Path", typeof(string));
                outTable.Columns.Add(" ", typeof(string));
                outTable.Clear();
            }
            if (Variables.scan_Calendar)
            {
                outTable.Columns.Add("Select", typeof(bool));
                outTable.Columns.Add("Subject", typeof(string));
                outTable.Columns.Add("Organizer", typeof(string));
                outTable.Columns.Add("StartDate", typeof(DateTime));
                outTable.Columns.Add("EndDate", typeof(DateTime));
                outTable.Columns.Add("Size", typeof(string));
                outTable.Columns.Add("GroupID", typeof(int));
                outTable.Columns.Add("EntryID", typeof(string));
                outTable.Columns.Add("StoreID", typeof(string));
                outTable.Columns.Add("Path", typeof(string));
                outTable.Columns.Add(" ", typeof(string));
                outTable.Clear();
            }
            if (Variables.scan_Task)
            {
                outTable.Columns.Add("Select", typeof(bool));
                outTable.Columns.Add("Subject", typeof(string));
                outTable.Columns.Add("Owner", typeof(string));
                outTable.Columns.Add("StartDate", typeof(DateTime));
                outTable.Columns.Add("DueDate", typeof(DateTime));
                outTable.Columns.Add("Size", typeof(string));
                outTable.Columns.Add("Status", typeof(string));
                outTable.Columns.Add("GroupID", typeof(int));
                outTable.Columns.Add("EntryID", typeof(string));
                outTable.Columns.Add("StoreID", typeof(string));
                outTable.Columns.Add("Path", typeof(string));
                outTable.Columns.Add(" ", typeof(string));
                outTable.Clear();
            }
            if (Variables.scan_Notes)
            {
                outTable.Columns.Add("Select", typeof(bool));
                outTable.Columns.Add("Subject", typeof(string));
                outTable.Columns.Add("CreationTime", typeof(DateTime));
                outTable.Columns.Add("Size", typeof(string));
                outTable.Columns.Add("LastModificationTime", typeof(DateTime));
                outTable.Columns.Add("GroupID", typeof(int));
                outTable.Columns.Add("EntryID", typeof(string));
                outTable.Columns.Add("StoreID", typeof(string));
                outTable.Columns.Add("Path", typeof(string));
                outTable.Columns.Add(" ", typeof(string));
                outTable.Clear();
            }

            if (Variables.scan_Contacts)
            {
                outTable.Columns.Add("Select", typeof(bool));
                outTable.Columns.Add("FullName", typeof(string));
                outTable.Columns.Add("E-Mail", typeof(string));
                outTable.Columns.Add("NickName", typeof(string));
                outTable.Columns.Add("Company", typeof(string));
                outTable.Columns.Add("Size", typeof(string));
                outTable.Columns.Add("Phone", typeof(string));
                outTable.Columns.Add("GroupID", typeof(int));
                outTable.Columns.Add("EntryID", typeof(string));
                outTable.Columns.Add("StoreID", typeof(string));
                outTable.Columns.Add("Path", typeof(string));
                outTable.Columns.Add(" ", typeof(string));

                outTable.Clear();
            }

            // -1 never equals a group ID, so the first grouped row always starts a header.
            int cur_groupID = -1;
            for (int rowIndex = 0; rowIndex < dispDataGrid.Rows.Count; rowIndex++)
            {
                if (dispDataGrid.Rows[rowIndex].Cells["GroupID"].Value.ToString() != "")
                {
                    if (cur_groupID != int.Parse(dispDataGrid.Rows[rowIndex].Cells["GroupID"].Value.ToString()))
                    {
                        if (!Variables.scan_Contacts)
                        {
                            // Header rows carry the subject of the group's first member; the six
                            // nulls and the columns not passed stay empty, which leaves GroupID
                            // null.
                            outTable.Rows.Add(false, dispDataGrid.Rows[rowIndex].Cells["Subject"].Value.ToString(), null, null, null, null, null, null);
                            cur_groupID = int.Parse(dispDataGrid.Rows[rowIndex].Cells["GroupID"].Value.ToString());
                        }

                        if (Variables.scan_Contacts)
                        {
                            // Contact headers show the full name in name and nickname modes and
                            // the e-mail in content mode.
                            if (Variables.sameNameMode || Variables.sameNickName)
                            {
                                outTable.Rows.Add(false, dispDataGrid.Rows[rowIndex].Cells["FullName"].Value.ToString(), null, null, null, null, null, null);
                                cur_groupID = int.Parse(dispDataGrid.Rows[rowIndex].Cells["GroupID"].Value.ToString());
                            }
                            if (Variables.sameContentMode)
                            {
                                outTable.Rows.Add(false, dispDataGrid.Rows[rowIndex].Cells["E-Mail"].Value.ToString(), null, null, null, null, null, null);
                                cur_groupID = int.Parse(dispDataGrid.Rows[rowIndex].Cells["GroupID"].Value.ToString());
                            }

                        }
                        // Updated at each new group, so timer1_Tick shows the number growing while
                        // this loop runs.
                        Variables.DuplicateGroupFound = "" + cur_groupID;
                    }
                    // Only grouped rows reach this point, so Total_Size sums member sizes only.
                    long size = long.Parse(dispDataGrid.Rows[rowIndex].Cells["Size"].Value.ToString());
                    Variables.Total_Size += size;

                    string converted = string.Empty;

                    // Size becomes text in binary units rounded to one decimal: 1536 bytes gives
                    // 1.5 KB, 3,145,728 gives 3 MB, and anything below 1024 stays in bytes as B.
                    if (size >= 1024 && size < (1024 * 1024))
                    {
                        string converted_tmp = "" + ((size / 1024.0));
                        converted = "" + Math.Round(double.Parse(converted_tmp), 1) + " KB";
                    }
                    else if (size >= (1024 * 1024) && size < (1024 * 1024 * 1024))
                    {
                        string converted_tmp = "" + ((size / (1048576.0)));
                        converted = "" + Math.Round(double.Parse(converted_tmp), 1) + " MB";

                    }
                    else if (size >= (1024 * 1024 * 1024) && size < (1024 * 1024 * 1024 * (long)1024))
                    {
                        string converted_tmp = "" + ((size / (1073741824.0)));
                        converted = "" + Math.Round(double.Parse(converted_tmp), 1) + " GB";
                    }
                    else if (size >= (1024 * 1024 * 1024 * (long)1024))
                    {
                        string converted_tmp = "" + ((size / (1099511627776.0)));
                        converted = "" + Math.Round(double.Parse(converted_tmp), 1) + " TB";
                    }
                    else if (size < (1024))
                    {
                        converted = "" + size + " B";
                    }

                    // Member rows repeat the source values with Select false and the formatted
                    // size in place of the number of bytes.
                    if (Variables.scan_Mail)
                    {
                        outTable.Rows.Add(false, dispDataGrid.Rows[rowIndex].Cells["Subject"].Value.ToString(), dispDataGrid.Rows[rowIndex].Cells["From"].Value.ToString(),
                            DateTime.Parse(dispDataGrid.Rows[rowIndex].Cells["SentOn"].Value.ToString()), converted, int.Parse(dispDataGrid.Rows[rowIndex].Cells["GroupID"].Value.ToString()),
                            dispDataGrid.Rows[rowIndex].Cells["EntryID"].Value.ToString(), dispDataGrid.Rows[rowIndex].Cells["StoreID"].Value.ToString(), dispDataGrid.Rows[rowIndex].Cells["Path"].Value.ToString());
                        Variables.TotalFiles++;
                    }

                    if (Variables.scan_Calendar)
                    {
                        outTable.Rows.Add(false, dispDataGrid.Rows[rowIndex].Cells["Subject"].Value.ToString(), dispDataGrid.Rows[rowIndex].Cells["Organizer"].Value.ToString(),
                            DateTime.Parse(dispDataGrid.Rows[rowIndex].Cells["StartDate"].Value.ToString()), DateTime.Parse(dispDataGrid.Rows[rowIndex].Cells["EndDate"].Value.ToString()),
                            converted, int.Parse(dispDataGrid.Rows[rowIndex].Cells["GroupID"].Value.ToString()), dispDataGrid.Rows[rowIndex].Cells["EntryID"].Value.ToString(),
                            dispDataGrid.Rows[rowIndex].Cells["StoreID"].Value.ToString(), dispDataGrid.Rows[rowIndex].Cells["Path"].Value.ToString());
                        Variables.TotalFiles++;
                    }

                    if (Variables.scan_Task)
                    {
                        outTable.Rows.Add(false, dispDataGrid.Rows[rowIndex].Cells["Subject"].Value.ToString(), dispDataGrid.Rows[rowIndex].Cells["Owner"].Value.ToString(),
                            DateTime.Parse(dispDataGrid.Rows[rowIndex].Cells["StartDate"].Value.ToString()), DateTime.Parse(dispDataGrid.Rows[rowIndex].Cells["DueDate"].Value.ToString()),
                            converted, dispDataGrid.Rows[rowIndex].Cells["Status"].Value.ToString(), int.Parse(dispDataGrid.Rows[rowIndex].Cells["GroupID"].Value.ToString()),
                            dispDataGrid.Rows[rowIndex].Cells["EntryID"].Value.ToString(), dispDataGrid.Rows[rowIndex].Cells["StoreID"].Value.ToString(), dispDataGrid.Rows[rowIndex].Cells["Path"].Value.ToString());
                        Variables.TotalFiles++;
                    }

                    if (Variables.scan_Notes)
                    {
                        outTable.Rows.Add(false, dispDataGrid.Rows[rowIndex].Cells["Subject"].Value.ToString(), DateTime.Parse(dispDataGrid.Rows[rowIndex].Cells["CreationTime"].Value.ToString()),
                            converted, DateTime.Parse(dispDataGrid.Rows[rowIndex].Cells["LastModificationTime"].Value.ToString()), int.Parse(dispDataGrid.Rows[rowIndex].Cells["GroupID"].Value.ToString()),
                            dispDataGrid.Rows[rowIndex].Cells["EntryID"].Value.ToString(), dispDataGrid.Rows[rowIndex].Cells["StoreID"].Value.ToString(), dispDataGrid.Rows[rowIndex].Cells["Path"].Value.ToString());
                        Variables.TotalFiles++;
                    }

                    if (Variables.scan_Contacts)
                    {
                        outTable.Rows.Add(false, dispDataGrid.Rows[rowIndex].Cells["FullName"].Value.ToString(), dispDataGrid.Rows[rowIndex].Cells["E-Mail"].Value.ToString(),
                            dispDataGrid.Rows[rowIndex].Cells["NickName"].Value.ToString(), dispDataGrid.Rows[rowIndex].Cells["Company"].Value.ToString(),
                            converted, dispDataGrid.Rows[rowIndex].Cells["Phone"].Value.ToString(),int.Parse(dispDataGrid.Rows[rowIndex].Cells["GroupID"].Value.ToString()),dispDataGrid.Rows[rowIndex].Cells["EntryID"].Value.ToString(), 
                            dispDataGrid.Rows[rowIndex].Cells["StoreID"].Value.ToString(), dispDataGrid.Rows[rowIndex].Cells["Path"].Value.ToString());
                        Variables.TotalFiles++;
                    }
                }
                // On cancellation the table built so far is returned, and the caller binds it as
                // it is.
                if (worker.CancellationPending == true)
                {
                    e.Cancel = true;
                    return outTable;
                }
                // Pause point for the grouping stage.
                outlook_locker.WaitOne();
                Variables.CurrentFile = dispDataGrid.Rows[rowIndex].Cells["Path"].Value.ToString();

                // Display covers 75 to 100: row 50 of 200 gives 75 + (50 / 200 × 100) / 4 = 75 + 6
                // = 81.
                int p_Report = 75 + (int)((((float)rowIndex / dispDataGrid.Rows.Count) * 100) / 4);
                if (p_Report > highestPercentageReached)
                {
                    highestPercentageReached = p_Report;
                    Thread.Sleep(1);                                                 //Used To avoid this loop getting struck infinitely when the Nonlinear Algorithm is used in this loop
                    worker.ReportProgress(p_Report);
                }
            }
            // OnCompleted reads this 100 as the final progress value.
            e.Result = 100;
            Variables.global_duplicates_table = outTable; // Used to store duplicate information for saving the search Result.
            return outTable;
        }

        /// <summary>
        /// Keeps group checks consistent for clicks in column 0. The grid is read-only, so the
        /// check box does not toggle by itself and the value is flipped here. A header (Select
        /// left-aligned) copies its new value to every member below it, up to the next header.
        /// Unticking a member unticks its header; ticking one ticks the header only when no other
        /// member of the group is unticked. A click in any other column selects the row.
        /// </summary>
        private void dispDataGrid_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            // Column 0 is Select because it is the first column of the bound table; DisplayIndex
            // does not change the Columns index. After an action the grid shows the results table,
            // whose column 0 is Path, and a click there toggles nothing.
            if (e.ColumnIndex == 0 && e.RowIndex >= 0 && dispDataGrid.Columns[0].Name == "Select")
            {
                int count = e.RowIndex;
                if (!bool.Parse(dispDataGrid.Rows[count].Cells[0].Value.ToString()))
                    dispDataGrid.Rows[count].Cells[0].Value = true;
                else
                    dispDataGrid.Rows[count].Cells[0].Value = false;

                // Walks down from the header and stops at the next left-aligned row, the next
                // group's header.
                if (dispDataGrid.Rows[count].Cells[0].Style.Alignment == DataGridViewContentAlignment.MiddleLeft)
                {
                    for (int x = count; x < dispDataGrid.Rows.Count; x++)
                    {
                        if (x + 1 < dispDataGrid.Rows.Count)
                        {
                            if (dispDataGrid.Rows[x + 1].Cells[0].Style.Alignment == DataGridViewContentAlignment.MiddleLeft)
                                break;
                            dispDataGrid.Rows[x + 1].Cells[0].Value = dispDataGrid.Rows[count].Cells[0].Value;
                        }
                    }
                }
                // Walks up from the member to the first row that is not centred, its header, and
                // unticks it.
                if (dispDataGrid.Rows[count].Cells[0].Style.Alignment == DataGridViewContentAlignment.MiddleCenter && !bool.Parse(dispDataGrid.Rows[count].Cells[0].Value.ToString()))
                {
                    for (int x = count; x > 0; x--)
                    {
                        if (x - 1 >= 0 && dispDataGrid.Rows[x - 1].Cells[0].Style.Alignment != DataGridViewContentAlignment.MiddleCenter)
                        {
                            dispDataGrid.Rows[x - 1].Cells[0].Value = false;
                            break;
                        }
                    }
                }
                int uncheckedMember = 0;
                int element = 0;
                // Scans up to the header, noting any unticked member on the way, then down to the
                // last member of the group. With header at row 4 and members 5 to 7, ticking 6
                // while 5 and 7 are ticked finds no unticked member, so row 4 is ticked.
                if (dispDataGrid.Rows[count].Cells[0].Style.Alignment == DataGridViewContentAlignment.MiddleCenter && bool.Parse(dispDataGrid.Rows[count].Cells[0].Value.ToString()))
                {
                    uncheckedMember = 0;
                    for (int x = count; x > 0; x--)
                    {
                        if (x - 1 >= 0)
                        {
                            if (dispDataGrid.Rows[x - 1].Cells[0].Style.Alignment != DataGridViewContentAlignment.MiddleCenter)
                            {
                                element = x - 1;
                                break;
                            }
                            else if (!bool.Parse(dispDataGrid.Rows[x - 1].Cells[0].Value.ToString()))
                                uncheckedMember = 1;
                        }
                    }

                    for (int x = count; x < dispDataGrid.Rows.Count; x++)
                    {
                        if (x + 1 < dispDataGrid.Rows.Count)
                        {
                            if (dispDataGrid.Rows[x + 1].Cells[0].Style.Alignment != DataGridViewContentAlignment.MiddleCenter)
                                break;
                            else if (!bool.Parse(dispDataGrid.Rows[x + 1].Cells[0].Value.ToString()))
                                uncheckedMember = 1;
                        }
                    }
                    if (uncheckedMember == 0)
                        dispDataGrid.Rows[element].Cells[0].Value = true;
                    else
                        dispDataGrid.Rows[element].Cells[0].Value = false;
                }
            }

            // A click outside Select only highlights the row.
            if (e.ColumnIndex != 0 && e.RowIndex >= 0)
            {
                dispDataGrid.Rows[e.RowIndex].Selected = true;
            }
            dispDataGrid.Refresh();
        }

        /// <summary>
        /// Wired to CellDoubleClick. Column 0 gets the same toggle logic as a single click; a
        /// double-click elsewhere on a member opens that item in Outlook without blocking the form.
        /// Each call opens its own Outlook session and drops the references at the end.
        /// </summary>
        private void dispDataGrid_CellContentDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            app = new Microsoft.Office.Interop.Outlook.Application();
            ns = app.GetNamespace("MAPI");
            ns.Logon(null, null, false, false);

            if (e.ColumnIndex == 0 && e.RowIndex >= 0 && dispDataGrid.Columns[0].Name == "Select")
            {
                int count = e.RowIndex;
                if (!bool.Parse(dispDataGrid.Rows[count].Cells[0].Value.ToString()))
                    dispDataGrid.Rows[count].Cells[0].Value = true;
                else
                    dispDataGrid.Rows[count].Cells[0].Value = false;

                if (dispDataGrid.Rows[count].Cells[0].Style.Alignment == DataGridViewContentAlignment.MiddleLeft)
                {
                    for (int x = count; x < dispDataGrid.Rows.Count; x++)
                    {
                        if (x + 1 < dispDataGrid.Rows.Count)
                        {
                            if (dispDataGrid.Rows[x + 1].Cells[0].Style.Alignment == DataGridViewContentAlignment.MiddleLeft)
                                break;
                            dispDataGrid.Rows[x + 1].Cells[0].Value = dispDataGrid.Rows[count].Cells[0].Value;
                        }
                    }
                }
                if (dispDataGrid.Rows[count].Cells[0].Style.Alignment == DataGridViewContentAlignment.MiddleCenter && !bool.Parse(dispDataGrid.Rows[count].Cells[0].Value.ToString()))
                {
                    for (int x = count; x > 0; x--)
                    {
                        if (x - 1 >= 0 && dispDataGrid.Rows[x - 1].Cells[0].Style.Alignment != DataGridViewContentAlignment.MiddleCenter)
                        {
                            dispDataGrid.Rows[x - 1].Cells[0].Value = false;
                            break;
                        }
                    }
                }
                int uncheckedMember = 0;
                int element = 0;
                if (dispDataGrid.Rows[count].Cells[0].Style.Alignment == DataGridViewContentAlignment.MiddleCenter && bool.Parse(dispDataGrid.Rows[count].Cells[0].Value.ToString()))
                {
                    uncheckedMember = 0;
                    for (int x = count; x > 0; x--)
                    {
                        if (x - 1 >= 0)
                        {
                            if (dispDataGrid.Rows[x - 1].Cells[0].Style.Alignment != DataGridViewContentAlignment.MiddleCenter)
                            {
                                element = x - 1;
                                break;
                            }
                            else if (!bool.Parse(dispDataGrid.Rows[x - 1].Cells[0].Value.ToString()))
                                uncheckedMember = 1;
                        }
                    }

                    for (int x = count; x < dispDataGrid.Rows.Count; x++)
                    {
                        if (x + 1 < dispDataGrid.Rows.Count)
                        {
                            if (dispDataGrid.Rows[x + 1].Cells[0].Style.Alignment != DataGridViewContentAlignment.MiddleCenter)
                                break;
                            else if (!bool.Parse(dispDataGrid.Rows[x + 1].Cells[0].Value.ToString()))
                                uncheckedMember = 1;
                        }
                    }
                    if (uncheckedMember == 0)
                        dispDataGrid.Rows[element].Cells[0].Value = true;
                    else
                        dispDataGrid.Rows[element].Cells[0].Value = false;
                }
            }

            if (e.ColumnIndex != 0 && e.RowIndex >= 0 && dispDataGrid.Rows[e.RowIndex].Cells[0].Style.Alignment == DataGridViewContentAlignment.MiddleCenter)
            {
                // The hidden EntryID and StoreID columns locate the item in its store. Only member
                // rows (Select aligned MiddleCenter) have them; a group header opens nothing.
                string itemEntryID = dispDataGrid.Rows[e.RowIndex].Cells["EntryID"].Value.ToString();
                string storeID = dispDataGrid.Rows[e.RowIndex].Cells["StoreID"].Value.ToString();

                // Only the block of the scanned kind runs; GetItemFromID finds the item by its
                // entry ID inside the given store.
                if (Variables.scan_Mail)
                {
                    item = (Microsoft.Office.Interop.Outlook.MailItem)ns.GetItemFromID(itemEntryID, storeID);
                    item.Display(false);
                }

                if (Variables.scan_Calendar)
                {
                    appointItem = (Microsoft.Office.Interop.Outlook.AppointmentItem)ns.GetItemFromID(itemEntryID, storeID);
                    appointItem.Display(false);
                }

                if (Variables.scan_Task)
                {
                    taskItem = (Microsoft.Office.Interop.Outlook.TaskItem)ns.GetItemFromID(itemEntryID, storeID);
                    taskItem.Display(false);
                }

                if (Variables.scan_Notes)
                {
                    noteItem = (Microsoft.Office.Interop.Outlook.NoteItem)ns.GetItemFromID(itemEntryID, storeID);
                    noteItem.Display(false);
                }
                if (Variables.scan_Contacts)
                {
                    contactItem = (Microsoft.Office.Interop.Outlook.ContactItem)ns.GetItemFromID(itemEntryID, storeID);
                    contactItem.Display(false);
                }
            }
            // The form keeps no Outlook references after the item is shown.
            dispDataGrid.Refresh();
            app = null;
            ns = null;
        }

        /// <summary>
        /// Requests cancellation of the scan worker; OnCompleted then shows the partial result.
        /// </summary>
        private void stopBtn_Click(object sender, EventArgs e)
        {
            if (worker.WorkerSupportsCancellation == true)
            {
                worker.CancelAsync();
            }
        }

        /// <summary>
        /// Loads both items through ns by entry and store ID and compares their bodies ignoring
        /// case under the current culture; mail uses HTMLBody, calendar, tasks and notes use Body.
        /// Returns true at the first kind whose bodies match. Contacts have no branch and get
        /// false, but contact matching never calls this method.
        /// </summary>
        public bool CompareOutlookItem(string itemEntryID1, string itemStoreID1, string itemEntryID2, string itemStoreID2)
        {
            if (Variables.scan_Mail)
            {
                Microsoft.Office.Interop.Outlook.MailItem item1;
                Microsoft.Office.Interop.Outlook.MailItem item2;
                item1 = (Microsoft.Office.Interop.Outlook.MailItem)ns.GetItemFromID(itemEntryID1, itemStoreID1);
                item2 = (Microsoft.Office.Interop.Outlook.MailItem)ns.GetItemFromID(itemEntryID2, itemStoreID2);
                string item1_tmp = item1.HTMLBody;
                string item2_tmp = item2.HTMLBody;
                int res = string.Compare(item1_tmp, item2_tmp, true, CultureInfo.CurrentCulture);
                if (res == 0)
                {
                    item1 = null;
                    item2 = null;
                    outLookFolder = null;
                    return true;
                }
                else
                {
                    item1 = null;
                    item2 = null;
                    outLookFolder = null;
                }
            }
            if (Variables.scan_Calendar)
            {
                Microsoft.Office.Interop.Outlook.AppointmentItem item1;
                Microsoft.Office.Interop.Outlook.AppointmentItem item2;
                item1 = (Microsoft.Office.Interop.Outlook.AppointmentItem)ns.GetItemFromID(itemEntryID1, itemStoreID1);
                item2 = (Microsoft.Office.Interop.Outlook.AppointmentItem)ns.GetItemFromID(itemEntryID2, itemStoreID2);
                string item1_tmp = item1.Body;
                string item2_tmp = item2.Body;
                int res = string.Compare(item1_tmp, item2_tmp, true, CultureInfo.CurrentCulture);
                if (res == 0)
                {
                    item1 = null;
                    item2 = null;
                    return true;
                }
                else
                {
                    item1 = null;
                    item2 = null;
                }
            }
            if (Variables.scan_Task)
            {
                Microsoft.Office.Interop.Outlook.TaskItem item1;
                Microsoft.Office.Interop.Outlook.TaskItem item2;
                item1 = (Microsoft.Office.Interop.Outlook.TaskItem)ns.GetItemFromID(itemEntryID1, itemStoreID1);
                item2 = (Microsoft.Office.Interop.Outlook.TaskItem)ns.GetItemFromID(itemEntryID2, itemStoreID2);
                string item1_tmp = item1.Body;
                string item2_tmp = item2.Body;
                int res = string.Compare(item1_tmp, item2_tmp, true, CultureInfo.CurrentCulture);
                if (res == 0)
                {
                    item1 = null;
                    item2 = null;
                    return true;
                }
                else
                {
                    item1 = null;
                    item2 = null;
                }
            }
            if (Variables.scan_Notes)
            {
                Microsoft.Office.Interop.Outlook.NoteItem item1;
                Microsoft.Office.Interop.Outlook.NoteItem item2;
                item1 = (Microsoft.Office.Interop.Outlook.NoteItem)ns.GetItemFromID(itemEntryID1, itemStoreID1);
                item2 = (Microsoft.Office.Interop.Outlook.NoteItem)ns.GetItemFromID(itemEntryID2, itemStoreID2);
                string item1_tmp = item1.Body;
                string item2_tmp = item2.Body;
                int res = string.Compare(item1_tmp, item2_tmp, true, CultureInfo.CurrentCulture);
                if (res == 0)
                {
                    item1 = null;
                    item2 = null;
                    return true;
                }
                else
                {
                    item1 = null;
                    item2 = null;
                }
            }
            return false;
        }

        /// <summary>
        /// The finalizer only drops the Outlook references held in fields.
        /// </summary>
        ~OutlookDisplayForm()
        {
            app = null;
            ns = null;
        }

        /// <summary>
        /// The prefix box is shown only while the prefix action is chosen; the other two radio
        /// buttons hide it.
        /// </summary>
        private void addPrefixRadioBtn_Click(object sender, EventArgs e)
        {
            PrefixTxtBox.Visible = true;
        }

        private void directDeleteRadioBtn_Click(object sender, EventArgs e)
        {
            PrefixTxtBox.Visible = false;
        }

        private void moveToPstRadioBtn_Click(object sender, EventArgs e)
        {
            PrefixTxtBox.Visible = false;
        }

        /// <summary>
        /// Adds a helper grid to FormPanel, sized 24 pixels narrower and 226 shorter than the
        /// panel, and creates the results table with Path, Status and Action columns.
        /// deleteBtn_Click fills that table, binds it to dispDataGrid and hides the helper grid.
        /// </summary>
        public void CreateGrid_Table()
        {
            tmpData = new DataGridView();
            ((System.ComponentModel.ISupportInitialize)(tmpData)).BeginInit();
            tmpData.AllowUserToAddRows = false;
            tmpData.AllowUserToOrderColumns = true;
            tmpData.AllowUserToDeleteRows = false;
            tmpData.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            tmpData.Location = new System.Drawing.Point(12, 26);
            tmpData.Name = "tmpData";
            tmpData.RowHeadersVisible = false;
            tmpData.Size = new System.Drawing.Size(FormPanel.Width - 24,
                                                                        FormPanel.Height - 226);
            tmpData.BorderStyle = BorderStyle.Fixed3D;
            tmpData.BackgroundColor = Variables.CommonColor;
            tmpData.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;


            FormPanel.SuspendLayout();
            FormPanel.Controls.Add(tmpData);
            ((System.ComponentModel.ISupportInitialize)(tmpData)).EndInit();
            FormPanel.ResumeLayout(false);
            table = new DataTable();
            table.Columns.Add("Path", typeof(string));
            table.Columns.Add("Status", typeof(string));
            table.Columns.Add("Action", typeof(string));
        }

        /// <summary>
        /// Applies the chosen action to every ticked member row: add the prefix, delete, or move
        /// into a new PST file. Each item is fetched by its hidden entry and store IDs, and each
        /// outcome becomes a row of path, status and message in the results table. The grid is then
        /// rebound to that table in place of the duplicate list, with green for success and red for
        /// failure.
        /// </summary>
        private void deleteBtn_Click(object sender, EventArgs e)
        {
            // These locals hide the fields of the same names, so calendar, task, note and contact
            // items stay local here; mail uses the item field.
            string MyPSTName = null;
            Microsoft.Office.Interop.Outlook.MAPIFolder OutlookFolder = null;
            Microsoft.Office.Interop.Outlook.MAPIFolder OutlookSubFolder = null;
            Microsoft.Office.Interop.Outlook.AppointmentItem appointItem = null;
            Microsoft.Office.Interop.Outlook.TaskItem taskItem = null;
            Microsoft.Office.Interop.Outlook.NoteItem noteItem = null;
            Microsoft.Office.Interop.Outlook.ContactItem contactItem = null;

            app = new Microsoft.Office.Interop.Outlook.Application();
            ns = app.GetNamespace("MAPI");
            ns.Logon(null, null, false, false);

            CreateGrid_Table();
            try
            {
                if (moveToPstRadioBtn.Checked)
                {
                    // The user picks a name for a PST file; the dialog asks before overwriting and
                    // adds the .pst extension when it is missing.
                    OutlookSaveFileDialog.Filter = "Personal Folder Files (*.pst)|*.pst";
                    OutlookSaveFileDialog.CheckPathExists = true;
                    OutlookSaveFileDialog.ValidateNames = true;
                    OutlookSaveFileDialog.SupportMultiDottedExtensions = false;
                    OutlookSaveFileDialog.OverwritePrompt = true;
                    OutlookSaveFileDialog.DefaultExt = "*.pst";
                    OutlookSaveFileDialog.AddExtension = true;
                    if (OutlookSaveFileDialog.ShowDialog() == DialogResult.OK)
                    {
                        MyPSTName = OutlookSaveFileDialog.FileName;
                    }
                    else
                    {
                        // Cancelling the dialog returns before any item changes.
                        app = null;
                        ns = null;
                        return;
                    }
                    // AddStore opens or creates the PST and attaches it to the session; the last
                    // top-level folder of the session is then taken as its root.
                    ns.AddStore(MyPSTName);

                    OutlookFolder = ns.Session.Folders.GetLast();
                    if (Variables.scan_Mail)
                    {
                        // A subfolder for the scanned kind is created in the new store and becomes
                        // the target of each Move.
                        OutlookFolder.Folders.Add("Duplicates", Microsoft.Office.Interop.Outlook.OlDefaultFolders.olFolderInbox);
                        OutlookSubFolder = OutlookFolder.Folders["Duplicates"];
                    }
                    if (Variables.scan_Calendar)
                    {
                        OutlookFolder.Folders.Add("Calendar", Microsoft.Office.Interop.Outlook.OlDefaultFolders.olFolderCalendar);
                        OutlookSubFolder = OutlookFolder.Folders["Calendar"];
                    }
                    if (Variables.scan_Task)
                    {
                        OutlookFolder.Folders.Add("Tasks", Microsoft.Office.Interop.Outlook.OlDefaultFolders.olFolderTasks);
                        OutlookSubFolder = OutlookFolder.Folders["Tasks"];
                    }
                    if (Variables.scan_Notes)
                    {
                        OutlookFolder.Folders.Add("Notes", Microsoft.Office.Interop.Outlook.OlDefaultFolders.olFolderNotes);
                        OutlookSubFolder = OutlookFolder.Folders["Notes"];
                    }
                    if (Variables.scan_Contacts)
                    {
                        OutlookFolder.Folders.Add("Contacts", Microsoft.Office.Interop.Outlook.OlDefaultFolders.olFolderContacts);
                        OutlookSubFolder = OutlookFolder.Folders["Contacts"];
                    }
                }
                int softDeleteCount = 0;
                for (int rowIndex = 0; rowIndex < dispDataGrid.Rows.Count; rowIndex++)
                {
                    // Header rows have a blank GroupID and are skipped; only ticked members are
                    // processed.
                    if (dispDataGrid.Rows[rowIndex].Cells["GroupID"].Value.ToString() != "" && bool.Parse(dispDataGrid.Rows[rowIndex].Cells["Select"].Value.ToString()))
                    {
                        softDeleteCount++;
                        // With a trial license at most 20 ticked items are processed; the 21st
                        // ends the loop with a message.
                        if (((Variables.EnabledLicense).Equals(Variables.ApplicationVersion.TRIAL)) && softDeleteCount > 20)
                        {
                            MessageBox.Show("Trial Version can delete only 20 files !\r\nFirst 20 selected files processed .", "DuplicateFinder", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            break;
                        }

                        string itemEntryID = dispDataGrid.Rows[rowIndex].Cells["EntryID"].Value.ToString();
                        string storeID = dispDataGrid.Rows[rowIndex].Cells["StoreID"].Value.ToString();
                        // cur_file holds the subject or full name for the result path; it stays
                        // null if the lookup fails before it is set.
                        string cur_file = null;
                        try
                        {
                            if (Variables.scan_Mail)
                            {
                                item = (Microsoft.Office.Interop.Outlook.MailItem)ns.GetItemFromID(itemEntryID, storeID);
                                cur_file = item.Subject;
                            }
                            if (Variables.scan_Calendar)
                            {
                                appointItem = (Microsoft.Office.Interop.Outlook.AppointmentItem)ns.GetItemFromID(itemEntryID, storeID);
                                cur_file = appointItem.Subject;
                            }
                            if (Variables.scan_Task)
                            {
                                taskItem = (Microsoft.Office.Interop.Outlook.TaskItem)ns.GetItemFromID(itemEntryID, storeID);
                                cur_file = taskItem.Subject;
                            }
                            if (Variables.scan_Notes)
                            {
                                noteItem = (Microsoft.Office.Interop.Outlook.NoteItem)ns.GetItemFromID(itemEntryID, storeID);
                                cur_file = noteItem.Subject;
                            }

                            if (Variables.scan_Contacts)
                            {
                                contactItem = (Microsoft.Office.Interop.Outlook.ContactItem)ns.GetItemFromID(itemEntryID, storeID);
                                cur_file = contactItem.FullName;
                            }
                        }
                        catch (Exception exp)
                        {
                            table.Rows.Add(dispDataGrid.Rows[rowIndex].Cells["Path"].Value.ToString()+"\\"+cur_file, "Failed", exp.Message);
                            continue;
                        }
                        
                        if (addPrefixRadioBtn.Checked)
                        {
                            if (Variables.scan_Mail)
                            {
                                item.Subject = PrefixTxtBox.Text + item.Subject;
                                item.Save();
                            }
                            if (Variables.scan_Calendar)
                            {
                                appointItem.Subject = PrefixTxtBox.Text + appointItem.Subject;
                                appointItem.Save();
                            }
                            if (Variables.scan_Task)
                            {
                                taskItem.Subject = PrefixTxtBox.Text + taskItem.Subject;
                                taskItem.Save();
                            }
                            if (Variables.scan_Notes)
                            {
                                // Notes get the prefix as a new first line of the body, because a
                                // note's subject is read-only in Outlook and comes from its body.
                                noteItem.Body = PrefixTxtBox.Text + "\r\n" + noteItem.Body;
                                noteItem.Save();
                            }
                            if (Variables.scan_Contacts)
                            {
                                contactItem.FullName = PrefixTxtBox.Text+contactItem.FullName;
                                contactItem.Save();
                            }
                            // The Action text is "Prefix " plus the prefix text plus "added", with
                            // no space before "added" unless the prefix ends in one, as the
                            // default does.
                            table.Rows.Add(dispDataGrid.Rows[rowIndex].Cells["Path"].Value.ToString() + "\\" + cur_file, "Succeeded", "Prefix " + PrefixTxtBox.Text + "added");
                        }
                        
                        if (directDeleteRadioBtn.Checked)
                        {
                            if (Variables.scan_Mail)
                                item.Delete();
                            if (Variables.scan_Calendar)
                                appointItem.Delete();
                            if (Variables.scan_Task)
                                taskItem.Delete();
                            if (Variables.scan_Notes)
                                noteItem.Delete();
                            if (Variables.scan_Contacts)
                                contactItem.Delete();
                            table.Rows.Add(dispDataGrid.Rows[rowIndex].Cells["Path"].Value.ToString() + "\\" + cur_file, "Succeeded", "Direct Deletion");
                        }
                       
                        // Move failures are caught per item, so one item that cannot move does not
                        // stop the rest.
                        if (moveToPstRadioBtn.Checked)
                        {
                            try
                            {
                                if (Variables.scan_Mail)
                                    item.Move(OutlookSubFolder);
                                if (Variables.scan_Calendar)
                                    appointItem.Move(OutlookSubFolder);
                                if (Variables.scan_Task)
                                    taskItem.Move(OutlookSubFolder);
                                if (Variables.scan_Notes)
                                {
                                    noteItem.Move(OutlookSubFolder);
                                    noteItem.Delete();
                                }
                                if (Variables.scan_Contacts)
                                    contactItem.Move(OutlookSubFolder);
                                table.Rows.Add(dispDataGrid.Rows[rowIndex].Cells["Path"].Value.ToString() + "\\" + cur_file, "Succeeded", "Moved to " + MyPSTName);
                            }
                            catch (Exception exp)
                            {
                                table.Rows.Add(dispDataGrid.Rows[rowIndex].Cells["Path"].Value.ToString() + "\\" + cur_file, "Failed", exp.Message);
                            }
                        }
                    }
                }
                // RemoveStore detaches the PST from the profile after the moves; the file stays on
                // disk.
                if (moveToPstRadioBtn.Checked)
                {
                    ns.RemoveStore(OutlookFolder);
                }
                item = null;
                appointItem = null;
                taskItem = null;
                noteItem = null;
                contactItem = null;
                // Logs off and releases both COM objects before the method clears the references.
                if (ns != null && app != null)
                {
                    ns.Logoff();
                    if (Marshal.IsComObject(ns)) Marshal.ReleaseComObject(ns);
                    if (Marshal.IsComObject(app)) Marshal.ReleaseComObject(app);
                }
                dispDataGrid.Visible = true;
                // Clearing DataSource first drops the duplicate-list columns before the results
                // table is bound.
                dispDataGrid.DataSource = null;
                dispDataGrid.DataSource = table;
                tmpData.Visible = false;

                // Every results row has Status Succeeded or Failed, so each row gets one colour.
                foreach (DataGridViewRow row in dispDataGrid.Rows)
                {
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

                dispDataGrid.AutoResizeColumns();
                // Path fills the spare width and cannot be edited.
                dispDataGrid.Columns["Path"].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
                dispDataGrid.Columns["Path"].ReadOnly = true;
            }
            catch (Exception exp)
            {
                if (moveToPstRadioBtn.Checked)
                {
                    ns.RemoveStore(OutlookFolder);
                    ns.Logoff();
                    if (Marshal.IsComObject(ns)) Marshal.ReleaseComObject(ns);
                    if (Marshal.IsComObject(app)) Marshal.ReleaseComObject(app);
                    try
                    {
                        File.Delete(MyPSTName);
                    }
                    catch (Exception exp1)
                    {
                        MessageBox.Show("Error occured : File is being used by another process !\r\n" + exp1 + "\r\n" + exp, "Erro Info !", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        deleteBtn.PerformClick();
                    }
                }
                else
                {
                    MessageBox.Show("Error occured : " + exp.Message, "Error Info !", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    if (ns != null && Marshal.IsComObject(ns))
                        Marshal.ReleaseComObject(ns);

                    if (app != null && Marshal.IsComObject(app))
                        Marshal.ReleaseComObject(app);
                }
            }
            // The form keeps no Outlook references after the action.
            app = null;
            ns = null;
        }

        /// <summary>
        /// Saving is done by the main form.
        /// </summary>
        private void saveBtn_Click(object sender, EventArgs e)
        {
            MainForm main = (MainForm)Variables.main_Form;
            main.SaveSearchResult();
        }

        /// <summary>
        /// Sets the shared flag and then triggers the main form's Outlook action.
        /// </summary>
        private void GoBackBtn_Click(object sender, EventArgs e)
        {
            MainForm m = (MainForm)Variables.main_Form;
            Variables.Go_Back_Clicked = true;
            m.performClick("Outlook");
        }

        /// <summary>
        /// The button text is the state: PAUSE means running. Reset makes every
        /// outlook_locker.WaitOne in both workers block until Set; the timer stops, so the live
        /// labels stop updating while paused.
        /// </summary>
        private void PauseBtn_Click(object sender, EventArgs e)
        {
            if (PauseBtn.Text.Equals("PAUSE"))
            {
                PauseBtn.Text = "RESUME";
                outlook_locker.Reset();
                timer1.Enabled = false;
                PauseBtn.Image = ImageResource.Play_icon;
            }
            else if (PauseBtn.Text.Equals("RESUME"))
            {
                PauseBtn.Text = "PAUSE";
                outlook_locker.Set();
                timer1.Enabled = true;
                PauseBtn.Image = ImageResource.Pause_icon;
            }
        }

        /// <summary>
        /// Copies values the worker writes into Variables onto the progress labels; it runs on the
        /// UI thread, so the worker never touches these labels itself.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            ElapsedTimeValueLbl.Text = StopWatch.GetElapsedTimeString();
            textBox1.Text = Variables.CurrentFile;
            duplicateGroupsValueLbl.Text = Variables.DuplicateGroupFound;
            totFilesValueLbl.Text = "" + Variables.TotalFiles;
            RemainingTimeValueLbl.Text = StopWatch.GetRemainingTime("OutlookDisplayForm");
        }

        private void selectAllChkBox_CheckedChanged(object sender, EventArgs e)
        {
            // The results table of an action has no Select column to set.
            if (!dispDataGrid.Columns.Contains("Select"))
                return;
            if (selectAllChkBox.Checked == true)
                SelectAllDuplicates(dispDataGrid, true);
            else if (selectAllChkBox.Checked == false)
                SelectAllDuplicates(dispDataGrid, false);
        }

        /// <summary>
        /// For true, ticks members so that in each group only the newest stays unticked: newest by
        /// SentOn, EndDate, DueDate or LastModificationTime, and for contacts the FullName last in
        /// sort order. Values are collected per GroupID while walking down; when a new GroupID
        /// starts, or the walk passes the last row, they are sorted and de-duplicated, all rows of
        /// the group are ticked, and the topmost row holding the largest value is unticked. For
        /// false every Select cell is cleared, headers included.
        /// </summary>
        public void SelectAllDuplicates(DataGridView dataGridView, bool select_Flag)
        {
            if (select_Flag == true)
            {
                string sortColumn = string.Empty;
                if (Variables.scan_Mail)
                    sortColumn = "SentOn";
                else if (Variables.scan_Calendar)
                    sortColumn = "EndDate";
                else if (Variables.scan_Task)
                    sortColumn = "DueDate";
                else if (Variables.scan_Notes)
                    sortColumn = "LastModificationTime";
                else if (Variables.scan_Contacts)
                    sortColumn = "FullName";

                if (sortColumn == "FullName")
                {
                    int prev_grpID = -1;
                    List<string> rows_byGrpID_List = new List<string>();
                    // The loop runs one past the last row so the final group is handled when index
                    // equals the row count.
                    for (int index = 0; index <= dataGridView.Rows.Count; index++)
                    {
                        if (index.Equals(dispDataGrid.RowCount))
                        {
                            if (rows_byGrpID_List.Count > 0)
                            {
                                rows_byGrpID_List.Sort();

                                List<String> unique_rows_byGrpID_List = new List<string>();
                                foreach (string element in rows_byGrpID_List)
                                {
                                    if (!unique_rows_byGrpID_List.Contains(element))
                                    {
                                        unique_rows_byGrpID_List.Add(element);
                                    }
                                }

                                if (unique_rows_byGrpID_List.Count == 1)
                                {
                                    int allrowsOfGrpID = 0;
                                    int newIndex = -1;
                                    // At the end, the last group's members are the count rows just
                                    // above index, so j runs from index-1 down to index-count.
                                    for (int j = index - 1; j > index - rows_byGrpID_List.Count - 1; j--)
                                    {
                                        string cur_Element = dataGridView.Rows[j].Cells[sortColumn].Value.ToString();
                                        if (unique_rows_byGrpID_List[0].Equals(cur_Element))
                                        {
                                            dataGridView.Rows[j].Cells["Select"].Value = true;
                                            allrowsOfGrpID++;
                                            newIndex = j;
                                        }
                                    }
                                    // j walks upward, so newIndex ends on the topmost row with
                                    // that value, and that row is left unticked.
                                    if (allrowsOfGrpID >= 1)
                                        dataGridView.Rows[newIndex].Cells["Select"].Value = false;
                                }
                                else if (unique_rows_byGrpID_List.Count > 1)
                                {
                                    // Values below the largest are ticked on every row; the
                                    // largest is ticked everywhere except its topmost row.
                                    for (int i = 0; i < unique_rows_byGrpID_List.Count; i++)
                                    {
                                        if ((i + 1).Equals(unique_rows_byGrpID_List.Count))
                                        {
                                            int allLatestRowOfGrpID = 0;
                                            int newIndex_latest = -1;
                                            for (int j = index - 1; j > index - rows_byGrpID_List.Count - 1; j--)
                                            {
                                                string cur_Element = dataGridView.Rows[j].Cells[sortColumn].Value.ToString();
                                                if (unique_rows_byGrpID_List[i].Equals(cur_Element))
                                                {
                                                    dataGridView.Rows[j].Cells["Select"].Value = true;
                                                    allLatestRowOfGrpID++;
                                                    newIndex_latest = j;
                                                }
                                            }
                                            if (allLatestRowOfGrpID >= 1)
                                                dataGridView.Rows[newIndex_latest].Cells["Select"].Value = false;
                                        }
                                        else
                                        {
                                            for (int j = index - 1; j > index - rows_byGrpID_List.Count - 1; j--)
                                            {
                                                string cur_Element = dataGridView.Rows[j].Cells[sortColumn].Value.ToString();
                                                if (unique_rows_byGrpID_List[i].Equals(cur_Element))
                                                {
                                                    dataGridView.Rows[j].Cells["Select"].Value = true;
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                        else if (dataGridView.Rows[index].Cells["GROUPID"].Value.ToString() != "")
                        {
                            // A new GroupID means the previous group is complete: the new group's
                            // header sits at index-1, so the previous members run from index-2
                            // down to index-count-1.
                            if (prev_grpID != int.Parse(dataGridView.Rows[index].Cells["GroupID"].Value.ToString()))
                            {
                                prev_grpID = int.Parse(dataGridView.Rows[index].Cells["GroupID"].Value.ToString());
                                if (rows_byGrpID_List.Count > 0)
                                {
                                    rows_byGrpID_List.Sort();

                                    List<String> unique_rows_byGrpID_List = new List<string>();
                                    foreach (string element in rows_byGrpID_List)
                                    {
                                        if (!unique_rows_byGrpID_List.Contains(element))
                                        {
                                            unique_rows_byGrpID_List.Add(element);
                                        }
                                    }

                                    if (unique_rows_byGrpID_List.Count == 1)
                                    {
                                        int allrowsOfGrpID = 0;
                                        int newIndex = -1;
                                        for (int j = index - 2; j >= index - rows_byGrpID_List.Count - 1; j--)
                                        {
                                            string cur_Element = dataGridView.Rows[j].Cells[sortColumn].Value.ToString();
                                            if (unique_rows_byGrpID_List[0].Equals(cur_Element))
                                            {
                                                dataGridView.Rows[j].Cells["Select"].Value = true;
                                                allrowsOfGrpID++;
                                                newIndex = j;
                                            }
                                        }
                                        if (allrowsOfGrpID >= 1)
                                            dataGridView.Rows[newIndex].Cells["Select"].Value = false;
                                    }
                                    else if (unique_rows_byGrpID_List.Count > 1)
                                    {
                                        for (int i = 0; i < unique_rows_byGrpID_List.Count; i++)
                                        {
                                            if ((i + 1).Equals(unique_rows_byGrpID_List.Count))
                                            {
                                                int allLatestRowOfGrpID = 0;
                                                int newIndex_latest = -1;
                                                for (int j = index - 2; j >= index - rows_byGrpID_List.Count - 1; j--)
                                                {
                                                    string cur_Element = dataGridView.Rows[j].Cells[sortColumn].Value.ToString();
                                                    if (unique_rows_byGrpID_List[i].Equals(cur_Element))
                                                    {
                                                        dataGridView.Rows[j].Cells["Select"].Value = true;
                                                        allLatestRowOfGrpID++;
                                                        newIndex_latest = j;
                                                    }
                                                }
                                                if (allLatestRowOfGrpID >= 1)
                                                    dataGridView.Rows[newIndex_latest].Cells["Select"].Value = false;
                                            }
                                            else
                                            {
                                                for (int j = index - 2; j >= index - rows_byGrpID_List.Count - 1; j--)
                                                {
                                                    string cur_Element = dataGridView.Rows[j].Cells[sortColumn].Value.ToString();
                                                    if (unique_rows_byGrpID_List[i].Equals(cur_Element))
                                                    {
                                                        dataGridView.Rows[j].Cells["Select"].Value = true;
                                                    }
                                                }
                                            }
                                        }

                                    }
                                }
                                // The list starts empty for the group that begins at this row.
                                rows_byGrpID_List.Clear();
                                rows_byGrpID_List = new List<string>();
                            }
                            // Header rows are never collected because their GroupID is blank.
                            rows_byGrpID_List.Add(dataGridView.Rows[index].Cells[sortColumn].Value.ToString());
                        }
                    }
                }
                else
                {
                    int prev_grpID = -1;
                    List<DateTime> dates_byGrpID_List = new List<DateTime>();
                    // Same walk with dates: the lists hold parsed DateTime values, so sorting and
                    // equality use time order rather than text.
                    for (int index = 0; index <= dataGridView.Rows.Count; index++)
                    {
                        if (index.Equals(dispDataGrid.RowCount))
                        {
                            if (dates_byGrpID_List.Count > 0)
                            {
                                dates_byGrpID_List.Sort();

                                List<DateTime> unique_dates_byGrpID_List = new List<DateTime>();
                                foreach (DateTime element in dates_byGrpID_List)
                                {
                                    if (!unique_dates_byGrpID_List.Contains(element))
                                    {
                                        unique_dates_byGrpID_List.Add(element);
                                    }
                                }

                                if (unique_dates_byGrpID_List.Count == 1)
                                {
                                    int allrowsOfGrpID = 0;
                                    int newIndex = -1;
                                    for (int j = index - 1; j > index - dates_byGrpID_List.Count - 1; j--)
                                    {
                                        DateTime cur_Element = DateTime.Parse(dataGridView.Rows[j].Cells[sortColumn].Value.ToString());
                                        if (unique_dates_byGrpID_List[0].Equals(cur_Element))
                                        {
                                            dataGridView.Rows[j].Cells["Select"].Value = true;
                                            allrowsOfGrpID++;
                                            newIndex = j;
                                        }
                                    }
                                    if (allrowsOfGrpID >= 1)
                                        dataGridView.Rows[newIndex].Cells["Select"].Value = false;
                                }
                                else if (unique_dates_byGrpID_List.Count > 1)
                                {
                                    for (int i = 0; i < unique_dates_byGrpID_List.Count; i++)
                                    {
                                        if ((i + 1).Equals(unique_dates_byGrpID_List.Count))
                                        {
                                            int allLatestRowOfGrpID = 0;
                                            int newIndex_latest = -1;
                                            for (int j = index - 1; j > index - dates_byGrpID_List.Count - 1; j--)
                                            {
                                                DateTime cur_Element = DateTime.Parse(dataGridView.Rows[j].Cells[sortColumn].Value.ToString());
                                                if (unique_dates_byGrpID_List[i].Equals(cur_Element))
                                                {
                                                    dataGridView.Rows[j].Cells["Select"].Value = true;
                                                    allLatestRowOfGrpID++;
                                                    newIndex_latest = j;
                                                }
                                            }
                                            if (allLatestRowOfGrpID >= 1)
                                                dataGridView.Rows[newIndex_latest].Cells["Select"].Value = false;
                                        }
                                        else
                                        {
                                            for (int j = index - 1; j > index - dates_byGrpID_List.Count - 1; j--)
                                            {
                                                DateTime cur_Element = DateTime.Parse(dataGridView.Rows[j].Cells[sortColumn].Value.ToString());
                                                if (unique_dates_byGrpID_List[i].Equals(cur_Element))
                                                {
                                                    dataGridView.Rows[j].Cells["Select"].Value = true;
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                        else if (dataGridView.Rows[index].Cells["GroupID"].Value.ToString() != "")
                        {
                            if (prev_grpID != int.Parse(dataGridView.Rows[index].Cells["GroupID"].Value.ToString()))
                            {
                                prev_grpID = int.Parse(dataGridView.Rows[index].Cells["GroupID"].Value.ToString());
                                if (dates_byGrpID_List.Count > 0)
                                {
                                    dates_byGrpID_List.Sort();

                                    List<DateTime> unique_dates_byGrpID_List = new List<DateTime>();
                                    foreach (DateTime element in dates_byGrpID_List)
                                    {
                                        if (!unique_dates_byGrpID_List.Contains(element))
                                        {
                                            unique_dates_byGrpID_List.Add(element);
                                        }
                                    }

                                    if (unique_dates_byGrpID_List.Count == 1)
                                    {
                                        int allrowsOfGrpID = 0;
                                        int newIndex = -1;
                                        // Example: header at 0 and members 1, 2, 3 with dates d2,
                                        // d1, d2 where d1 is earlier; d1 ticks row 2, d2 ticks
                                        // rows 3 and 1 and then unticks row 1, leaving rows 2 and
                                        // 3 ticked.
                                        for (int j = index - 2; j >= index - dates_byGrpID_List.Count - 1; j--)
                                        {
                                            DateTime cur_Element = DateTime.Parse(dataGridView.Rows[j].Cells[sortColumn].Value.ToString());
                                            if (unique_dates_byGrpID_List[0].Equals(cur_Element))
                                            {
                                                dataGridView.Rows[j].Cells["Select"].Value = true;
                                                allrowsOfGrpID++;
                                                newIndex = j;
                                            }
                                        }
                                        if (allrowsOfGrpID >= 1)
                                            dataGridView.Rows[newIndex].Cells["Select"].Value = false;
                                    }
                                    else if (unique_dates_byGrpID_List.Count > 1)
                                    {
                                        for (int i = 0; i < unique_dates_byGrpID_List.Count; i++)
                                        {
                                            if ((i + 1).Equals(unique_dates_byGrpID_List.Count))
                                            {
                                                int allLatestRowOfGrpID = 0;
                                                int newIndex_latest = -1;
                                                for (int j = index - 2; j >= index - dates_byGrpID_List.Count - 1; j--)
                                                {
                                                    DateTime cur_Element = DateTime.Parse(dataGridView.Rows[j].Cells[sortColumn].Value.ToString());
                                                    if (unique_dates_byGrpID_List[i].Equals(cur_Element))
                                                    {
                                                        dataGridView.Rows[j].Cells["Select"].Value = true;
                                                        allLatestRowOfGrpID++;
                                                        newIndex_latest = j;
                                                    }
                                                }
                                                if (allLatestRowOfGrpID >= 1)
                                                    dataGridView.Rows[newIndex_latest].Cells["Select"].Value = false;
                                            }
                                            else
                                            {
                                                for (int j = index - 2; j >= index - dates_byGrpID_List.Count - 1; j--)
                                                {
                                                    DateTime cur_Element = DateTime.Parse(dataGridView.Rows[j].Cells[sortColumn].Value.ToString());
                                                    if (unique_dates_byGrpID_List[i].Equals(cur_Element))
                                                    {
                                                        dataGridView.Rows[j].Cells["Select"].Value = true;
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                                dates_byGrpID_List.Clear();
                                dates_byGrpID_List = new List<DateTime>();
                            }
                            // The cell text is parsed back to DateTime under the current culture.
                            dates_byGrpID_List.Add(DateTime.Parse(dataGridView.Rows[index].Cells[sortColumn].Value.ToString()));
                        }
                    }
                }
                dispDataGrid.Refresh();
            }
            else if (select_Flag == false)
            {
                // Clears column 0, Select in the display table, for every row including headers.
                foreach (DataGridViewRow row in dispDataGrid.Rows)
                {
                    row.Cells[0].Value = false;
                }
                dispDataGrid.Refresh();
            }
        }
    }
}
