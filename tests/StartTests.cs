/*
 * Checks how the main window switches its screens and how the custom file type dialog keeps its
 * pattern lists. The first test walks the tabs and the go-back path from a scan result. The second
 * scripts whole dialog sessions through Ui.OnDialog, which the Ui timer runs once the dialog
 * shows, and reads Variables afterwards. Click, Remove and Patterns act on the dialog's type tree
 * and pattern grid the way a user would.
 */
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DupliFinder;
using Xunit;

namespace DupliFinder.Tests
{
    public class StartTests
    {
        [Fact]
        public void MainWindowOpensOnTheFrontScreenAndEachTabShowsItsScreen()
        {
            using (Ui ui = new Ui())
            {
                // Two matching mails, so the scan below has a result to show.
                ui.Mail("Personal Folders/Inbox", "a1", "Hello", "Sam", "2026-03-01 10:00:00", "<p>a</p>");
                ui.Mail("Personal Folders/Inbox", "a2", "Hello", "Sam", "2026-03-01 10:00:00", "<p>a</p>");
                MainForm main = ui.StartMain();
                Assert.IsType<FrontForm>(ui.Screen());
                main.performClick("Restore");
                Assert.IsType<RestoreFromFolderForm>(ui.Screen());
                main.performClick("Home");
                Assert.IsType<FrontForm>(ui.Screen());

                // Main is already started, so Scan reuses it and opens the Outlook tab from there.
                OutlookDisplayForm results = ui.Scan("SameContentRadioBtn");
                Ui.Get<Button>(results, "GoBackBtn").PerformClick();
                // Go back returns to the same criteria screen, still in content mode and with the
                // ticks Scan set. Its only root is Personal Folders, as no other store exists.
                Form criteria = Assert.IsType<OutlookForm>(ui.Screen());
                Assert.True(Ui.Get<RadioButton>(criteria, "SameContentRadioBtn").Checked);
                TreeView tree = Ui.Get<TreeView>(criteria, "outlookTreeView");
                Assert.Single(tree.Nodes);
                Assert.True(tree.Nodes[0].Nodes[0].Checked);

                // Clicking the tab again builds a new criteria screen with the default subject
                // mode.
                main.performClick("Outlook");
                Assert.NotSame(criteria, ui.Screen());
                Assert.True(Ui.Get<RadioButton>(ui.Screen(), "SameSubNameRadioBtn").Checked);
            }
        }

        [Fact]
        public void CustomTypeDialogStoresTheChosenPatternsAndRestoresThem()
        {
            using (Ui ui = new Ui())
            {
                ui.StartMain();
                // Kept so it can be put back at the end, since the dialog's edits reach the global
                // lists.
                string[] images = Variables.imageFormats;
                // Photos without *.png. Removing row 2 below must give exactly this, so row 2
                // holds that pattern.
                string[] photos = images.Where(p => p != "*.png").ToArray();
                string[] afterMinus = null, afterReturn = null, edited = null, musics = null, custom = null;
                // The custom type button sits on the front screen that StartMain shows.
                Button open = Ui.Get<Button>(ui.Screen(), "customTypeBtn");
                ui.OnDialog = dialog =>
                {
                    // The first showing selects the custom group, whose grid ends in a blank row.
                    DataGridView grid = Ui.Get<DataGridView>(dialog, "fileTypeDataView");
                    // Typed without "*.", the pattern is stored as "*.xyz", as the later lists
                    // show.
                    grid.Rows[0].Cells[1].Value = "xyz";
                    // "-" takes away the selected row, and the group keeps its shorter list.
                    Click(dialog, "Photos");
                    Remove(dialog, 2);
                    afterMinus = Patterns(dialog);
                    Click(dialog, "Musics");
                    Click(dialog, "Photos");
                    afterReturn = Patterns(dialog);
                    // An edit alone is kept; a blank row added with "+" leaves no empty slot.
                    grid.Rows[0].Cells[1].Value = "jpe";
                    Click(dialog, "Musics");
                    Ui.Get<Button>(dialog, "plusBtn").PerformClick();
                    Click(dialog, "Photos");
                    edited = Patterns(dialog);
                    musics = Variables.musicFormats;
                    Click(dialog, "CustomFiles");
                    // abc goes into the blank row; plus then adds a new blank row after it, and
                    // abc is removed again.
                    grid.Rows[1].Cells[1].Value = "abc";
                    Ui.Get<Button>(dialog, "plusBtn").PerformClick();
                    Remove(dialog, 1);
                    // A name typed on a blank row leaves its pattern empty, and no duplicate.
                    Ui.Get<Button>(dialog, "plusBtn").PerformClick();
                    grid.Rows[1].Cells[0].Value = "Mine";
                    custom = Patterns(dialog);
                    TreeNode root = Ui.Get<TreeView>(dialog, "typeTreeView").Nodes[0];
                    // Ticking Videos and CustomFiles and pressing OK stores the video patterns
                    // followed by the non-empty custom ones.
                    root.Nodes["Videos"].Checked = true;
                    root.Nodes["CustomFiles"].Checked = true;
                    Ui.Get<Button>(dialog, "okBtn").PerformClick();
                };
                // Blocks in the dialog's modal loop, where the timer runs the script.
                open.PerformClick();
                Assert.Equal(photos, afterMinus);
                Assert.Equal(photos, afterReturn);
                Assert.Equal(new[] { "*.jpe" }.Concat(photos.Skip(1)), edited);
                Assert.Equal(8, musics.Length);
                Assert.DoesNotContain(null, musics);
                Assert.Equal(new[] { "*.xyz", "", "" }, custom);
                Assert.Empty(ui.Messages);
                // Empty patterns, including the one on the row named Mine, are not stored.
                Assert.Equal(Variables.videoFormats.Concat(new[] { "*.xyz" }), Variables.customFormats.Cast<string>());

                string[] shown = null;
                ui.OnDialog = dialog =>
                {
                    // The reopened dialog first shows the video list.
                    shown = Patterns(dialog);
                    Ui.Get<TreeView>(dialog, "typeTreeView").Nodes[0].Nodes["Videos"].Checked = false;
                    Ui.Get<Button>(dialog, "okBtn").PerformClick();
                };
                open.PerformClick();
                Assert.Equal(Variables.videoFormats, shown);
                // With Videos unticked, only the custom pattern is kept.
                Assert.Equal(new[] { "*.xyz" }, Variables.customFormats.Cast<string>());

                ui.OnDialog = dialog =>
                {
                    shown = Patterns(dialog);
                    Ui.Get<Button>(dialog, "cancelBtn").PerformClick();
                };
                open.PerformClick();
                // Read before cancel: the custom group shows its pattern and one blank row.
                Assert.Equal(new[] { "*.xyz", "" }, shown);

                // Clearing this flag makes the new dialog act as on a first showing, with the
                // custom group selected.
                FrontForm.CustomTypeOpenedOnce = "";
                CustomTypeForm fresh = new CustomTypeForm();
                bool keptOpen = false;
                ui.OnDialog = dialog =>
                {
                    // OK with nothing ticked keeps the dialog open and its custom list.
                    Ui.Get<DataGridView>(dialog, "fileTypeDataView").Rows[0].Cells[1].Value = "qq";
                    Click(dialog, "Photos");
                    Ui.Get<Button>(dialog, "okBtn").PerformClick();
                    keptOpen = dialog.Visible;
                    Click(dialog, "CustomFiles");
                    custom = Patterns(dialog);
                    Ui.Get<Button>(dialog, "cancelBtn").PerformClick();
                };
                // Shown directly with ShowDialog, apart from the front screen.
                fresh.ShowDialog();
                Assert.True(keptOpen);
                // *.qq, typed in that session, is still listed before cancel.
                Assert.Equal(new[] { "*.qq", "" }, custom);
                // Shown again after CANCEL, it has one tree and one blank row.
                int roots = 0;
                ui.OnDialog = dialog =>
                {
                    roots = Ui.Get<TreeView>(dialog, "typeTreeView").Nodes.Count;
                    custom = Patterns(dialog);
                    Ui.Get<Button>(dialog, "cancelBtn").PerformClick();
                };
                fresh.ShowDialog();
                Assert.Equal(1, roots);
                Assert.Equal(new[] { "" }, custom);
                // This message is among those the timer closed during the sessions above.
                Assert.Contains("No custom type format is set.", ui.Messages);
                // Puts the image patterns back into Variables so the dialog's edits do not reach
                // later tests.
                Variables.imageFormats = images;
            }
        }

        /// <summary>Selects a group of the custom type dialog as a click on it does.</summary>
        private static void Click(Form dialog, string group)
        {
            TreeView tree = Ui.Get<TreeView>(dialog, "typeTreeView");
            tree.SelectedNode = tree.Nodes[0].Nodes[group];
            // OnAfterSelect is protected, so it is called by reflection, with ByMouse as the
            // action a mouse click reports.
            typeof(TreeView).GetMethod("OnAfterSelect", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(tree, new object[] { new TreeViewEventArgs(tree.SelectedNode, TreeViewAction.ByMouse) });
        }

        private static void Remove(Form dialog, int row)
        {
            DataGridView grid = Ui.Get<DataGridView>(dialog, "fileTypeDataView");
            // Clears any other selection first, so minus removes only the given row.
            grid.ClearSelection();
            grid.Rows[row].Selected = true;
            Ui.Get<Button>(dialog, "minusBtn").PerformClick();
        }

        private static string[] Patterns(Form dialog)
        {
            // Reads each pattern cell as a string; a row whose pattern cell is null would throw
            // here.
            return Ui.Get<DataGridView>(dialog, "fileTypeDataView").Rows.Cast<DataGridViewRow>().Select(r => r.Cells[1].Value.ToString()).ToArray();
        }
    }
}
