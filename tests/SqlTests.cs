/*
 * Checks the SQL screen. It checks the templates built from the chosen table's columns for each
 * kind of statement, and the running of typed statements through btnExecute with the prompts and
 * result messages expected. Execute sets the text, clicks and returns the ui whose Messages the
 * tests compare.
 */
using System.Linq;
using System.Windows.Forms;
using FenraTec.Properties;
using Xunit;

namespace FenraTec.Tests
{
    public class SqlTests
    {
        private static F50_SQL OpenOn(string db)
        {
            Settings.Default.F50SQLiteFile = db;
            return Ui.Open<F50_SQL>("btnSQL");
        }

        private static Ui Execute(F50_SQL f, string sql)
        {
            Ui.Get<TextBox>(f, "txtSQL").Text = sql;
            using (Ui ui = new Ui())
            {
                Ui.Click(f, "btnExecute");
                return ui;
            }
        }

        [Fact]
        public void TemplatesAndAnExecutedStatementWithItsCount()
        {
            string db = Ui.NewDb("CREATE TABLE t (a INTEGER, b TEXT)", "INSERT INTO t VALUES (1, 'x'), (2, 'y')");
            F50_SQL f = OpenOn(db);
            TextBox sql = Ui.Get<TextBox>(f, "txtSQL");
            Ui.Get<ComboBox>(f, "cbxTable").SelectedItem = "t";

            Ui.Get<RadioButton>(f, "rdoInsert").Checked = true;
            // Templates bracket the table and column names and leave the values and the WHERE
            // clause blank.
            Assert.Equal("INSERT INTO [t] ([a], [b]) VALUES ( , )", sql.Text);
            Ui.Get<RadioButton>(f, "rdoUpdate").Checked = true;
            Assert.Equal("UPDATE [t] SET [a] = , [b] =  WHERE ", sql.Text);
            Ui.Get<RadioButton>(f, "rdoDelete").Checked = true;
            Assert.Equal("DELETE FROM [t] WHERE ", sql.Text);

            Ui ui = Execute(f, "DELETE FROM [t] WHERE a = 1");
            // A confirmation comes first, then the number of affected rows, which is 1 for a = 1.
            Assert.Equal(new[] { "このSQL文を実行します。", "1件の処理をしました。" }, ui.Messages);
            Assert.Equal(new[] { "2|y" }, Ui.Rows(db, "SELECT * FROM t"));
            Ui.CloseAll();
        }

        [Fact]
        public void DropTakesTheTableOutOfTheListAndAFailureIsShown()
        {
            string db = Ui.NewDb("CREATE TABLE t (a)", "CREATE TABLE u (a)");
            F50_SQL f = OpenOn(db);
            ComboBox tables = Ui.Get<ComboBox>(f, "cbxTable");

            Ui ui = Execute(f, "drop table t");
            // A dropped table is taken out of the table list, so only u remains.
            Assert.Equal("OK", ui.Messages[1]);
            Assert.Equal(new object[] { "u" }, tables.Items.Cast<object>().ToArray());

            ui = Execute(f, "DELETE FROM nothing");
            // A failure message begins with a fixed text followed by CC.NL, and then the error,
            // which names the missing table.
            Assert.StartsWith("このSQL文は、実施不可能です。" + CC.NL, ui.Messages[1]);
            Assert.Contains("nothing", ui.Messages[1]);
            Ui.CloseAll();
        }
    }
}
