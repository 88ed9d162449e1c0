/*
 * Drives the extension editor opened from the menu. One test adds, moves and deletes entries and
 * confirms with OK; the other feeds input that must be refused and then cancels. Edit resets both
 * tests to the same three-entry list, so the final list and the saved setting can be compared with
 * exact values.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using FenraTec.Properties;
using Xunit;

namespace FenraTec.Tests
{
    public class ExtensionTests
    {
        /// <summary>
        /// Opens 拡張子追加・削除 from the menu and runs act inside it.
        /// </summary>
        private static Ui Edit(System.Action<F11_EditExtensions> act, params DialogResult[] answers)
        {
            // The flag and the setting are reset before each run, and the asserts in both tests
            // are worked out from this starting list of three entries.
            CC.IsFirstTime = true;
            Settings.Default.F00Extensions = ".db,.sqlite,.sqlite3";
            F00_Menu menu = new F00_Menu();
            menu.Show();
            // The same ui is returned after its using block, so callers can assert on its Messages
            // once the editor has closed.
            Ui ui = new Ui(answers).On<F11_EditExtensions>(f => { act(f); return true; });
            using (ui)
            {
                Ui.Click(menu, "btnExtensions");
            }
            Ui.CloseAll();
            return ui;
        }

        private static void Select(F11_EditExtensions f, int row)
        {
            DataGridView grid = Ui.Get<DataGridView>(f, "grdView");
            grid.ClearSelection();
            grid.CurrentCell = grid.Rows[row].Cells[0];
            grid.Rows[row].Selected = true;
            Ui.Call(f, "grdView_CellClick", grid, new DataGridViewCellEventArgs(0, row));
        }

        [Fact]
        public void AddMoveDeleteAndOkSaveTheList()
        {
            Ui ui = Edit(f =>
            {
                Ui.Get<TextBox>(f, "txtExtension").Text = ".CSV";
                Ui.Click(f, "btnAdd");
                // Worked trace: after Add the rows are .db,.sqlite,.sqlite3,.CSV, and Up on row 3
                // gives .db,.sqlite,.CSV,.sqlite3.
                Select(f, 3);
                Ui.Click(f, "btnUp");
                Select(f, 0);
                // Delete on row 0 leaves .sqlite,.CSV,.sqlite3.
                Ui.Click(f, "btnDelete");
                // The down arrow moves the highlight from the clicked row; Delete takes the
                // highlighted one.
                Select(f, 0);
                Ui.Call(Ui.Get<DataGridView>(f, "grdView"), "ProcessDownKey", Keys.Down);
                // The down arrow from row 0 moves the highlight to row 1 (.CSV), so this Delete
                // leaves .sqlite,.sqlite3.
                Ui.Click(f, "btnDelete");
                Ui.Click(f, "btnOK");
            });

            // Only the save prompt is expected; the added extension was deleted again, so the
            // setting and the list keep just the two untouched entries.
            Assert.Equal(new[] { "編集結果を保存します。" }, ui.Messages);
            Assert.Equal(".sqlite,.sqlite3", Settings.Default.F00Extensions);
            Assert.Equal(new List<string> { ".sqlite", ".sqlite3" }, CC.LstExt);
        }

        [Fact]
        public void RefusesNoDotNotAlphanumericListedAndEmpty()
        {
            List<bool> cancelled = new List<bool>();
            Ui ui = Edit(f =>
            {
                TextBox box = Ui.Get<TextBox>(f, "txtExtension");
                // Both texts must set Cancel in the Validating handler: one lacks the leading dot,
                // the other holds a character that is neither a letter nor a digit.
                foreach (string text in new[] { "csv", ".c-v" })
                {
                    box.Text = text;
                    CancelEventArgs e = new CancelEventArgs();
                    Ui.Call(f, "txtExtension_Validating", box, e);
                    cancelled.Add(e.Cancel);
                }
                // These go through Add rather than Validating: .DB differs from the listed .db
                // only in case yet is refused as already listed, and a lone space is refused as
                // empty.
                foreach (string text in new[] { ".DB", " " })
                {
                    box.Text = text;
                    Ui.Click(f, "btnAdd");
                }
                Ui.Click(f, "btnCancel");
            });

            Assert.Equal(new[] { true, true }, cancelled);
            Assert.Equal(new[]
            {
                "拡張子の先頭には「.」を付けてください。",
                "拡張子には英数字を使用してください。",
                "この拡張子は登録済みです。",
                "拡張子を入力してください。",
            }, ui.Messages);
            // Cancel leaves the list at its three starting entries.
            Assert.Equal(new List<string> { ".db", ".sqlite", ".sqlite3" }, CC.LstExt);
        }
    }
}
