/*
 * Lets the user pick a SQLite database file, lists its tables, shows the chosen table's columns
 * and runs one SQL statement that is either typed or generated into the SQL box. Restoring or
 * choosing a path sets txtDbFile, whose TextChanged runs GetTableList to fill the combo; picking a
 * table fills txtColumn and, with auto-create on, PutSql2Tb writes an INSERT, UPDATE or DELETE
 * template for the checked radio button. Two flags stop handlers from reacting to changes the code
 * itself makes: _eventTb for txtSQL and _eventCbx for the combo. Executing checks the inputs, asks
 * for confirmation, then runs ExecuteSQL.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using System.Data.SQLite;

namespace FenraTec
{
    public partial class F50_SQL : Form
    {
        #region プロパティ

        /// <summary>
        /// When false, txtSQL_TextChanged ignores the change; every code-made write to txtSQL
        /// lowers it, writes, then raises it, so only user typing turns auto-create off.
        /// </summary>
        private bool _eventTb = true;
        /// <summary>
        /// Starts false, so cbxTable_SIChanged ignores selection changes until GetTableList has run
        /// once; it is also false while the combo is being refilled.
        /// </summary>
        private bool _eventCbx;

        #endregion

        #region メソッド

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public F50_SQL()
        {
            InitializeComponent();
        }
        #endregion

        #region 自動生成イベント

        /// <summary>
        /// 戻るボタン押下
        /// </summary>
        private void btnBack_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// SQL文クリアボタン押下
        /// </summary>
        private void btnClearSQL_Click(object sender, EventArgs e)
        {
            // Lowered so that clearing the box does not count as a user edit and uncheck
            // auto-create.
            _eventTb = false; //フラグを落とす
            this.txtSQL.Clear();
            _eventTb = true;  //フラグを立てる
            // Unchecking a radio runs Rdo_CheckedChanged's else branch, which restores its colour.
            if (this.chkAutoSql.Checked)
            {
                //選択を解除する
                this.rdoDelete.Checked = false;
                this.rdoInsert.Checked = false;
                this.rdoUpdate.Checked = false;
            }

        }

        /// <summary>
        /// 実行ボタン押下
        /// </summary>
        private void btnExecute_Click(object sender, EventArgs e)
        {
            // The trimmed text is both checked for emptiness and executed; the file path is not
            // trimmed.
            string sql = this.txtSQL.Text.Trim();
            string file = this.txtDbFile.Text;        //データベースファイル
            if (file.Length == 0)
            {
                CC.ShowMsg("データベースファイルを参照してください。", "EXC");
                this.btnSQLite.Focus();
                return;
            }

            if (sql.Length == 0)
            {
                CC.ShowMsg("SQL文を入力してください。", "EXC");
                this.txtSQL.Focus();
                return;
            }
            // Stops here when CC.MsgCanceled returns true; otherwise the statement runs.
            if (CC.MsgCanceled("このSQL文を実行します。"))
            {
                return;
            }
            ExecuteSQL(file, sql);
        }

        /// <summary>
        /// 履歴ボタン押下
        /// </summary>
        private void btnPathHistory_Click(object sender, EventArgs e)
        {
            // The chosen path is also saved to settings so InitializeForm restores it on the next
            // load; setting txtDbFile reloads the table list through its TextChanged handler.
            using (Fcom_PastFolder f = new Fcom_PastFolder())
            {
                if (f.ShowDialog() == DialogResult.OK)
                {
                    this.txtDbFile.Text = f.FilePath;
                    Properties.Settings.Default.F50SQLiteFile = f.FilePath;
                    Properties.Settings.Default.Save();

                }
            }
        }

        /// <summary>
        /// 参照ボタン押下
        /// </summary>
        private void btnSQLite_Click(object sender, EventArgs e)
        {
            string file = this.txtDbFile.Text;

            // Opens in the current file's folder with its name preselected, or at C:\ with no name
            // when no file is set yet.
            this.openDlg.InitialDirectory = file.Length == 0 ? @"C:\" : Path.GetDirectoryName(file);
            this.openDlg.FileName = file.Length == 0 ? string.Empty : Path.GetFileName(file);
            this.openDlg.Title = "データベースファイルを取得する";

            string filter = CC.GetFilter();
            // An empty filter leaves the dialog's existing filter unchanged.
            if (0 < filter.Length)
            {
                this.openDlg.Filter = filter;
            }
            if (this.openDlg.ShowDialog() == DialogResult.OK)
            {
                file = this.openDlg.FileName;
                // Setting the text fires txtDbFile_TextChanged, which rebuilds the table list.
                this.txtDbFile.Text = file;

                Properties.Settings.Default.F50SQLiteFile = file;
                Properties.Settings.Default.Save();
                CC.SetHistory(file);

            }
        }

        /// <summary>
        /// コンボボックス選択処理
        /// </summary>
        private void cbxTable_SIChanged(object sender, EventArgs e)
        {
            // Skips selections made while GetTableList is rebuilding the list.
            if (!_eventCbx)
            {
                return;
            }

            this.txtColumn.Clear();             //カラム一覧をクリア
            // No table selected: with auto-create on, clears the radios and the SQL box without
            // leaving auto-create; with it off, turns it back on, whose handler shows the radios
            // and clears the box.
            if (this.cbxTable.SelectedIndex < 0)//選択インデックスを確認
            {
                if (this.chkAutoSql.Checked)
                {
                    //選択を解除する
                    this.rdoDelete.Checked = false;
                    this.rdoInsert.Checked = false;
                    this.rdoUpdate.Checked = false;
                    _eventTb = false;              //フラグを落とす
                    this.txtSQL.Clear();
                    _eventTb = true;              //フラグを立てる
                    return;
                }
                this.chkAutoSql.Checked = true; //自動生成はオンにする
                return;
            }

            string colname = string.Empty;
            // Column names are joined one per line with CC.NL; PutSql2Tb splits on the same
            // separator, so both sides must agree. Example: columns id and name give "id", CC.NL,
            // "name".
            List<string> lst = CC.GetTableColumn(this.txtDbFile.Text, this.cbxTable.SelectedItem.ToString());
            if (0 < lst.Count)
            {
                colname = lst[0];
                for (int i = 1; i < lst.Count; i++)
                {
                    colname += CC.NL + lst[i];
                }
                this.txtColumn.Text = colname;      //カラム一覧に設定

                // If no radio is checked, PutSql2Tb writes an empty string, clearing the SQL box.
                if (this.chkAutoSql.Checked)
                {
                    PutSql2Tb();
                    this.txtSQL.Focus();
                }
            }
        }

        /// <summary>
        /// 自動生成チェックボックス変更処理
        /// </summary>
        private void chkAutoSql_CheckedChanged(object sender, EventArgs e)
        {
            // Checking shows the radios and clears the box with the flag lowered; unchecking
            // clears and hides the radios but keeps whatever SQL the user typed.
            if (this.chkAutoSql.Checked)
            {
                this.rdoDelete.Visible = true;
                this.rdoInsert.Visible = true;
                this.rdoUpdate.Visible = true;

                _eventTb = false;              //フラグを落とす
                this.txtSQL.Clear();
                _eventTb = true;              //フラグを立てる
            }
            else
            {
                this.rdoDelete.Checked = false;
                this.rdoDelete.Visible = false;
                this.rdoInsert.Checked = false;
                this.rdoInsert.Visible = false;
                this.rdoUpdate.Checked = false;
                this.rdoUpdate.Visible = false;
            }

        }

        /// <summary>
        /// フォーム閉クロージング
        /// </summary>
        private void Form_Closing(object sender, FormClosingEventArgs e)
        {
            // A new menu form is created and shown each time this form closes.
            F00_Menu f = new F00_Menu();
            f.Show();
        }

        /// <summary>
        /// フォームロード
        /// </summary>
        private void Form_Load(object sender, EventArgs e)
        {
            // CC.SetForm runs before InitializeForm restores the saved file.
            CC.SetForm(this);
            InitializeForm();
        }

        /// <summary>
        /// ラジオボタンチェックイベント
        /// </summary>
        private void Rdo_CheckedChanged(object sender, EventArgs e)
        {
            // Shared by all three radio buttons; checking one unchecks the previous one, which
            // runs this handler again through the else branch to reset its colour.
            RadioButton r = (RadioButton)sender;
            if (r.Checked)
            {
                // Undoing the check re-enters this handler through the else branch, so the colour
                // stays normal.
                if (this.cbxTable.SelectedIndex == -1)
                {
                    r.Checked = false;     //表選択されていない場合、戻す
                    return;
                }
                r.BackColor = System.Drawing.Color.Yellow;
                PutSql2Tb();
                this.txtSQL.Focus();
            }
            else
            {
                r.BackColor = CC.COL_SCB;    //元の色に戻す
            }
        }

        /// <summary>
        /// カラムエンタイベント
        /// </summary>
        private void txtColumn_Enter(object sender, EventArgs e)
        {
            // The column list is read-only, so entering it only moves focus on to the execute
            // button.
            this.btnExecute.Focus();
        }

        /// <summary>
        /// DBファイルエンタイベント
        /// </summary>
        private void txtDbFile_Enter(object sender, EventArgs e)
        {
            this.btnSQLite.Focus();
        }

        /// <summary>
        /// DBファイル転記後処理
        /// </summary>
        private void txtDbFile_TextChanged(object sender, EventArgs e)
        {
            GetTableList();
        }

        /// <summary>
        /// SQLエンタイベント
        /// </summary>
        private void txtSQL_Enter(object sender, EventArgs e)
        {
            // Puts the caret at the end instead of selecting the whole text.
            this.txtSQL.SelectionStart = this.txtSQL.Text.Length;  //文末を選択
        }

        /// <summary>
        /// SQL文キープレス処理
        /// </summary>
        private void txtSQL_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter does not add a line break; it moves focus to the execute button.
            if (e.KeyChar == '\r')
            {
                e.Handled = true;
                this.btnExecute.Focus();        //実行ボタンフォーカス
            }
        }

        /// <summary>
        /// SQLテキストボックス上での文字改変イベント
        /// </summary>
        private void txtSQL_TextChanged(object sender, EventArgs e)
        {
            // Any manual edit while auto-create is on turns it off, which hides and unchecks the
            // radios so later table picks no longer overwrite the text.
            if (_eventTb && this.chkAutoSql.Checked)//テキストボックスを編集した場合
            {
                this.chkAutoSql.Checked = false;      //チェック解除
            }
        }

        #endregion

        #region 自作メソッド

        /// <summary>
        /// DropTable存在確認
        /// </summary>
        /// <param name="vsql"></param>
        /// <returns></returns>
        private bool ContainDropTable(string vsql)
        {
            // Upper-cases the text from CC.RemoveSpace and looks for DROPTABLE anywhere in it, so
            // the match is not limited to the start of the statement.
            string sql = CC.RemoveSpace(vsql);      //空白除去
            return sql.ToUpper().Contains("DROPTABLE"); //true: Droptable
        }

        /// <summary>
        /// SQL文実行
        /// </summary>
        private void ExecuteSQL(string dbFile, string sql)
        {
            string con = "Data Source=" + dbFile;
            using (SQLiteConnection cnn = new SQLiteConnection(con))
            {
                // Open sits outside the try block, so an exception while opening propagates out of
                // ExecuteSQL instead of reaching the catch below.
                cnn.Open();
                using (SQLiteCommand cmd = new SQLiteCommand(sql, cnn))
                {
                    try
                    {
                        int n = cmd.ExecuteNonQuery();
                        // After a DROP the table list is reloaded so the dropped table leaves the
                        // combo; other statements report the count returned by ExecuteNonQuery.
                        if (ContainDropTable(sql)) //Drop文の場合
                        {
                            CC.ShowMsg("OK", "INF");
                            GetTableList();  //テーブル情報を再取得する
                        }
                        else
                        {
                            CC.ShowMsg(n.ToString() + "件の処理をしました。", "INF");
                        }
                    }
                    catch (Exception ex)
                    {
                        // The failed SQL is focused and fully selected so it can be edited and run
                        // again.
                        CC.ShowMsg("このSQL文は、実施不可能です。" + CC.NL + ex.Message, "EXC");
                        this.txtSQL.Focus();
                        this.txtSQL.SelectAll();
                    }
                }
                cnn.Close();
            }
        }

        /// <summary>
        /// テーブル情報取得
        /// </summary>
        private void GetTableList()
        {
            // Runs while _eventCbx may still be true, so resetting an existing selection still
            // reaches cbxTable_SIChanged, which clears the column list and the SQL box.
            this.cbxTable.SelectedIndex = -1;
            this.cbxTable.Items.Clear();
            _eventCbx = false;    //フラグを落とす
            string dbFile = this.txtDbFile.Text;
            if (0 < dbFile.Length)
            {
                List<string> lst = CC.GetTables(dbFile);
                // Tables are added in the order the list returns them; an empty path leaves the
                // combo empty.
                for (int i = 0; i < lst.Count; i++)
                {
                    this.cbxTable.Items.Add(lst[i]);
                }
            }
            _eventCbx = true;    //フラグを立てる
        }
        /// <summary>
        /// フォームの初期化
        /// </summary>
        private void InitializeForm()
        {
            // The designer leaves the box unchecked, so this fires chkAutoSql_CheckedChanged,
            // which shows the radios.
            this.chkAutoSql.Checked = true; //自動生成オン

            // 任意のパスを取得
            string path = Properties.Settings.Default.F50SQLiteFile;

            bool err = false;
            // A saved path is restored only if the file exists and its lower-cased extension is in
            // CC.LstExt; otherwise the setting is cleared. An empty setting is left alone.
            if (0 < path.Length)
            {
                // ファイルが存在するかどうか確認する
                if (File.Exists(path))
                {
                    string ext = Path.GetExtension(path).ToLower();
                    if (CC.LstExt.Contains(ext))
                    {
                        // Triggers GetTableList through txtDbFile_TextChanged.
                        this.txtDbFile.Text = path;
                    }
                    else
                    {
                        err = true;
                    }
                }
                else
                {
                    err = true;
                }
            }


            if (err)
            {
                Properties.Settings.Default.F50SQLiteFile = string.Empty;
                Properties.Settings.Default.Save();
            }

        }

        /// <summary>
        /// 自動生成のSQL文を転記
        /// </summary>
        private void PutSql2Tb()
        {
            if (!this.chkAutoSql.Checked) { return; }

            // テーブルが選択できているかを検証する
            if (this.cbxTable.SelectedIndex < 0) { return; }

            // カラム名取得
            if (this.txtColumn.Text.Length == 0) { return; }

            // 表名を取得
            string tbl = this.cbxTable.SelectedItem.ToString();

            // カラム名を抽出
            string[] lst = this.txtColumn.Text.Split(new string[] { CC.NL }, StringSplitOptions.None);
            // At most 20 columns are used; a 25-column table gets only its first 20.
            int colNo = Math.Min(lst.Length, 20);     //抽出列数

            string sql = string.Empty;

            //サンプルを生成
            if (this.rdoInsert.Checked)
            {
                // Example for table T with columns id, name, age: vals grows from " " to " , , ",
                // giving "INSERT INTO [T] (id, name, age) VALUES ( , , )", with the values left
                // for the user to fill in.
                sql = "INSERT INTO [" + tbl + "] (" + lst[0];
                string vals = " ";
                if (1 < colNo)
                {
                    for (int i = 1; i < colNo; i++)
                    {
                        sql += ", " + lst[i];
                        vals += ", ";
                    }
                }
                sql += ") VALUES (" + vals + ")";
            }
            else if (this.rdoUpdate.Checked)
            {
                // Example for columns id, name: "UPDATE [T] SET id = , name =  WHERE ", with the
                // values and condition left blank.
                sql = "UPDATE [" + tbl + "] SET " + lst[0] + " = ";
                if (1 < colNo)
                {
                    for (int i = 1; i < colNo; i++)
                    {
                        sql += ", " + lst[i] + " = ";
                    }
                }
                sql += " WHERE ";
            }
            else if (this.rdoDelete.Checked)
            {
                sql = "DELETE FROM [" + tbl + "] WHERE ";
            }
            // Prevents the template write from counting as a user edit and unchecking auto-create.
            _eventTb = false;      //フラグを落とす:テクストボックスのイベントを防ぐ
            this.txtSQL.Text = sql;
            _eventTb = true;       //フラグを立てる

        }
        #endregion
    }
}
