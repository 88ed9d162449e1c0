/*
 * Tests the table-reading screen. Choosing a table and ticking columns builds a SELECT, and
 * reading opens a result form whose labels and grid are checked. That form's Excel save is checked
 * by reading the written file back with NPOI. IsSqlOK is called directly for its refusals and for
 * its row cap.
 */
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using FenraTec.Properties;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using Xunit;

namespace FenraTec.Tests
{
    public class ReadTableTests
    {
        private static F30_ReadTable OpenOn(string db)
        {
            Settings.Default.F30SQLiteFile = db;
            return Ui.Open<F30_ReadTable>("btnReadTable");
        }

        /// <summary>
        /// Chooses the table and ticks the columns as a person does, then 読み取り; onShown
        /// runs in F31_ShowTable once its rows are read.
        /// </summary>
        private static void Read(F30_ReadTable f, string table, int[] columns, Ui ui)
        {
            Ui.Get<ComboBox>(f, "cbxTable").SelectedItem = table;
            CheckedListBox list = Ui.Get<CheckedListBox>(f, "lbxColumn");
            // Ticking items 1 and 3 of items yields [id],[note] in the expected SQL; with no
            // ticks, SaveShown still gets every column.
            foreach (int i in columns) list.SetItemChecked(i, true);
            // The mouse-up handler is called after the ticks, so the SQL text reflects them before
            // reading.
            Ui.Call(f, "lbxColumn_MouseUp", list, null);
            using (ui)
            {
                Ui.Click(f, "btnRead");
            }
        }

        private static bool Loaded(F31_ShowTable s)
        {
            return Ui.Get<Label>(s, "lblRecord").Text.Length > 0;
        }

        [Fact]
        public void ReadShowsTheTickedColumnsOfEveryRow()
        {
            string db = Ui.NewDb("CREATE TABLE items (id INTEGER, name TEXT, note TEXT)",
                "INSERT INTO items VALUES (1, 'a', 'x'), (2, 'b', NULL), (3, 'c', 'z')");
            F30_ReadTable f = OpenOn(db);
            string columns = null, rows = null, sql = null;
            List<string> cells = new List<string>();

            Read(f, "items", new[] { 1, 3 }, new Ui().On<F31_ShowTable>(s =>
            {
                // Nothing is read until lblRecord has text, which marks that the rows are loaded.
                if (!Loaded(s)) return false;
                columns = Ui.Get<Label>(s, "lblColumn").Text;
                rows = Ui.Get<Label>(s, "lblRecord").Text;
                foreach (DataGridViewRow r in Ui.Get<DataGridView>(s, "grdView").Rows)
                    cells.Add(r.Cells[0].Value + "|" + r.Cells[1].Value);
                s.Close();
                return true;
            }));
            sql = Ui.Get<TextBox>(f, "txtSQL").Text;

            Assert.Equal("SELECT [id],[note] FROM [items]", sql);
            Assert.Equal("2", columns);
            Assert.Equal("3", rows);
            // Row 2 has a NULL note, which shows as an empty cell.
            Assert.Equal(new[] { "1|x", "2|", "3|z" }, cells);
            Ui.CloseAll();
        }

        /// <summary>
        /// Reads every column of the table into F31_ShowTable, and saves it there as xls.
        /// </summary>
        private static Ui SaveShown(string db, string table, string xls)
        {
            F30_ReadTable f = OpenOn(db);
            Ui ui = new Ui();
            ui.On<F31_ShowTable>(s =>
            {
                if (!Loaded(s)) return false;
                // The save path is chosen on the form's dialog before btnSave is clicked.
                ui.Choose(Ui.Get<SaveFileDialog>(s, "saveDlg"), xls);
                Ui.Click(s, "btnSave");
                s.Close();
                return true;
            });
            Read(f, table, new int[0], ui);
            Ui.CloseAll();
            return ui;
        }

        private static ISheet ReadXls(string xls)
        {
            using (System.IO.FileStream fs = System.IO.File.OpenRead(xls)) return new HSSFWorkbook(fs).GetSheetAt(0);
        }

        [Fact]
        public void ExcelSaveWritesTheHeaderAndEveryShownValue()
        {
            string db = Ui.NewDb("CREATE TABLE items (id INTEGER, name TEXT)",
                "INSERT INTO items VALUES (1, '007'), (2, '日本語')");
            string xls = Ui.TempFile(".xls");

            Assert.Equal(new[] { "Excel保存処理を開始します。", "保存完了" }, SaveShown(db, "items", xls).Messages);
            ISheet sheet = ReadXls(xls);
            List<string> lines = new List<string>();
            for (int r = 0; r <= sheet.LastRowNum; r++)
                lines.Add(string.Join("|", sheet.GetRow(r).Cells.Select(c => c.StringCellValue)));
            Assert.Equal(new[] { "id|name", "1|007", "2|日本語" }, lines);
            // The id value is written as a string cell, not a numeric one.
            Assert.Equal(CellType.String, sheet.GetRow(1).GetCell(0).CellType);

            // A value that cannot be read while the cells are written: the error is shown and the
            // form that was disabled for the writing is enabled again.
            DataTable dt = new DataTable();
            dt.Columns.Add("n");
            dt.Rows.Add("1");
            dt.AcceptChanges();
            // After AcceptChanges and then Delete the row is in the Deleted state, and reading its
            // values throws; this is the failure the save must handle.
            dt.Rows[0].Delete();
            using (Form form = new Form())
            using (Ui ui = new Ui())
            {
                form.Show();
                // Afterwards the form must be enabled again, and exactly one message, the error,
                // is expected.
                CEx.ExcelSave(form, "n.xls", new SaveFileDialog(), dt);
                Assert.True(form.Enabled);
                Assert.Single(ui.Messages);
            }
        }

        [Fact]
        public void ExcelSaveTakesThe256ColumnsAnXlsSheetHolds()
        {
            // 256 columns, c1 to c256, the most an .xls sheet holds; only c1 and c256 get values.
            string columns = string.Join(", ", Enumerable.Range(1, 256).Select(i => "c" + i));
            string db = Ui.NewDb("CREATE TABLE wide (" + columns + ")", "INSERT INTO wide (c1, c256) VALUES ('a', 'z')");
            string xls = Ui.TempFile(".xls");

            Assert.Equal("保存完了", SaveShown(db, "wide", xls).Messages.Last());
            ISheet sheet = ReadXls(xls);
            // Index 255 is the last column of an .xls sheet, and both its header and its value
            // must be written.
            Assert.Equal("c256", sheet.GetRow(0).GetCell(255).StringCellValue);
            Assert.Equal("z", sheet.GetRow(1).GetCell(255).StringCellValue);
        }

        [Fact]
        public void ReadRefusesBadSqlAndCapsAt5000Rows()
        {
            string db = Ui.NewDb("CREATE TABLE big (n INTEGER)", "CREATE TABLE empty (n INTEGER)",
                "WITH RECURSIVE c(n) AS (SELECT 1 UNION ALL SELECT n + 1 FROM c WHERE n < 5001) INSERT INTO big SELECT n FROM c");
            F30_ReadTable f = OpenOn(db);
            // IsSqlOK takes a connection string rather than a bare path.
            string cnst = "Data Source=" + db;
            // Each case stops at a different check: an empty text, a statement that is not a
            // SELECT, DROP anywhere in the text, a table in the text that does not match the
            // chosen one, and a table without rows.
            var checks = new[]
            {
                new { Sql = "", Table = "big", Msg = "SQL文を入力してください。" },
                new { Sql = "UPDATE big SET n = 1", Table = "big", Msg = "SQL文は「SELECT(select)」から始めてください。" },
                new { Sql = "SELECT * FROM big; DROP TABLE big", Table = "big", Msg = "「DROP(drop)」を含むSQL文は取り扱えません。" },
                new { Sql = "SELECT * FROM big", Table = "empty", Msg = "SQL文中のテーブル名が不適切です。" },
                new { Sql = "SELECT * FROM [empty]", Table = "empty", Msg = "レコードが存在しません。" },
            };
            foreach (var c in checks)
            {
                using (Ui ui = new Ui())
                {
                    Assert.False((bool)Ui.Call(f, "IsSqlOK", c.Sql, c.Table, cnst, 0));
                    Assert.Equal(new[] { c.Msg }, ui.Messages);
                }
            }

            // args is kept so its fourth slot can be read after the call; it goes from 0 to 5000.
            object[] args = { "select * from big", "big", cnst, 0 };
            using (Ui ui = new Ui(DialogResult.OK))
            {
                Assert.True((bool)Ui.Call(f, "IsSqlOK", args));
                // 5001 rows exceed the cap, the prompt is answered OK and the read goes on; a
                // lowercase select is accepted.
                Assert.StartsWith("データ数が 5001件と多いので、5000件", ui.Messages.Single());
            }
            Assert.Equal(5000, args[3]);
            Ui.CloseAll();
        }
    }
}
