/*
 * Lets the user pick a SQLite file, choose a table or view, tick columns and build or type a
 * SELECT statement, then checks that statement and opens F31_ShowTable with it. Data moves in a
 * chain of events: a change to txtDbFile runs GetTableList, which fills cbxTable; a table choice
 * fills lbxColumn with "*" plus the table's columns; ticking columns calls PutSql, which rewrites
 * txtSQL while auto mode is on. The _eventTb flag is shared by every code path that writes txtSQL,
 * so that only user typing turns auto mode off. The last file path is kept in settings and
 * restored on load, and closing the form shows a new F00_Menu.
 */
using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.Windows.Forms;

namespace FenraTec
{
  public partial class F30_ReadTable : Form
  {
    /// <summary>
    /// Row cap offered when a query returns more rows; IsSqlOK lowers the returned count to this
    /// value if the user accepts the first prompt.
    /// </summary>
    private const Int32 MAX_REC = 5000;     //タブレットの限界を考慮し最大件数

    /// <summary>
    /// Cleared around code that writes txtSQL, so txtSQL_TextChanged can tell those writes from
    /// user typing and leaves chkAutoSql alone.
    /// </summary>
    private Boolean     _eventTb = true;    //CHANGEイベントを利用してしてよいかどうか

    /*************************************************************************
		 * コンストラクタ
		 *************************************************************************/
    public F30_ReadTable() {
      InitializeComponent();
    }

    /*************************************************************************
		 * [戻る]ボタン↓
		 *************************************************************************/
    private void btnBack_Click(object sender, EventArgs e) {
			Close();
    }

    /*************************************************************************
		 * [SQLクリア]ボタン↓
		 *************************************************************************/
    private void btnClearSQL_Click(object sender, EventArgs e) {
      // Clearing raises TextChanged; with the flag still true, auto mode would switch itself off.
      _eventTb       = false; //CHANGE発生させない
      this.txtSQL.Clear();
      _eventTb       = true;  //CHANGE発生させる

      // Only in auto mode are all ticks removed, "*" included. PutSql is not called, so txtSQL
      // stays empty until the next click or key in the list.
      if(this.chkAutoSql.Checked) {
        for(Int32 i=0; i<this.lbxColumn.Items.Count; i++)
          this.lbxColumn.SetItemChecked(i, false);

        this.lbxColumn.SelectedIndex = -1;  //以前の選択はクリアする
      }
    }

    /*************************************************************************
		 * [履歴]ボタン↓
		 *************************************************************************/
    private void btnPathHistory_Click(object sender, EventArgs e) {
      using(Fcom_PastFolder F = new Fcom_PastFolder()) {
        if(F.ShowDialog() == DialogResult.OK) {
          this.txtDbFile.Text = F.FilePath;
          // Writing txtDbFile.Text raises TextChanged, which reloads the table list; the saved
          // path lets InitializeForm restore the file on the next launch.
          Properties.Settings.Default.F30SQLiteFile = F.FilePath;   //再度起動時の参考として ｺﾝﾄﾛｰﾙをまたいでいるので重要
          Properties.Settings.Default.Save();
        }
      }
    }

    /*************************************************************************
		 * [読み取り開始]ボタン↓
		 *************************************************************************/
    private void btnRead_Click(object sender, EventArgs e) {
      if(this.cbxTable.SelectedIndex < 0) {
        CC.ShowMsg("テーブルを選択してください。", "EXC");
        return;
      }

      String sql   = this.txtSQL.Text.Trim();
      String table = this.cbxTable.SelectedItem.ToString();
      // The connection string is the raw path text with nothing else added.
      String cnst  = "Data Source=" + this.txtDbFile.Text;

      Int32 rCnt;
      // rCnt comes back as the real row count, or MAX_REC if the user accepted the cap.
      if(this.IsSqlOK(sql, table, cnst, out rCnt)) {
        using(F31_ShowTable F = new F31_ShowTable()) {
          F.RowCount = rCnt;
          F.ConStr   = cnst;
          F.SQL      = sql;
          F.Table    = table;
          F.ShowDialog();
        }
      }
    }

    /*************************************************************************
		 * 「SQLite」ボタン↓
		 *************************************************************************/
    private void btnSQLite_Click(object sender, EventArgs e) {
      String prvPath = Properties.Settings.Default.F30SQLiteFile;
      String initDir = "C:\\";    //初期フォルダ
      String fileNam = String.Empty;

      // Example: the saved path points into an existing folder but the file is gone; the dialog
      // opens in that folder with an empty file name. If the folder is gone too, it opens at C:\.
      if(0 < prvPath.Length) {
        String d = System.IO.Path.GetDirectoryName(prvPath);
        if(System.IO.Directory.Exists(d)) {
          initDir = d;
          if(System.IO.File.Exists(prvPath))
            fileNam = System.IO.Path.GetFileName(prvPath);
        }
      }

      this.openDlg.InitialDirectory = initDir;
      this.openDlg.FileName         = fileNam;
      this.openDlg.Title            = "DBファイルを取得する";
      String flt = CC.GetFilter();    //SQLite用のフィルタを取得する
      // If CC returns an empty filter, the dialog keeps whatever filter it already had.
      if(0 < flt.Length) this.openDlg.Filter = flt;

      if(this.openDlg.ShowDialog() == DialogResult.OK) {
        prvPath       = this.openDlg.FileName;
        // This assignment raises TextChanged, which rebuilds cbxTable for the new file.
        this.txtDbFile.Text = prvPath;

        Properties.Settings.Default.F30SQLiteFile = prvPath;
        Properties.Settings.Default.Save();
        CC.SetHistory(prvPath);
      }
    }

    /*************************************************************************
     * テーブル選択変更↓
     *************************************************************************/
    private void cbxTable_SIChanged(object sender, EventArgs e) {
      // Cleared first, so a table with no columns, or no selection at all, leaves the list empty.
      this.lbxColumn.Items.Clear();
      if(0 <= this.cbxTable.SelectedIndex) {
        List<String> cols = CC.GetTableColumn(this.txtDbFile.Text, this.cbxTable.SelectedItem.ToString());
        if(0 < cols.Count) {
          // "*" always sits at index 0; lbxColumn_ItemCheck depends on that position.
          this.lbxColumn.Items.Add("*");
          for(Int32 i=0; i<cols.Count; i++)
            this.lbxColumn.Items.Add(cols[i]);

          // Raises ItemCheck for index 0 as Checked, which runs the loop that unchecks the other
          // columns.
          this.lbxColumn.SetItemChecked(0, true);  // ｱｽﾀﾘｽｸを選択状態に

          if(this.chkAutoSql.Checked)
            this.PutSql();
          else
            this.txtSQL.Clear();
        }
      } else {
        // Order matters: with auto mode still on, this Clear may raise TextChanged and uncheck
        // chkAutoSql, so the next line turns it back on.
        this.txtSQL.Clear();
        this.chkAutoSql.Checked = true; //自動作成に戻しておいて
      }
    }

    /*************************************************************************
     * 自動SQL作成の変更↓
     *************************************************************************/
    private void chkAutoSql_CheckedChanged(object sender, EventArgs e) {
      // Turning auto on rebuilds the SQL from the current ticks; turning it off reaches PutSql,
      // which returns at once.
      if(0 <= cbxTable.SelectedIndex)
        this.PutSql();
    }

    /*************************************************************************
    * 終了直前
    *************************************************************************/
    private void Form_Closing(object sender, FormClosingEventArgs e) {
      F00_Menu F = new F00_Menu();
      F.Show();
    }

    /*************************************************************************
     * 起動時
     *************************************************************************/
    private void Form_Load(object sender, EventArgs e) {
      CC.SetForm(this);
      this.InitializeForm();
    }

    /*************************************************************************
     * リストボックスの現在のアイテムのチェック状態が変更されたき
     *************************************************************************/
    private void lbxColumn_ItemCheck(object sender, ItemCheckEventArgs e) {
      // ItemCheck fires before the new state is stored, so CheckedItems is still stale here; this
      // is why PutSql is driven from MouseUp and KeyUp instead.
      Int32 idx = e.Index;

      // Keeps "*" and named columns exclusive: checking "*" unchecks every column, and checking a
      // column unchecks "*". The nested SetItemChecked calls re-enter this handler with Unchecked,
      // which does nothing, so unchecking can leave no item ticked.
      if(idx==0) {
        if(e.NewValue == CheckState.Checked) {
          for(Int32 i = 1; i<this.lbxColumn.Items.Count; i++)
            this.lbxColumn.SetItemChecked(i, false);
          return;
        }
      } else {
        if(e.NewValue == CheckState.Checked) {
          this.lbxColumn.SetItemChecked(0, false);
          return;
        }
      }
    }

    /*************************************************************************
     * リストボックスにキー操作があったとき
     *************************************************************************/
    private void lbxColumn_KeyUp(object sender, KeyEventArgs e) {
      // Space toggles the focused item, and by KeyUp the new state is stored.
      if(e.KeyCode == Keys.Space)
        PutSql();
    }

    /*************************************************************************
     * リストボックスにマウス操作があったとき
     *************************************************************************/
    private void lbxColumn_MouseUp(object sender, MouseEventArgs e) {
      this.PutSql();
    }

    /*************************************************************************
     * リストボックス選択アイテムの変更時↓
     * リストボックスにフォーカスがきて、アイテムを選択状態に勝手に変更されると
     * 困るので、選択状態を消しておく。
     *************************************************************************/
    private void lbxColumn_SIChanged(object sender, EventArgs e) {
      // Setting -1 raises this event again; the guard stops the loop on that second call.
      if(0 <= this.lbxColumn.SelectedIndex) {
        this.lbxColumn.SelectedIndex = -1; //選択状態を消す
      }
    }

    /*************************************************************************
     * テキスト取得テキストボックスにフォーカスがきたとき↓
     * フォーカスが来たときにカーソル点滅はうざいので、ボタンにフォーカスを
     * 置いておく。
     *************************************************************************/
    private void txtDbFile_Enter(object sender, EventArgs e) {
      this.btnSQLite.Focus();
    }

    /*************************************************************************
     * テキスト変更時
     * DBファイルパスの文字が変更された時
     *************************************************************************/
    private void txtDbFile_TextChanged(object sender, EventArgs e) {
      this.GetTableList();
    }

    /*************************************************************************
     * SQLテキストにキーを押下されたとき
     *************************************************************************/
    private void txtSQL_KeyPress(object sender, KeyPressEventArgs e) {
      // The Enter key inserts no character and moves focus to the Read button.
      if(e.KeyChar == '\r') {         //ｷｬﾘｯｼﾞﾘﾀｰﾝ
        e.Handled = true;             //ﾁｬｲﾑｳﾞｧｲの発行を避ける
        this.btnRead.Focus();
      }
    }

    /*************************************************************************
     * SQLテキストの文字が変更された時
     * 自動SQL作成をオフにしておく
     *************************************************************************/
    private void txtSQL_TextChanged(object sender, EventArgs e) {
      // Reaches here with _eventTb true only from user edits, which end auto mode so typed SQL is
      // not overwritten.
      if(_eventTb && this.chkAutoSql.Checked) this.chkAutoSql.Checked = false;   //自動作成を中止
    }

    /*************************************************************************
		 * 
		 * ﾒｿｯﾄﾞ群
		 * 
		 *************************************************************************/
    /*------------------------------------------------------------------
     * SQLにキォーリエラーがないかどうか確認する
     *------------------------------------------------------------------*/
    private Boolean IsSqlOK(String sql, String table, String cnst, out Int32 count) {
      // Zeroed first, so every early return hands back 0.
      count = 0;
      Int32 clmCnt = 0;

      if(sql.Length == 0) {
        CC.ShowMsg("SQL文を入力してください。", "EXC");
        return false;
      }

      // The caller already trimmed the text, so leading spaces don't fail this check; "select *
      // from T" passes, while text shorter than six characters is rejected before Substring can
      // throw.
      if(6 > sql.Length || sql.Substring(0,6).ToUpper() != "SELECT") {
        CC.ShowMsg("SQL文は「SELECT(select)」から始めてください。", "EXC");
        return false;
      }

      // Matches DROP anywhere in the text, in any case.
      if(sql.ToUpper().Contains("DROP")) {
        CC.ShowMsg("「DROP(drop)」を含むSQL文は取り扱えません。", "EXC");
        return false;
      }

      //SQL文にテーブル名が入っているか確認する
      String sql2   = CC.RemoveSpace(sql).ToUpper();    //全半角スペースを取り除いて
      // Example: table "Items" and "SELECT * FROM [Items]" give "SELECT*FROM[ITEMS]", which
      // contains "FROM[ITEMS"; "select a from items" contains "FROMITEMS".
      String FROM1  = "FROM" + table.ToUpper();         //1つ目の入力規則に従う場合
      String FROM2  = "FROM[" + table.ToUpper();        //2つ目の入力規則に従う場合
      if(!sql2.Contains(FROM1) && !sql2.Contains(FROM2)) {
        CC.ShowMsg("SQL文中のテーブル名が不適切です。", "EXC");
        return false;
      }

      //SQL文法違反チェック
      using(SQLiteConnection con = new SQLiteConnection(cnst)) {
        try {
          using(SQLiteDataAdapter adp = new SQLiteDataAdapter(sql, con)) {
            System.Data.DataTable dt = new System.Data.DataTable();
            adp.Fill(dt);
            count = dt.Rows.Count;
            clmCnt = dt.Columns.Count;         //列数も取得しておく
          }
        } catch(Exception e) {    // 例外発生
          CC.ShowMsg(e.Message, "EXC");
          return false;
        }
      }

      if(clmCnt == 0) {
        CC.ShowMsg("読み取る列が存在しません。", "EXC");
        return false;
      }

      if(count == 0) {
        CC.ShowMsg("レコードが存在しません。", "EXC");
        return false;
      }

      //件数が多い場合の処置
      if(MAX_REC < count) {
        String msg = "データ数が " + count + "件と多いので、" + MAX_REC + "件に絞って読み取ります。";
        if(CC.MsgCanceled(msg)) {
          if(CC.MsgCanceled("全件のデータを読み取りますか？", true)) {
            CC.ShowMsg("データ読み取りを中止します。", "INF");
            return false;
          }
        } else {
          count = MAX_REC;
        }
      }

      return true;      //OK
    }

    /*---------------------------------------------------------------
     * テーブル選択リストを組み立てる。
     *---------------------------------------------------------------*/
    private void GetTableList() {
      // Reset before clearing, so that if a table was selected, cbxTable_SIChanged runs with -1
      // and empties the columns and SQL.
      this.cbxTable.SelectedIndex = -1;
      this.cbxTable.Items.Clear();
      String s = this.txtDbFile.Text;
      // An empty path leaves the combo box empty.
      if(0 < s.Length) {
        List<String> tvs = CC.GetTableViews(s);
        for(Int32 i = 0; i < tvs.Count; i++)
          this.cbxTable.Items.Add(tvs[i]);
      }
    }

    /*------------------------------------------------------------
     * 初期化
     *------------------------------------------------------------*/
    private void InitializeForm() {
      // Set before the path is restored; at load no table is selected, so CheckedChanged builds no
      // SQL.
      this.chkAutoSql.Checked = true;

      String path = Properties.Settings.Default.F30SQLiteFile;
      Boolean fileDel = false;      //読み取れないファイルかどうか
      if(0 < path.Length) {         //起動時の参考
        if(System.IO.File.Exists(path)) {
          String ext = System.IO.Path.GetExtension(path).ToLower();
          // Compares the lowercased extension, dot included, against CC.LstExt.
          if(CC.LstExt.Contains(ext)) {
            this.txtDbFile.Text = path;
          } else {
            fileDel  = true;
          }
        } else {
          fileDel  = true;
        }
      }

      // A missing file or an unlisted extension clears the saved path, so the next launch won't
      // try it again.
      if(fileDel) {
        //読み取れないファイルの場合はパスをクリア
        Properties.Settings.Default.F30SQLiteFile = String.Empty;
        Properties.Settings.Default.Save();
      }
    }

   /*------------------------------------------------------------
    * SQL作成を自動化する（条件が複雑になると手動推奨）
    *------------------------------------------------------------*/
    private void PutSql() {
      if(!chkAutoSql.Checked) return;

      // No ticked item gives an empty SQL box rather than "SELECT  FROM".
      if(lbxColumn.CheckedItems.Count == 0) {
        _eventTb               = false;      //CHANGE発生させない
        this.txtSQL.Clear();
        _eventTb               = true;       //CHANGE発生させる
        return;
      }

      //SELECT文の作成
      String sql = String.Empty;
      // Example: items "*", "Id", "Name" with Id and Name ticked give ",Id,Name", then "Id,Name",
      // then "SELECT Id,Name FROM [T]".
      for(Int32 i = 0; i < this.lbxColumn.Items.Count; i++) {
        if(this.lbxColumn.GetItemChecked(i))
          sql = sql + "," + this.lbxColumn.Items[i].ToString();
      }
      if(0 < sql.Length) sql = sql.Substring(1);   //1文字目の","を除く

      _eventTb               = false;      //CHANGE発生させない
      // The bracketed table name matches the "FROM[" form that IsSqlOK looks for.
      this.txtSQL.Text       = "SELECT " + sql + " FROM [" + this.cbxTable.SelectedItem.ToString() + "]";
      _eventTb               = true;       //CHANGE発生させる
    }

  }
}
