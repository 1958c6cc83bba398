/*
 * Hosts the program's own windows on the test thread and gives the tests a small way to drive
 * them. The constructor makes a fresh temporary folder, sets an environment variable to its data
 * subfolder and resets the shared statics; Item and Mail then write items there as text files.
 * StartMain, Scan and Results open screens and wait for them in Until, which pumps messages.
 * Meanwhile a 50 ms timer ticks inside every message loop, closing message boxes into Messages,
 * filling file dialogs with FileName and running OnDialog. Because this state is static, the
 * assembly attribute keeps the tests from running in parallel.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using DupliFinder;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace DupliFinder.Tests
{
    /// <summary>
    /// Runs the program's own windows for one test: a temporary Outlook data folder for the
    /// stand-in, the main window, and a timer that answers message boxes and file dialogs.
    /// </summary>
    internal sealed class Ui : IDisposable
    {
        /// <summary>
        /// A unique temporary folder for each Ui, removed by Dispose.
        /// </summary>
        public readonly string Dir;
        public readonly string Data;
        /// <summary>
        /// Texts of the message boxes the timer closed, in the order they appeared.
        /// </summary>
        public readonly List<string> Messages = new List<string>();
        // Typed into the next file dialog.
        public string FileName;
        // Run on the custom type dialog once it shows.
        public Action<CustomTypeForm> OnDialog;
        public MainForm Main;
        /// <summary>
        /// A Windows Forms timer ticks on this thread whenever messages are pumped, whether by
        /// Until's DoEvents or by a modal dialog's own loop. Answer therefore runs even while a
        /// dialog blocks the test.
        /// </summary>
        private readonly System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 50 };

        public Ui()
        {
            // BackgroundWorker raises its completion events on the context current when it starts,
            // so the results screen's worker reports back on this thread.
            SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
            // Invariant culture, so sizes such as "1.5 KB" are written with a dot.
            Thread.CurrentThread.CurrentCulture = CultureInfo.DefaultThreadCurrentCulture = CultureInfo.InvariantCulture;
            Dir = Path.Combine(Path.GetTempPath(), "duplifinder-" + Guid.NewGuid().ToString("N"));
            Data = Path.Combine(Dir, "data");
            Directory.CreateDirectory(Data);
            // Set before any window opens, so the program sees this test's data folder.
            Environment.SetEnvironmentVariable("OUTLOOK_STUB_DATA", Data);
            // Statics outlive a test, so each Ui starts from reset globals and a custom type
            // dialog never opened.
            Variables.ResetAllGlobals();
            Variables.Go_Back_Clicked = false;
            FrontForm.CustomTypeOpenedOnce = "";
            FrontForm.storeCustomTyped = new ArrayList();
            timer.Tick += Answer;
            timer.Start();
        }

        /// <summary>
        /// Writes one item as a Kind line, one "Name: value" line per property, a blank line, then
        /// the body. The path is returned so tests can read or check the file later.
        /// </summary>
        public string Item(string folder, string name, string kind, string body, params string[] properties)
        {
            string dir = Path.Combine(Data, folder);
            Directory.CreateDirectory(dir);
            string file = Path.Combine(dir, name + ".txt");
            File.WriteAllText(file, "Kind: " + kind + "\n" + string.Join("\n", properties) + "\n\n" + body + "\n");
            return file;
        }

        public string Mail(string folder, string name, string subject, string sender, string sentOn, string body)
        {
            return Item(folder, name, "mail", body, "Subject: " + subject, "SenderName: " + sender, "SentOn: " + sentOn);
        }

        public MainForm StartMain()
        {
            Main = new MainForm();
            Variables.main_Form = Main;
            Main.Show();
            // Returns only once the first screen is visible in the window's panel.
            Until(() => Screen() != null);
            return Main;
        }

        /// <summary>The screen shown in the main window.</summary>
        public Form Screen()
        {
            // Screens are forms inside panelChild. The visible one is the current screen, or null
            // before any shows.
            return Main.Controls["panelChild"].Controls.OfType<Form>().FirstOrDefault(f => f.Visible);
        }

        /// <summary>
        /// Opens the Outlook tab, ticks every folder, clicks the named radio buttons and ticks the
        /// named check boxes, scans, and waits for the results.
        /// </summary>
        public OutlookDisplayForm Scan(params string[] choices)
        {
            // Reuses an open main window so a test keeps its screens.
            if (Main == null)
                StartMain();
            // The tab is clicked on every call, which brings up a new criteria screen.
            Main.performClick("Outlook");
            Form criteria = Screen();
            foreach (TreeNode node in Get<TreeView>(criteria, "outlookTreeView").Nodes)
                Tick(node);
            // Choices apply in order, so of two radio buttons in one group the later wins. Any
            // other control must be a check box.
            foreach (string name in choices)
            {
                Control choice = Get<Control>(criteria, name);
                if (choice is RadioButton)
                    ((RadioButton)choice).PerformClick();
                else
                    ((CheckBox)choice).Checked = true;
            }
            Get<Button>(criteria, "ScanButton").PerformClick();
            return Results();
        }

        /// <summary>
        /// Ticks the node, then its whole subtree, depth first.
        /// </summary>
        private static void Tick(TreeNode node)
        {
            node.Checked = true;
            foreach (TreeNode child in node.Nodes)
                Tick(child);
        }

        public OutlookDisplayForm Results()
        {
            OutlookDisplayForm results = null;
            // The label fills and the worker stops at separate moments, so all three conditions
            // must hold before the grid is read.
            Until(() => (results = Screen() as OutlookDisplayForm) != null
                && Get<Label>(results, "ResultLbl").Text != ""
                && !Field<BackgroundWorker>(results, "bckWrkr1").IsBusy);
            return results;
        }

        /// <summary>
        /// The groups of the result table: the item file names of each group joined by "+",
        /// groups apart by " ", both in order.
        /// </summary>
        public static string Groups()
        {
            // A row with a null GroupID opens a new group, and each later member row joins the
            // latest one, so the table must start with a header row.
            List<List<string>> groups = new List<List<string>>();
            foreach (DataRow row in Variables.global_duplicates_table.Rows)
            {
                if (row["GroupID"] == DBNull.Value)
                    groups.Add(new List<string>());
                else
                    groups[groups.Count - 1].Add(Path.GetFileNameWithoutExtension((string)row["EntryID"]));
            }
            // Names within a group, and then the groups, are sorted. Rows report2 then report1
            // therefore print as "report1+report2" whatever the scan order.
            return string.Join(" ", groups.Select(g => string.Join("+", g.OrderBy(n => n))).OrderBy(g => g));
        }

        public static T Get<T>(Control parent, string name) where T : Control
        {
            // Searches the whole control tree by name and takes the first match; a missing name
            // throws.
            return (T)parent.Controls.Find(name, true)[0];
        }

        public static T Field<T>(object owner, string name)
        {
            // Reads a private instance field by reflection.
            return (T)owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner);
        }

        /// <summary>Raises a grid event (OnCellContentClick, OnCellDoubleClick) as a click does.</summary>
        public static void Raise(DataGridView grid, string method, int column, int row)
        {
            // The parameter type picks the overload that takes DataGridViewCellEventArgs.
            typeof(DataGridView).GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance, null, new[] { typeof(DataGridViewCellEventArgs) }, null)
                .Invoke(grid, new object[] { new DataGridViewCellEventArgs(column, row) });
        }

        public static void Until(Func<bool> done)
        {
            Stopwatch watch = Stopwatch.StartNew();
            while (!done())
            {
                // Gives up after 60 seconds instead of hanging the run.
                if (watch.Elapsed.TotalSeconds > 60)
                    throw new TimeoutException();
                // Pumps messages so that timer ticks, worker completions and posted calls run
                // while waiting.
                Application.DoEvents();
                Thread.Sleep(5);
            }
        }

        private void Answer(object sender, EventArgs e)
        {
            // Copied to an array first, because closing a form changes OpenForms during the loop.
            foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => f.Visible).ToArray())
            {
                if (form.GetType().Name == "MessageBoxForm")
                {
                    // The text is read from a private field, because the box shows no standard
                    // control to read it from.
                    Messages.Add((string)form.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form));
                    form.Close();
                }
                else if (form.GetType().Name == "DialogForm")
                {
                    // The first plain ComboBox whose text has no "*" gets the name, so a box
                    // showing a pattern such as "*.xml" is passed over.
                    All<ComboBox>(form).First(c => c.GetType() == typeof(ComboBox) && !c.Text.Contains("*")).Text = FileName;
                    // Save or Open, whichever the dialog offers, then confirms it.
                    All<Button>(form).First(b => b.Text == "Save" || b.Text == "Open").PerformClick();
                }
                else if (form is CustomTypeForm && OnDialog != null)
                {
                    // Run after this tick, so that a message box the action opens is answered.
                    Action<CustomTypeForm> action = OnDialog;
                    // Cleared first, so that later ticks, which keep firing while the script runs,
                    // do not start it again.
                    OnDialog = null;
                    form.BeginInvoke(action, form);
                }
            }
        }

        private static IEnumerable<T> All<T>(Control parent) where T : Control
        {
            // Yields matching controls depth first, each before its own children.
            foreach (Control child in parent.Controls)
            {
                if (child is T)
                    yield return (T)child;
                foreach (T inner in All<T>(child))
                    yield return inner;
            }
        }

        public void Dispose()
        {
            // The timer goes first, so no tick touches a disposed window.
            timer.Dispose();
            if (Main != null)
                Main.Dispose();
            // Cleared so the next test does not see this window.
            Variables.main_Form = null;
            try
            {
                // A folder still in use makes the delete throw IOException, which is ignored and
                // leaves the folder behind.
                Directory.Delete(Dir, true);
            }
            catch (IOException)
            {
            }
        }
    }
}
