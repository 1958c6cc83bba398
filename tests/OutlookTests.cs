/*
 * Drives the Outlook duplicate finder through its own windows and checks both what it shows and
 * what it does to the item files. Each test builds a Ui, writes items as text files under its data
 * folder, and runs a scan through Ui.Scan. It then reads the grouped result from
 * Variables.global_duplicates_table or from the results grid. Ui.Groups turns groups into a sorted
 * string such as "lunch1+lunch2 memo1+memo2", so assertions do not depend on scan order. Later
 * tests act on the checked rows, save and reopen a result, and compare the grouping rules for each
 * item kind.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DupliFinder;
using Xunit;

namespace DupliFinder.Tests
{
    public class OutlookTests
    {
        /// <summary>
        /// Store and folder of every mail here. Ui.Mail combines it with the data folder, so each
        /// slash becomes a folder level on disk.
        /// </summary>
        private const string Inbox = "Personal Folders/Inbox";

        [Fact]
        public void CriteriaListTheMailFoldersAndAskForOneBeforeAMailScan()
        {
            using (Ui ui = new Ui())
            {
                // Calendar, Tasks, Notes, Contacts and Journal are created only so the tree can be
                // seen to leave them out. Only Inbox, its subfolder and Sent Items appear.
                foreach (string folder in new[] { "Inbox/Projects", "Sent Items", "Calendar", "Tasks", "Notes", "Contacts", "Journal" })
                    Directory.CreateDirectory(Path.Combine(ui.Data, "Personal Folders", folder));
                // A second store with its own Inbox. The expected tree below shows no node for it.
                Directory.CreateDirectory(Path.Combine(ui.Data, "Mailbox - Team", "Inbox"));
                ui.StartMain().performClick("Outlook");
                Form criteria = ui.Screen();
                // Tree writes children in brackets. This string means one root holding Inbox, with
                // Projects under it, and Sent Items beside it.
                Assert.Equal("Personal Folders(Inbox(Projects) Sent Items)", Tree(Ui.Get<TreeView>(criteria, "outlookTreeView").Nodes));

                // Nothing is ticked yet, so the scan must refuse. The timer records the message
                // box text, and the criteria screen stays the one shown.
                Ui.Get<Button>(criteria, "ScanButton").PerformClick();
                Assert.Contains("Please select the folders to scan.", ui.Messages);
                Assert.Same(criteria, ui.Screen());
            }
        }

        /// <summary>
        /// Writes each node's text, then its children in brackets when it has any, and joins
        /// siblings with spaces. A leaf adds nothing after its text, so Personal Folders over Inbox
        /// over Projects gives "Personal Folders(Inbox(Projects))".
        /// </summary>
        private static string Tree(TreeNodeCollection nodes)
        {
            return string.Join(" ", nodes.Cast<TreeNode>().Select(n => n.Text + (n.Nodes.Count > 0 ? "(" + Tree(n.Nodes) + ")" : "")));
        }

        /// <summary>
        /// Also the grouping: a run of three and two pairs that follow each other stay three groups.
        /// </summary>
        [Fact]
        public void MailScanBySubjectGivesGroupsHeaderRowsAndTotals()
        {
            using (Ui ui = new Ui())
            {
                // The body is 3 + 1529 + 4 = 1536 characters, which the size column is expected to
                // show as 1.5 KB. Three such reports give the 4.5 KB total; the four one-letter
                // bodies add too little to move it off 4.5 at one decimal.
                string report = "<p>" + new string('r', 1529) + "</p>";
                // The lunch pair differs in sender and date, yet the default subject match with no
                // condition ticked still pairs them.
                ui.Mail(Inbox, "lunch1", "Lunch", "Sam", "2026-03-01 10:00:00", "<p>l</p>");
                ui.Mail(Inbox, "lunch2", "Lunch", "Tom", "2026-03-02 10:00:00", "<p>l</p>");
                ui.Mail(Inbox, "memo1", "Memo", "Sam", "2026-03-01 10:00:00", "<p>m</p>");
                ui.Mail(Inbox, "memo2", "Memo", "Sam", "2026-03-01 10:00:00", "<p>m</p>");
                ui.Mail(Inbox, "report1", "Report", "Sam", "2026-03-01 10:00:00", report);
                ui.Mail(Inbox, "report2", "Report", "Sam", "2026-03-01 10:00:00", report);
                // report3 sits in the Projects subfolder, so a group can span folders. Its Path
                // below shows that subfolder.
                ui.Mail(Inbox + "/Projects", "report3", "Report", "Sam", "2026-03-01 10:00:00", report);
                // welcome has no twin and must appear in no group.
                ui.Mail(Inbox, "welcome", "Welcome", "Sam", "2026-03-01 10:00:00", "<p>w</p>");
                OutlookDisplayForm results = ui.Scan("MailRadioBtn");

                Assert.Equal("lunch1+lunch2 memo1+memo2 report1+report2+report3", Ui.Groups());
                DataTable table = Variables.global_duplicates_table;
                // Each group is a header row carrying the subject, followed by one row per member.
                // Groups of 2, 2 and 3 therefore make ten rows.
                Assert.Equal(new object[] { "Lunch", "Lunch", "Lunch", "Memo", "Memo", "Memo", "Report", "Report", "Report", "Report" }, table.Rows.Cast<DataRow>().Select(r => r["Subject"]));
                // Header rows have a null GroupID. Members carry their group's number, counted
                // from 0 in table order.
                Assert.Equal(new object[] { DBNull.Value, 0, 0, DBNull.Value, 1, 1, DBNull.Value, 2, 2, 2 }, table.Rows.Cast<DataRow>().Select(r => r["GroupID"]));
                // Row 9 is the last member of the report group.
                Assert.Equal("1.5 KB", table.Rows[9]["Size"]);
                // Paths start with two backslashes and use backslashes between store and folders.
                Assert.Equal(@"\\Personal Folders\Inbox\Projects", table.Select("EntryID LIKE '*report3*'")[0]["Path"]);
                // Three groups holding seven items between them.
                Assert.StartsWith("3 duplicate group found where 7 Items, 4.5 KB are contained within.", Ui.Get<Label>(results, "ResultLbl").Text);
                // The grid shows every table row, headers included.
                Assert.Equal(10, results.dispDataGrid.Rows.Count);
            }
        }

        [Fact]
        public void SelectAllChecksAllButTheNewestAndCheckBoxesFollowTheirGroup()
        {
            using (Ui ui = new Ui())
            {
                // The lunch pair shares one date, so which member stays unchecked rests on row
                // order alone. Among the reports, report2 has the latest date.
                ui.Mail(Inbox, "lunch1", "Lunch", "Sam", "2026-03-01 10:00:00", "<p>l</p>");
                ui.Mail(Inbox, "lunch2", "Lunch", "Sam", "2026-03-01 10:00:00", "<p>l</p>");
                ui.Mail(Inbox, "report1", "Report", "Sam", "2026-03-01 10:00:00", "<p>r</p>");
                ui.Mail(Inbox, "report2", "Report", "Sam", "2026-03-03 10:00:00", "<p>r</p>");
                ui.Mail(Inbox, "report3", "Report", "Sam", "2026-03-02 10:00:00", "<p>r</p>");
                OutlookDisplayForm results = ui.Scan("MailRadioBtn");
                DataGridView grid = results.dispDataGrid;

                Ui.Get<CheckBox>(results, "selectAllChkBox").Checked = true;
                // The grid keeps the scan's order; among equal dates the upper row stays unchecked.
                Assert.Equal("Lunch:False lunch1:False lunch2:True Report:False report1:True report2:False report3:True", Checks(grid));

                // Rows are 0 Lunch header, 1 lunch1, 2 lunch2, 3 Report header, and 4 to 6 report1
                // to report3; column 0 is the check box. Clicking the Report header checks it and
                // every member.
                Ui.Raise(grid, "OnCellContentClick", 0, 3);
                Assert.Equal("Lunch:False lunch1:False lunch2:True Report:True report1:True report2:True report3:True", Checks(grid));
                // Unchecking report2 also clears its header, because the group is no longer fully
                // checked.
                Ui.Raise(grid, "OnCellContentClick", 0, 5);
                Assert.Equal("Lunch:False lunch1:False lunch2:True Report:False report1:True report2:False report3:True", Checks(grid));
                // Checking lunch1 completes its group, so the Lunch header turns checked as well.
                Ui.Raise(grid, "OnCellContentClick", 0, 1);
                Assert.Equal("Lunch:True lunch1:True lunch2:True Report:False report1:True report2:False report3:True", Checks(grid));
                // Clicking a checked header clears it and all its members.
                Ui.Raise(grid, "OnCellContentClick", 0, 0);
                Assert.Equal("Lunch:False lunch1:False lunch2:False Report:False report1:True report2:False report3:True", Checks(grid));

                // Clearing select all clears every check, including the rows it had left
                // unchecked.
                Ui.Get<CheckBox>(results, "selectAllChkBox").Checked = false;
                Assert.Equal("Lunch:False lunch1:False lunch2:False Report:False report1:False report2:False report3:False", Checks(grid));
            }
        }

        /// <summary>
        /// Lists each row as name:checked. Header rows, whose null GroupID prints as an empty
        /// string, use the subject; member rows use the item file name taken from EntryID.
        /// </summary>
        private static string Checks(DataGridView grid)
        {
            return string.Join(" ", grid.Rows.Cast<DataGridViewRow>().Select(r =>
                (r.Cells["GroupID"].Value.ToString() == "" ? r.Cells["Subject"].Value : Path.GetFileNameWithoutExtension(r.Cells["EntryID"].Value.ToString())) + ":" + r.Cells["Select"].Value));
        }

        [Fact]
        public void DoubleClickOnAMemberHasOutlookDisplayTheItem()
        {
            using (Ui ui = new Ui())
            {
                ui.Mail(Inbox, "a1", "Hello", "Sam", "2026-03-01 10:00:00", "<p>a</p>");
                string file = ui.Mail(Inbox, "a2", "Hello", "Sam", "2026-03-01 10:00:00", "<p>a</p>");
                OutlookDisplayForm results = ui.Scan("MailRadioBtn");
                StringWriter output = new StringWriter();
                TextWriter console = Console.Out;
                // The display is reported on standard output. The output is captured here and put
                // back in finally, even when a click throws.
                Console.SetOut(output);
                try
                {
                    // Row 0 is the group header; row 2 is the second member, a2, whose file the
                    // output must name.
                    Ui.Raise(results.dispDataGrid, "OnCellDoubleClick", 1, 0);
                    Ui.Raise(results.dispDataGrid, "OnCellDoubleClick", 1, 2);
                }
                finally
                {
                    Console.SetOut(console);
                }
                Assert.Contains("Outlook displays mail " + file, output.ToString());
            }
        }

        [Theory]
        [InlineData("addPrefixRadioBtn")]
        [InlineData("directDeleteRadioBtn")]
        [InlineData("moveToPstRadioBtn")]
        public void ActionOnTheCheckedItemsChangesTheStoreAndShowsTheResult(string action)
        {
            using (Ui ui = new Ui())
            {
                // newer has the later date, so select all checks only older, and no action may
                // touch newer.
                string older = ui.Mail(Inbox, "older", "Hello", "Sam", "2026-03-01 10:00:00", "<p>a</p>");
                string newer = ui.Mail(Inbox, "newer", "Hello", "Sam", "2026-03-02 10:00:00", "<p>a</p>");
                OutlookDisplayForm results = ui.Scan("MailRadioBtn");
                Ui.Get<CheckBox>(results, "selectAllChkBox").Checked = true;
                Ui.Get<RadioButton>(results, action).PerformClick();
                Ui.Get<TextBox>(results, "PrefixTxtBox").Text = "[DUP] ";
                // Answer types this name into any file dialog the action opens. For the move, the
                // chosen .pst is a folder on disk, checked below.
                ui.FileName = Path.Combine(ui.Dir, "archive.pst");
                Ui.Get<Button>(results, "deleteBtn").PerformClick();
                // The result rows take no check box clicks.
                Ui.Raise(results.dispDataGrid, "OnCellContentClick", 0, 0);
                Ui.Raise(results.dispDataGrid, "OnCellDoubleClick", 0, 0);
                Ui.Get<CheckBox>(results, "selectAllChkBox").Checked = false;

                // After the action, the grid shows a table of processed items: one row for older,
                // whose Path ends in its subject, with its status.
                DataTable shown = (DataTable)results.dispDataGrid.DataSource;
                Assert.Equal(@"\\Personal Folders\Inbox\Hello", shown.Rows.Cast<DataRow>().Single()["Path"]);
                Assert.Equal("Succeeded", shown.Rows[0]["Status"]);
                Assert.Contains("Subject: Hello", File.ReadAllText(newer));
                // Prefixing rewrites the subject inside the item file; deleting and moving both
                // take the file out of the Inbox.
                if (action == "addPrefixRadioBtn")
                    Assert.Contains("Subject: [DUP] Hello", File.ReadAllText(older));
                else
                    Assert.False(File.Exists(older));
                // Only the move leaves a copy, named after the item file, under the .pst's
                // Duplicates folder.
                Assert.Equal(action == "moveToPstRadioBtn", File.Exists(Path.Combine(ui.FileName, "Duplicates", "older.txt")));
            }
        }

        [Fact]
        public void TrialMovesTheFirstTwentyCheckedItemsOnly()
        {
            using (Ui ui = new Ui())
            {
                // Twenty-two items, same10 to same31, at minutes 10 to 31. same31 is the newest,
                // so select all checks the other 21.
                for (int n = 10; n < 32; n++)
                    ui.Mail(Inbox, "same" + n, "Same", "Sam", "2026-03-01 10:" + n + ":00", "<p>s</p>");
                OutlookDisplayForm results = ui.Scan("MailRadioBtn");
                Ui.Get<CheckBox>(results, "selectAllChkBox").Checked = true;
                Ui.Get<RadioButton>(results, "moveToPstRadioBtn").PerformClick();
                ui.FileName = Path.Combine(ui.Dir, "archive.pst");
                Ui.Get<Button>(results, "deleteBtn").PerformClick();

                Assert.Contains("Trial Version can delete only 20 files !\r\nFirst 20 selected files processed .", ui.Messages);
                Assert.Equal(20, ((DataTable)results.dispDataGrid.DataSource).Select("Status = 'Succeeded'").Length);
                Assert.Equal(20, Directory.GetFiles(Path.Combine(ui.FileName, "Duplicates")).Length);
                // 22 items less the 20 moved leave 2 in the Inbox: the unchecked newest and the
                // one checked item past the limit.
                Assert.Equal(2, Directory.GetFiles(Path.Combine(ui.Data, Inbox)).Length);
            }
        }

        [Fact]
        public void SavedResultOpensAgainWithItsGroupsAndActions()
        {
            using (Ui ui = new Ui())
            {
                string older = ui.Mail(Inbox, "older", "Hello", "Sam", "2026-03-01 10:00:00", "<p>a</p>");
                ui.Mail(Inbox, "newer", "Hello", "Sam", "2026-03-02 10:00:00", "<p>a</p>");
                OutlookDisplayForm results = ui.Scan("MailRadioBtn");
                // Copied before saving, because the reset below clears the global table that the
                // reopened result must match.
                DataTable saved = Variables.global_duplicates_table.Copy();
                // The timer answers the save dialog now, and the open dialog after the restart,
                // with this same name.
                ui.FileName = Path.Combine(ui.Dir, "result.xml");
                Ui.Get<Button>(results, "saveBtn").PerformClick();

                // Disposing the window and resetting every global makes the reopen start from the
                // saved file alone.
                ui.Main.Dispose();
                Variables.ResetAllGlobals();
                ui.StartMain();
                Ui.Get<Button>(ui.Main, "openBtn").PerformClick();
                OutlookDisplayForm opened = Assert.IsType<OutlookDisplayForm>(ui.Screen());
                // Opening a saved result sets file-open mode and marks the scan as a mail scan
                // again.
                Assert.True(Variables.FileOpenMode && Variables.scan_Mail);
                Assert.Equal(Rows(saved), Rows(Variables.global_duplicates_table));
                // One header row and two member rows.
                Assert.Equal(3, opened.dispDataGrid.Rows.Count);

                Ui.Get<CheckBox>(opened, "selectAllChkBox").Checked = true;
                Ui.Get<RadioButton>(opened, "directDeleteRadioBtn").PerformClick();
                // Actions still work on a reopened result: select all checks older, and the delete
                // removes its file.
                Ui.Get<Button>(opened, "deleteBtn").PerformClick();
                Assert.False(File.Exists(older));
            }
        }

        /// <summary>
        /// Flattens each row's values with "|" so that two tables compare row by row, in order.
        /// </summary>
        private static string[] Rows(DataTable table)
        {
            return table.Rows.Cast<DataRow>().Select(r => string.Join("|", r.ItemArray)).ToArray();
        }

        /// <summary>
        /// alpha: two copies; bravo: another sender; charlie: another date; delta: another size;
        /// echo and foxtrot: other subjects, one body. Notes have no sender, contacts their own.
        /// </summary>
        private static void Items(Ui ui, string kind)
        {
            // Columns are file name, subject, sender, day of the month and body. delta bodies
            // differ by one character, and echo and foxtrot share one body.
            string[][] items =
            {
                new[] { "alpha1", "Alpha", "Sam", "01", "<p>a</p>" }, new[] { "alpha2", "Alpha", "Sam", "01", "<p>a</p>" },
                new[] { "bravo1", "Bravo", "Sam", "01", "<p>bb</p>" }, new[] { "bravo2", "Bravo", "Tom", "01", "<p>bb</p>" },
                new[] { "charlie1", "Charlie", "Sam", "01", "<p>cccccc</p>" }, new[] { "charlie2", "Charlie", "Sam", "02", "<p>cccccc</p>" },
                new[] { "delta1", "Delta", "Sam", "01", "<p>dddd</p>" }, new[] { "delta2", "Delta", "Sam", "01", "<p>ddddd</p>" },
                new[] { "echo", "Echo", "Sam", "01", "<p>eeeeeeeeeeee</p>" }, new[] { "foxtrot", "Foxtrot", "Sam", "01", "<p>eeeeeeeeeeee</p>" },
            };
            foreach (string[] i in items)
            {
                string date = "2026-03-" + i[3] + " 10:00:00";
                if (kind == "mail")
                    ui.Mail(Inbox, i[0], i[1], i[2], date, i[4]);
                if (kind == "appointment")
                    ui.Item("Personal Folders/Calendar", i[0], kind, i[4], "Subject: " + i[1], "Organizer: " + i[2], "Start: " + date, "End: " + date);
                if (kind == "task")
                    ui.Item("Personal Folders/Tasks", i[0], kind, i[4], "Subject: " + i[1], "Owner: " + i[2], "StartDate: " + date, "DueDate: " + date, "Status: Not Started");
                // Notes carry no sender, so bravo2, which differs from bravo1 only by sender, is
                // left out. Each note's body starts with its subject line.
                if (kind == "note" && i[0] != "bravo2")
                    ui.Item("Personal Folders/Notes", i[0], kind, i[1] + "\n" + i[4], "CreationTime: " + date, "LastModificationTime: " + date);
            }
            // The contacts pair three ways: c1 and c2 by full name, c1 and c3 by e-mail address,
            // c3 and c4 by nickname.
            if (kind == "contact")
            {
                ui.Item("Personal Folders/Contacts", "c1", kind, "", "FullName: Ann Lee", "Email1Address: ann@x.se", "NickName: Annie");
                ui.Item("Personal Folders/Contacts", "c2", kind, "", "FullName: Ann Lee", "Email1Address: al@x.se", "NickName: Al");
                ui.Item("Personal Folders/Contacts", "c3", kind, "", "FullName: Bo Ek", "Email1Address: ann@x.se", "NickName: Bobo");
                ui.Item("Personal Folders/Contacts", "c4", kind, "", "FullName: Cy Fox", "Email1Address: cy@x.se", "NickName: Bobo");
            }
        }

        /// <summary>
        /// Each case gives the item kind, the kind button, the match mode, the ticked conditions
        /// and the expected groups. For notes the subject line is part of the body, so echo and
        /// foxtrot do not pair by content.
        /// </summary>
        [Theory]
        [InlineData("mail", "MailRadioBtn", "SameSubNameRadioBtn", "", "alpha1+alpha2 bravo1+bravo2 charlie1+charlie2 delta1+delta2")]
        [InlineData("mail", "MailRadioBtn", "SameSubNameRadioBtn", "sameSizeChkBox", "alpha1+alpha2 bravo1+bravo2 charlie1+charlie2")]
        [InlineData("mail", "MailRadioBtn", "SameSubNameRadioBtn", "sameDateChkBox", "alpha1+alpha2 bravo1+bravo2 delta1+delta2")]
        [InlineData("mail", "MailRadioBtn", "SameSubNameRadioBtn", "sameSenderChkBox", "alpha1+alpha2 charlie1+charlie2 delta1+delta2")]
        [InlineData("mail", "MailRadioBtn", "SameSubNameRadioBtn", "sameSizeChkBox sameDateChkBox sameSenderChkBox", "alpha1+alpha2")]
        [InlineData("mail", "MailRadioBtn", "SameContentRadioBtn", "", "alpha1+alpha2 bravo1+bravo2 charlie1+charlie2 echo+foxtrot")]
        [InlineData("mail", "MailRadioBtn", "SameContentRadioBtn", "sameSenderChkBox", "alpha1+alpha2 charlie1+charlie2 echo+foxtrot")]
        [InlineData("mail", "MailRadioBtn", "SameContentRadioBtn", "sameDateChkBox sameSenderChkBox", "alpha1+alpha2 echo+foxtrot")]
        [InlineData("appointment", "CalendarRadioBtn", "SameSubNameRadioBtn", "sameSenderChkBox", "alpha1+alpha2 charlie1+charlie2 delta1+delta2")]
        [InlineData("appointment", "CalendarRadioBtn", "SameSubNameRadioBtn", "sameDateChkBox sameSizeChkBox", "alpha1+alpha2 bravo1+bravo2")]
        [InlineData("task", "TaskRadioBtn", "SameSubNameRadioBtn", "sameSenderChkBox sameDateChkBox", "alpha1+alpha2 delta1+delta2")]
        [InlineData("task", "TaskRadioBtn", "SameSubNameRadioBtn", "sameSizeChkBox", "alpha1+alpha2 bravo1+bravo2 charlie1+charlie2")]
        [InlineData("note", "NotesRadioBtn", "SameSubNameRadioBtn", "sameDateChkBox", "alpha1+alpha2 delta1+delta2")]
        [InlineData("note", "NotesRadioBtn", "SameContentRadioBtn", "", "alpha1+alpha2 charlie1+charlie2")]
        [InlineData("note", "NotesRadioBtn", "SameContentRadioBtn", "sameDateChkBox", "alpha1+alpha2")]
        [InlineData("contact", "ContactsRadioBtn", "SameSubNameRadioBtn", "", "c1+c2")]
        [InlineData("contact", "ContactsRadioBtn", "SameContentRadioBtn", "", "c1+c3")]
        [InlineData("contact", "ContactsRadioBtn", "sameNickNameRadioBtn", "", "c3+c4")]
        [InlineData("mail", "ContactsRadioBtn", "sameNickNameRadioBtn", "MailRadioBtn", "alpha1+alpha2 bravo1+bravo2 charlie1+charlie2 delta1+delta2")]
        public void EachKindAndModePairsItemsUnderTheChosenConditions(string kind, string kindButton, string mode, string conditions, string groups)
        {
            using (Ui ui = new Ui())
            {
                Items(ui, kind);
                // The choices are clicked in order. In the last case Mail, clicked after Contacts
                // and the nickname mode, decides the kind, and the scan groups by subject as in
                // the first case.
                ui.Scan(new[] { kindButton, mode }.Concat(conditions.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries)).ToArray());
                Assert.Equal(groups, Ui.Groups());
            }
        }

        [Fact]
        public void SizesReadInBinaryUnitsWithOneDecimal()
        {
            // 1536 / 1024 = 1.5, 5242880 = 5 × 1024² and 2147483648 = 2 × 1024³. Whole values show
            // no decimal, and 1023 stays in bytes.
            Assert.Equal(new[] { "1023 B", "1.5 KB", "5 MB", "2 GB" },
                new long[] { 1023, 1536, 5242880, 2147483648 }.Select(Variables.GetSizeinString));
        }
    }
}
