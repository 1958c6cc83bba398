/*
 * Checks the restore screen, which moves files back out of a folder that an earlier move filled.
 * The screen works from a key file and an encrypted list of path pairs. WriteRestoreData builds
 * that pair of files in the form the screen reads, and each test opens the screen through Ui and
 * presses Restore.
 */
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using System.Windows.Forms;
using Xunit;

namespace DupliFinder.Tests
{
    public class RestoreTests
    {
        [Fact]
        public void RestoreMovesTheFilesBackAndTellsWhatFailed()
        {
            using (Ui ui = new Ui())
            {
                string moved = Path.Combine(ui.Dir, "moved");
                string home = Path.Combine(ui.Dir, "home");
                Directory.CreateDirectory(moved);
                Directory.CreateDirectory(home);
                // Only a.txt exists in the moved folder. gone.txt is listed but absent, so its
                // restore must fail.
                File.WriteAllText(Path.Combine(moved, "a.txt"), "a");
                WriteRestoreData(moved, "k3y!2345",
                    Path.Combine(moved, "a.txt"), Path.Combine(home, "a.txt"),
                    Path.Combine(moved, "gone.txt"), Path.Combine(home, "gone.txt"));

                Form restore = Show(ui);
                Ui.Get<TextBox>(restore, "pathTxtBox").Text = moved;
                Ui.Get<Button>(restore, "RestoreBtn").PerformClick();

                Assert.Equal("a", File.ReadAllText(Path.Combine(home, "a.txt")));
                // Sorted, because only which rows appear is asserted, not their order.
                Assert.Equal(new[] { "a Succeeded", "gone Failed" }, Ui.Get<DataGridView>(restore, "tmpData").Rows.Cast<DataGridViewRow>()
                    .Select(r => r.Cells["Filename"].Value + " " + r.Cells["Status"].Value).OrderBy(s => s));
                // The moved folder ends empty, so the restore data files go as well.
                Assert.Empty(Directory.GetFiles(moved));
                Assert.Empty(ui.Messages);
            }
        }

        [Fact]
        public void RestoreAsksForAFolderWithRestoreData()
        {
            using (Ui ui = new Ui())
            {
                Form restore = Show(ui);
                Ui.Get<TextBox>(restore, "pathTxtBox").Text = Path.Combine(ui.Dir, "missing");
                Ui.Get<Button>(restore, "RestoreBtn").PerformClick();
                Ui.Get<TextBox>(restore, "pathTxtBox").Text = ui.Dir;
                Ui.Get<Button>(restore, "RestoreBtn").PerformClick();
                // A missing folder and an existing folder without restore data each give their own
                // message, in this order.
                Assert.Equal(new[] { "Invalid Path !", "No Files available to restore !" }, ui.Messages);
            }
        }

        private static Form Show(Ui ui)
        {
            ui.StartMain().performClick("Restore");
            return ui.Screen();
        }

        /// <summary>
        /// The file pair an earlier move leaves: the DES key, and the entries (where each file is
        /// now, where it goes back to) encrypted with it.
        /// </summary>
        private static void WriteRestoreData(string folder, string key, params string[] paths)
        {
            File.WriteAllText(Path.Combine(folder, "RestoreDataInfo.txt"), key + "\r\n");
            StringBuilder text = new StringBuilder();
            // paths must come in pairs of current and original path; an odd count makes paths[i +
            // 1] run past the end.
            for (int i = 0; i < paths.Length; i += 2)
                text.Append(Codes(paths[i])).Append("@keyvalueseperator@").Append(Codes(paths[i + 1])).Append("\r\n");
            // The key must be eight ASCII characters, the eight bytes DES takes, and it serves as
            // both key and IV.
            DESCryptoServiceProvider des = new DESCryptoServiceProvider { Key = Encoding.ASCII.GetBytes(key), IV = Encoding.ASCII.GetBytes(key) };
            // The CryptoStream is disposed before the file, so the final padded block is written
            // before the file closes.
            using (FileStream file = File.Create(Path.Combine(folder, "RestoreData.txt")))
            using (CryptoStream crypto = new CryptoStream(file, des.CreateEncryptor(), CryptoStreamMode.Write))
            {
                byte[] bytes = Encoding.UTF8.GetBytes(text.ToString());
                crypto.Write(bytes, 0, bytes.Length);
            }
        }

        /// <summary>
        /// Writes each character as its decimal code followed by "~UNI~", so "a" becomes "97~UNI~".
        /// </summary>
        private static string Codes(string text)
        {
            return string.Concat(text.Select(c => (int)c + "~UNI~"));
        }
    }
}
