/*
 * Runs the import wizard end to end. OpenImport sets the destination and source type through
 * settings, opens the screen from the menu and picks the source file. Next moves on to the
 * existing-table or new-table form with a handler for it, and Import fills the mapping grid and
 * clicks import. Sources are a fixed Access file and .xls files built with NPOI, destinations are
 * fresh SQLite files, and the results are read back with SQL.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using FenraTec.Properties;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using Xunit;

namespace FenraTec.Tests
{
    public class ImportTests
    {
        /// <summary>
        /// The Access sample is found five folders above the test output directory; the tests
        /// expect a single table, DateTest, holding six rows.
        /// </summary>
        private static readonly string Mdb = Path.GetFullPath(Path.Combine(
            AppDomain.CurrentDomain.BaseDirectory, "../../../../../shared/data/DateTestDatabase.mdb"));

        /// <summary>
        /// An .xls whose sheets each hold the rows, cells split by "|"; numbers are stored as
        /// numbers.
        /// </summary>
        private static string MakeXls(string[] sheets, params string[] rows)
        {
            string path = Ui.TempFile(".xls");
            HSSFWorkbook wb = new HSSFWorkbook();
            foreach (string name in sheets)
            {
                ISheet sheet = wb.CreateSheet(name);
                for (int r = 0; r < rows.Length; r++)
                {
                    string[] cells = rows[r].Split('|');
                    IRow row = sheet.CreateRow(r);
                    for (int c = 0; c < cells.Length; c++)
                    {
                        double d;
                        // A cell that parses as a number is stored as numeric, so "1.5" becomes a
                        // numeric cell while "a" stays a string.
                        if (double.TryParse(cells[c], out d)) row.CreateCell(c).SetCellValue(d);
                        else row.CreateCell(c).SetCellValue(cells[c]);
                    }
                }
            }
            using (FileStream fs = File.Create(path)) wb.Write(fs);
            return path;
        }

        /// <summary>
        /// Opens データインポート from the menu on the destination file, and picks the source
        /// file through its dialog.
        /// </summary>
        private static F40_ImportData OpenImport(string dest, bool access, string source)
        {
            Settings.Default.F40SQLiteFile = dest;
            Settings.Default.F40RdoAccess = access;
            F40_ImportData f = Ui.Open<F40_ImportData>("btnImportData");
            if (source != null)
            {
                // The dialog named after the source type gets the chosen file, and the matching
                // button opens it.
                using (new Ui().Choose(Ui.Get<OpenFileDialog>(f, access ? "openDlgAccess" : "openDlgExcel"), source))
                {
                    Ui.Click(f, access ? "btnAccess" : "btnExcel");
                }
            }
            return f;
        }

        private static Ui Next<T>(F40_ImportData f, Func<T, bool> act, params DialogResult[] answers) where T : Form
        {
            // The same ui is returned after its using block, so callers can assert on its
            // Messages.
            Ui ui = new Ui(answers).On(act);
            using (ui)
            {
                Ui.Click(f, "btnNext");
            }
            return ui;
        }

        /// <summary>
        /// Sets column 1 of each grid row to the given value, and clicks インポート.
        /// </summary>
        private static void Import(Form f, params string[] values)
        {
            DataGridView grid = Ui.Get<DataGridView>(f, "grdView");
            // values[i] goes to row i, so an empty string leaves that row unmapped or untyped, as
            // the asserts below show.
            for (int i = 0; i < values.Length; i++) grid.Rows[i].Cells[1].Value = values[i];
            Ui.Click(f, "btnImport");
        }

        private static object[] Items(Form f, string combo)
        {
            return Ui.Get<ComboBox>(f, combo).Items.Cast<object>().ToArray();
        }

        [Fact]
        public void AccessTableIntoAnExistingTableKeepingItsRows()
        {
            string db = Ui.NewDb("CREATE TABLE dt (id INTEGER, txt TEXT, extra TEXT)", "INSERT INTO dt VALUES (0, 'old', 'e')");
            F40_ImportData f = OpenImport(db, true, Mdb);
            Assert.Equal(new object[] { "DateTest" }, Items(f, "cbxAcTable"));
            Ui.Get<ComboBox>(f, "cbxAcTable").SelectedItem = "DateTest";
            Ui.Get<ComboBox>(f, "cbxSqlTable").SelectedItem = "dt";

            Ui ui = Next<F41_Import2OldTable>(f, f41 =>
            {
                // DateTest has six rows, and that count is shown before importing.
                Assert.Equal("6", Ui.Get<Label>(f41, "lblRecord").Text);
                // Only id and txt receive source columns; extra is left empty, and the expected
                // rows show it as ~ while the old row keeps 'e'.
                Import(f41, "[IDCol]", "[ShortTextCol]", "");
                return true;
            });

            Assert.Equal(new[] { "インポートを開始します。", "OK" }, ui.Messages);
            // In append mode the existing row 0|old|e stays, and the six Access rows follow it in
            // order.
            Assert.Equal(new[] { "0|old|e", "1|Hello|~", "2|Year 1999|~", "3|Pre-1900 years|~", "4|Pre-1000 years|~",
                "5|Escaped new line \\r\\n in field|~", "6|No new line|~" }, Ui.Rows(db, "SELECT * FROM dt"));
            Ui.CloseAll();
        }

        [Fact]
        public void ExcelSheetIntoAnExistingTableDeletingItsRows()
        {
            string db = Ui.NewDb("CREATE TABLE dt (id INTEGER, txt TEXT, extra TEXT)", "INSERT INTO dt VALUES (0, 'old', 'e')");
            string xls = MakeXls(new[] { "Sheet1" }, "code|name", "1|a", "2|b");
            F40_ImportData f = OpenImport(db, false, xls);
            Ui.Get<ComboBox>(f, "cbxSheet").SelectedItem = "Sheet1";
            Ui.Get<ComboBox>(f, "cbxSqlTable").SelectedItem = "dt";
            bool open = false;

            Ui ui = Next<F41_Import2OldTable>(f, f41 =>
            {
                // Replace mode empties the table before inserting, so row 0 must be gone
                // afterwards.
                Ui.Get<RadioButton>(f41, "rdoReplace").Checked = true;
                // The source file is gone by the time インポート is clicked.
                File.Move(xls, xls + ".gone");
                Import(f41, "[code]", "[name]");
                // The first attempt fails on the missing file; the form must stay open so the
                // second attempt can run on it.
                open = f41.Visible;
                File.Move(xls + ".gone", xls);
                Import(f41, "[code]", "[name]");
                return true;
            });

            Assert.True(open);
            // Messages[1] is the error from the failed attempt and is not compared; the retry adds
            // the start prompt and OK.
            Assert.Equal("インポートを開始します。", ui.Messages[0]);
            Assert.Equal(new[] { "インポートを開始します。", "OK" }, ui.Messages.Skip(2));
            // The header row code|name supplies the column names, so only the two data rows land,
            // and the old row was deleted.
            Assert.Equal(new[] { "1|a|~", "2|b|~" }, Ui.Rows(db, "SELECT * FROM dt"));
            Ui.CloseAll();
        }

        [Fact]
        public void SheetsWhoseNamesHoldASpaceAreListed()
        {
            F40_ImportData f = OpenImport(Ui.NewDb(), false, MakeXls(new[] { "Sheet1", "My Sheet" }, "a", "1"));
            // Both sheets are listed by name, including the one whose name holds a space.
            Assert.Equal(new object[] { "Sheet1", "My Sheet" }, Items(f, "cbxSheet"));
            Ui.CloseAll();
        }

        [Fact]
        public void NextRefusesWithoutSourceTableDestinationOrAFreeNewName()
        {
            // There is neither a destination nor a source at the start; each step below adds one
            // missing piece, and each Next click expects the next refusal, five in all.
            F40_ImportData f = OpenImport(string.Empty, true, null);
            using (Ui ui = new Ui())
            {
                Ui.Click(f, "btnNext");
                using (new Ui().Choose(Ui.Get<OpenFileDialog>(f, "openDlgAccess"), Mdb)) Ui.Click(f, "btnAccess");
                Ui.Click(f, "btnNext");
                Ui.Get<ComboBox>(f, "cbxAcTable").SelectedItem = "DateTest";
                Ui.Click(f, "btnNext");
                Ui.Get<TextBox>(f, "txtDbFile").Text = Ui.NewDb("CREATE TABLE t (a)");
                Ui.Get<RadioButton>(f, "rdoNewTable").Checked = true;
                Ui.Click(f, "btnNext");
                // T differs from the existing table t only in case, and is refused as a name
                // already in use.
                Ui.Get<TextBox>(f, "txtSqlTable").Text = "T";
                Ui.Click(f, "btnNext");

                Assert.Equal(new[]
                {
                    "Accessファイルを取得してください。",
                    "Accessテーブルを選択してください。",
                    "インポート先DBファイルを取得してください。",
                    "新規テーブル名を入力してください。",
                    "このテーブル名は使用されています。",
                }, ui.Messages);
            }
            Ui.CloseAll();
        }

        [Fact]
        public void ExcelSheetAndAccessTableIntoNewTablesWithTheChosenTypes()
        {
            string db = Ui.NewDb();
            F40_ImportData f = OpenImport(db, false, MakeXls(new[] { "Sheet1" }, "code|name|price", "1|a|1.5", "2|b|2"));
            Ui.Get<ComboBox>(f, "cbxSheet").SelectedItem = "Sheet1";
            Ui.Get<TextBox>(f, "txtSqlTable").Text = "fromExcel";
            string[] types = null;
            Next<F42_Import2NewTable>(f, f42 =>
            {
                types = Ui.Get<DataGridView>(f42, "grdView").Rows.Cast<DataGridViewRow>()
                    .Select(r => r.Cells[0].Value + " " + r.Cells[1].Value).ToArray();
                Import(f42, CC.TYP_INT, "", CC.TYP_REA);
                return true;
            });

            // The new-table grid proposes TEXT for every Excel column, numeric cells included.
            Assert.Equal(new[] { "[code] TEXT", "[name] TEXT", "[price] TEXT" }, types);
            // name got no type and is left out, so only code INTEGER and price REAL are created;
            // price 2 is stored as real even though it shows as 2.
            Assert.Equal(new[] { "code|INTEGER", "price|REAL" }, Ui.Rows(db, "SELECT name, type FROM pragma_table_info('fromExcel')"));
            Assert.Equal(new[] { "1|integer|1.5|real", "2|integer|2|real" },
                Ui.Rows(db, "SELECT code, typeof(code), price, typeof(price) FROM fromExcel"));
            Assert.Contains("fromExcel", Items(f, "cbxSqlTable"));

            f = OpenImport(db, true, Mdb);
            Ui.Get<ComboBox>(f, "cbxAcTable").SelectedItem = "DateTest";
            Ui.Get<RadioButton>(f, "rdoNewTable").Checked = true;
            Ui.Get<TextBox>(f, "txtSqlTable").Text = "fromAccess";
            Next<F42_Import2NewTable>(f, f42 =>
            {
                // Six Access columns: IDCol gets INTEGER, DateCol gets TYP_NON, ShortTextCol gets
                // TEXT, and the three left empty are not created.
                Import(f42, CC.TYP_INT, "", CC.TYP_NON, "", "", CC.TYP_TXT);
                return true;
            });

            // The TYP_NON choice yields DateCol with an empty declared type.
            Assert.Equal(new[] { "IDCol|INTEGER", "DateCol|", "ShortTextCol|TEXT" },
                Ui.Rows(db, "SELECT name, type FROM pragma_table_info('fromAccess')"));
            // The first row shows DateCol stored as date-time text; all six rows are imported.
            Assert.Equal("1|2021-12-02 00:00:00|Hello", Ui.Rows(db, "SELECT * FROM fromAccess").First());
            Assert.Equal(6, Ui.Rows(db, "SELECT * FROM fromAccess").Count);
            // The new table must also appear in the screen's list of destination tables.
            Assert.Contains("fromAccess", Items(f, "cbxSqlTable"));
            Ui.CloseAll();
        }

        [Fact]
        public void NewTableRefusesWithNoTypedColumnAndLeavesNoTableOnAnError()
        {
            // A view named v already exists, so creating a table v later fails with an error that
            // mentions "already".
            string db = Ui.NewDb("CREATE TABLE t (a)", "CREATE VIEW v AS SELECT a FROM t");
            string xls = MakeXls(new[] { "Sheet1" }, "a", "1");
            F40_ImportData f = OpenImport(db, false, xls);
            Ui.Get<ComboBox>(f, "cbxSheet").SelectedItem = "Sheet1";
            Ui.Get<RadioButton>(f, "rdoNewTable").Checked = true;
            Ui.Get<TextBox>(f, "txtSqlTable").Text = "v";
            bool open = false;
            Ui ui = Next<F42_Import2NewTable>(f, f42 =>
            {
                // A grid with no typed column is refused before the start prompt.
                Import(f42, "");
                // The source file is gone by the time インポート is clicked.
                File.Move(xls, xls + ".gone");
                Import(f42, CC.TYP_TXT);
                File.Move(xls + ".gone", xls);
                Import(f42, CC.TYP_TXT);
                open = f42.Visible;
                Ui.Click(f42, "btnBack");
                return true;
            });

            // Expected messages: [0] the refusal, [1] the start prompt of the missing-file
            // attempt, [2] its error (not compared), [3] the start prompt of the retry, [4] the
            // name clash.
            Assert.Equal("インポートするカラムの型を設定してください。", ui.Messages[0]);
            Assert.Equal("インポートを開始します。", ui.Messages[1]);
            Assert.Equal("インポートを開始します。", ui.Messages[3]);
            Assert.Contains("already", ui.Messages[4]);
            Assert.True(open);
            // None of the failed attempts leaves a new table behind; only t remains.
            Assert.Equal(new[] { "t" }, Ui.Rows(db, "SELECT name FROM sqlite_master WHERE type = 'table'"));
            Ui.CloseAll();
        }
    }
}
