/*
 * Checks the path-history dialog reached from the SQL screen. The history file is written directly
 * with chosen Ids, the dialog is driven, and then the screen's text box, the saved setting and the
 * rewritten file are compared. The second test checks which entry is listed first.
 */
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using FenraTec.Properties;
using Xunit;

namespace FenraTec.Tests
{
    public class HistoryTests
    {
        /// <summary>
        /// Writes history lines "Id&lt;:&gt;Time&lt;:&gt;Path" for new SQLite files, Ids as given.
        /// </summary>
        private static string[] WriteHistory(params int[] ids)
        {
            string[] paths = ids.Select(i => Ui.NewDb()).ToArray();
            // Backslashes are turned into slashes before GetFullPath, so the folder of the history
            // file resolves where '/' is the separator.
            Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(CC.HIST_TXT.Replace('\\', '/'))));
            File.WriteAllLines(CC.HIST_TXT, ids.Select((id, i) => id + "<:>2026-01-01 00:00:00<:>" + paths[i]), Encoding.Default);
            return paths;
        }

        private static DataGridView Grid(Fcom_PastFolder f)
        {
            return Ui.Get<DataGridView>(f, "grdView");
        }

        [Fact]
        public void TheChosenPathReachesTheScreenAndDeleteRewritesTheFile()
        {
            string[] paths = WriteHistory(1, 2);
            // The setting is emptied, so the path asserted afterwards can only come from the
            // history choice.
            Settings.Default.F50SQLiteFile = string.Empty;
            F50_SQL screen = Ui.Open<F50_SQL>("btnSQL");

            using (new Ui().On<Fcom_PastFolder>(f =>
            {
                // The higher Id is listed first, so row 1 is entry 1; deleting it leaves entry 2
                // alone as row 0, which is then chosen.
                Grid(f).Rows[1].Selected = true;
                Ui.Click(f, "btnDelete");
                Grid(f).Rows[0].Selected = true;
                Ui.Click(f, "btnOK");
                return true;
            }))
            {
                Ui.Click(screen, "btnPathHistory");
            }

            Assert.Equal(paths[1], Ui.Get<TextBox>(screen, "txtDbFile").Text);
            Assert.Equal(paths[1], Settings.Default.F50SQLiteFile);
            // Only the line for Id 2 may remain in the rewritten file, in the same format it was
            // written in.
            Assert.Equal(new[] { "2<:>2026-01-01 00:00:00<:>" + paths[1] }, File.ReadAllLines(CC.HIST_TXT, Encoding.Default));
            Ui.CloseAll();
        }

        [Fact]
        public void TheNewestEntryComesFirstFromTenEntriesOn()
        {
            // Entry 10 must head the grid, so the newest-first order has to hold once the Ids
            // reach two digits.
            string[] paths = WriteHistory(9, 10);
            F50_SQL screen = Ui.Open<F50_SQL>("btnSQL");
            string first = null;

            using (new Ui().On<Fcom_PastFolder>(f =>
            {
                first = Grid(f).Rows[0].Cells["clmPath"].Value.ToString();
                f.Close();
                return true;
            }))
            {
                Ui.Click(screen, "btnPathHistory");
            }

            Assert.Equal(paths[1], first);
            Ui.CloseAll();
        }
    }
}
