/*
 * Gathers the shared constants and static helpers the forms use: OLE DB connection-string prefixes
 * and dialog filters for Access and Excel files, schema lookups against Access, Excel and SQLite
 * sources, a recent-file history kept as a delimited text file, and small message-box, grid, key
 * and string utilities. The schema helpers either open and close their own connections or take an
 * SQLite connection from the caller, and return bracketed column names or table names, falling
 * back to an empty list on SQLite errors. The history path runs through GetHistory, which reads
 * and filters the file, and SetHistory, which merges a new path into that list and rewrites the
 * file. Mutable static fields such as LstExt, FilterEx and PreCnStEx are set elsewhere and read
 * here and by CEx.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.OleDb;
using System.Data.SQLite;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace FenraTec
{
    public class CC
    {
        #region " FIELD "
        /// <summary>
        /// The history file sits inside BASE_FLD; CreateHistoryFile creates that folder before
        /// writing the file, and GetHistory and SetHistory both read and rewrite it.
        /// </summary>
        public readonly static string HIST_TXT = 
            Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + @"\Clikington\SqliteHistory.txt";
        private readonly static string BASE_FLD = 
            Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + @"\Clikington";

        /// <summary>
        /// Split needs a string array, so the delimiter is wrapped once here; DLMT_HIST is a const,
        /// so its value is available regardless of static field initialization order.
        /// </summary>
        private readonly static string[] ADLMT_HIST = new string[] { DLMT_HIST };

        /// <summary>
        /// Each provider prefix ends with "Data Source=", so a caller appends the database or
        /// workbook path directly to form the full connection string.
        /// </summary>
        public const string CNST_AC0 = "Provider=Microsoft.Jet.OLEDB.4.0;Password=;Data Source=";
        public const string CNST_AC7 =
            "Provider=Microsoft.ACE.OLEDB.12.0;Jet OLEDB:Database Password=;Data Source=";
        public const string CNST_EX0 = "Provider=Microsoft.Jet.OLEDB.4.0;Extended Properties=Excel 8.0;Data Source=";
        public const string CNST_EX7 =
            "Provider=Microsoft.ACE.OLEDB.12.0;Extended Properties=Excel 12.0;Data Source=";

        public static bool IsFirstTime = true;

        /// <summary>
        /// Separates Id, Time and Path on each history line; a path that itself contained this
        /// sequence would split into more than three parts and be skipped by GetHistory.
        /// </summary>
        public const string DLMT_HIST = "<:>";

        /// <summary>
        /// Dialog filters use the "description|pattern" pairs that FileDialog.Filter expects.
        /// </summary>
        public const string FLT_AC0 = "Accessファイル (*.mdb)|*.mdb";
        public const string FLT_AC7 = "Accessファイル (*.accdb;*.mdb)|*.accdb;*.mdb";
        /// <summary>
        /// Extensions for GetFilter, each expected to start with a dot such as ".db"; an empty
        /// entry would make Substring(1) throw.
        /// </summary>
        public static List<string> LstExt;
        public static string FilterAc = string.Empty;
        public const string FLT_EX0 = "Excelファイル (*.xls)|*.xls";
        public const string FLT_EX7 = "Excelファイル (*.xls*)|*.xls*";
        public static string FilterEx = string.Empty;

        /// <summary>
        /// Holds the provider prefix chosen for the session; CEx.ExcelSave compares PreCnStEx with
        /// CNST_EX0 to decide whether the .xls size limits apply.
        /// </summary>
        public static string PreCnStAc = string.Empty;
        public static string PreCnStEx = string.Empty;

        /// <summary>
        /// SQLite's internal table that holds AUTOINCREMENT counters; GetTables and GetTableViews
        /// drop it from their results.
        /// </summary>
        public const string SQL_SEQ = "sqlite_sequence";
        public const string TYP_INT = "INTEGER";
        public const string TYP_NON = "NONE";
        public const string TYP_NUM = "NUMERIC";
        public const string TYP_REA = "REAL";
        public const string TYP_TXT = "TEXT";

        #region " COLOR "
        public static readonly Color COL_CTR = SystemColors.Control;
        public static readonly Color COL_SCB = SystemColors.ScrollBar;
        public static readonly Color COL_WIN = SystemColors.Window;
        #endregion " COLOR "

        public static readonly string NL = Environment.NewLine;

        #region " MSGICON "
        public const MessageBoxButtons BTN_OK = MessageBoxButtons.OK;
        public const MessageBoxButtons BTN_OKCANCEL = MessageBoxButtons.OKCancel;

        public const MessageBoxIcon ICON_ERR = MessageBoxIcon.Hand;
        public const MessageBoxIcon ICON_EXC = MessageBoxIcon.Exclamation;
        public const MessageBoxIcon ICON_INF = MessageBoxIcon.Information;
        public const MessageBoxIcon ICON_QTN = MessageBoxIcon.Question;
        public const DialogResult RSLT_CANCEL = DialogResult.Cancel;
        public const DialogResult RSLT_OK = DialogResult.OK;

        /// <summary>
        /// Mode strings for ShowMsg; only INF changes its icon, so ERR and EXC both produce a
        /// warning box.
        /// </summary>
        public const string ERR = "ERR";
        public const string EXC = "EXC";
        public const string INF = "INF";

        public const string MSG_TTL = "FenraTec";
        #endregion " MSGICON "

        #region " REGISTRY "
        public const string REG_MAIN_KEY = @"SOFTWARE\Zalvezo\FenraTec";

        #endregion " REGISTRY "

        #endregion " FIELD "

        #region " METHOD "

        /// <summary>
        /// Access のカラム名を取得します
        /// </summary>
        /// <param name="cnst"></param>
        public static List<string> GetAccessField(string cnst, string table)
        {
            // TOP 1 keeps the read to at most one row, since only the reader's field metadata is
            // needed; the table name is inserted verbatim.
            List<string> lstal = new List<string>();
            string sql = "SELECT TOP 1 * FROM " + table;
            using (OleDbConnection cn = new OleDbConnection(cnst))
            {
                cn.Open();
                using (OleDbCommand cm = new OleDbCommand(sql, cn))
                {
                    using (OleDbDataReader dr = cm.ExecuteReader())
                    {
                        for (int i = 0; i < dr.FieldCount; i++)
                        {
                            // Names come back wrapped in brackets, e.g. Order Date becomes [Order
                            // Date].
                            lstal.Add("[" + dr.GetName(i) + "]");
                        }
                        dr.Close();
                    }
                }
                cn.Close();
            }
            return lstal;
        }

        /// <summary>
        /// Excel のカラム名を取得します
        /// </summary>
        /// <param name="cnst"></param>
        public static List<string> GetExcelField(string cnst, string sheet)
        {
            List<string> lstal = new List<string>();
            // Sheets are addressed as [name$], e.g. sheet Data becomes SELECT * FROM [Data$]; Fill
            // loads every row even though only the column headers are kept.
            string sql = "SELECT * FROM [" + sheet + "$]";
            using (OleDbConnection cn = new OleDbConnection(cnst))
            {
                // Fill opens and closes the connection itself, which is why no explicit Open call
                // is made here.
                using (OleDbDataAdapter da = new OleDbDataAdapter(sql, cn))
                {
                    DataTable dt = new DataTable();
                    da.Fill(dt);
                    for (int i = 0; i < dt.Columns.Count; i++)
                    {
                        string cln = dt.Columns[i].ColumnName;
                        // Columns whose header name is empty are left out of the list.
                        if (0 < cln.Length)
                        {
                            lstal.Add("[" + cln + "]");
                        }
                    }
                }
            }
            return lstal;
        }

        /// <summary>
        /// テーブルカラム名を返します
        /// </summary>
        /// <param name="cn"></param>
        /// <param name="table"></param>
        public static List<string> GetTableColumn(SQLiteConnection cn, string table)
        {
            List<string> lstal = new List<string>();

            string sql = "PRAGMA table_info(" + table + ")";
            try
            {
                // The adapter opens the connection if it is closed and restores that state
                // afterwards, so the caller may pass an open or closed connection.
                using (SQLiteDataAdapter da = new SQLiteDataAdapter(sql, cn))
                {
                    DataTable dt = new DataTable();
                    da.Fill(dt);
                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        lstal.Add("[" + dt.Rows[i][1].ToString() + "]");
                    }
                }
            }
            catch
            {
                // Any failure, such as a malformed name or unreadable database, discards partial
                // results and returns an empty list.
                lstal = new List<string>();
            }

            return lstal;
        }

        /// <summary>
        /// Builds a connection scoped to this call from the file path and delegates to the
        /// connection overload; errors, including a bad path, give an empty list.
        /// </summary>
        public static List<string> GetTableColumn(string dbpath, string table)
        {
            List<string> lstal = new List<string>();

            string cnst = "Data Source=" + dbpath;

            try
            {
                using (SQLiteConnection cn = new SQLiteConnection(cnst))
                {
                    lstal = GetTableColumn(cn, table);
                }
            }
            catch
            {
                lstal = new List<string>();
            }

            return lstal;
        }

        /// <summary>
        /// Lists user table names in name order, excluding sqlite_sequence by a case-insensitive
        /// comparison; views are not included.
        /// </summary>
        public static List<string> GetTables(SQLiteConnection cn)
        {
            List<string> lstal = new List<string>();

            string sql = "SELECT name FROM sqlite_master where type = 'table' ORDER BY name";
            try
            {
                using (SQLiteDataAdapter da = new SQLiteDataAdapter(sql, cn))
                {
                    DataTable dt = new DataTable();
                    da.Fill(dt);
                    if (0 < dt.Rows.Count)
                    {
                        for (int i = 0; i < dt.Rows.Count; i++)
                        {
                            string vt = dt.Rows[i][0].ToString();
                            if (vt.ToLower() != SQL_SEQ)
                            {
                                lstal.Add(vt);
                            }
                        }
                    }
                }
            }
            catch
            {
                lstal = new List<string>();
            }
            return lstal;
        }

        /// <summary>
        /// The inner overload already catches query errors, so this catch handles failures in
        /// creating or disposing the connection.
        /// </summary>
        public static List<string> GetTables(string dbpath)
        {
            List<string> lstal = new List<string>();

            string cnst = "Data Source=" + dbpath;

            try
            {
                using (SQLiteConnection cn = new SQLiteConnection(cnst))
                {
                    lstal = GetTables(cn);
                }
            }
            catch
            {
                lstal.Clear();
            }

            return lstal;
        }

        /// <summary>
        /// Same as GetTables but also returns views, interleaved with tables in one name-sorted
        /// list.
        /// </summary>
        public static List<string> GetTableViews(SQLiteConnection cn)
        {
            List<string> lstal = new List<string>();

            string sql = "SELECT name FROM sqlite_master WHERE type = 'table' or Type = 'view' ORDER BY name";
            try
            {
                using (SQLiteDataAdapter da = new SQLiteDataAdapter(sql, cn))
                {
                    DataTable dt = new DataTable();
                    da.Fill(dt);
                    if (0 < dt.Rows.Count)
                    {
                        for (int i = 0; i < dt.Rows.Count; i++)
                        {
                            string vt = dt.Rows[i][0].ToString();
                            if (vt.ToLower() != SQL_SEQ)
                            {
                                lstal.Add(vt);
                            }
                        }
                    }
                }
            }
            catch
            {
                lstal = new List<string>();
            }

            return lstal;
        }

        /// <summary>
        /// Path-based wrapper with the same error handling as GetTables(string).
        /// </summary>
        public static List<string> GetTableViews(string dbpath)
        {
            List<string> lstal = new List<string>();

            string cnst = "Data Source=" + dbpath;

            try
            {
                using (SQLiteConnection cn = new SQLiteConnection(cnst))
                {
                    lstal = GetTableViews(cn);
                }
            }
            catch
            {
                lstal.Clear();
            }

            return lstal;
        }

        /// <summary>
        /// ファイルのダイアログフォーマットを返します
        /// </summary>
        public static string GetFilter()
        {
            string fmt = string.Empty;

            // Builds one filter pair per extension, e.g. {".db", ".sqlite"} gives "dbファイル
            // (*.db)|*.db|sqliteファイル (*.sqlite)|*.sqlite" once the trailing pipe is trimmed; a
            // null or empty list gives an empty filter.
            if (LstExt != null && 0 < LstExt.Count)
            {
                for (int i = 0; i < LstExt.Count; i++)
                {
                    string ext = LstExt[i];
                    fmt += ext.Substring(1) + @"ファイル (*" + ext + ")|*" + ext + "|";
                }
                fmt = fmt.Substring(0, fmt.Length - 1);
            }

            return fmt;
        }

        /// <summary>
        /// Nullチェック
        /// </summary>
        public static string NullCheck(object item)
        {
            if (item != null)
            {
                return item.ToString();
            }
            else
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// 履歴取得
        /// </summary>
        /// <returns></returns>
        public static List<History> GetHistory()
        {
            // Returns entries in file order, keeping only well-formed lines whose file still
            // exists; a missing history file is created empty and an empty list returned.
            List<History> histories = new List<History>();
            string path = CC.HIST_TXT;
            if (File.Exists(path))
            {
                // Encoding.Default must match the encoding SetHistory writes with, or non-ASCII
                // paths would not round-trip.
                using (StreamReader sr = new StreamReader(path, Encoding.Default))
                {
                    int cnt = 0;
                    try
                    {
                        while (true)
                        {
                            string record = sr.ReadLine();
                            if (record == null)
                            {
                                break;
                            }
                            string[] columns = record.Split(ADLMT_HIST, StringSplitOptions.None);
                            // Lines that do not split into exactly three parts are skipped but
                            // still counted toward the limit below.
                            if (columns.Length == 3)
                            {
                                if (File.Exists(columns[2]))
                                {
                                    History h = new History();
                                    h.Id = columns[0];
                                    h.Time = columns[1];
                                    h.Path = columns[2];
                                    histories.Add(h);
                                }
                            }
                            cnt += 1;
                            // Reading more than 1000 lines aborts: a warning is shown and the list
                            // is emptied, so callers see no history at all.
                            if (cnt > 1000)
                            {
                                CC.ShowMsg("Error: count > 1000", CC.EXC);
                                histories.Clear();
                                break;
                            }
                        }
                    }
                    catch
                    {
                        // A read error also yields an empty list after a warning; SetHistory would
                        // then rewrite the file with only the new entry.
                        CC.ShowMsg("履歴ファイルが読み取れません。", CC.EXC);
                        histories.Clear();
                    }
                    finally
                    {
                        sr.Close();
                    }
                }
            }
            else
            {
                CreateHistoryFile();
            }
            return histories;
        }

        /// <summary>
        /// Creates the folder if needed and writes an empty file, truncating any existing one
        /// because append is false.
        /// </summary>
        public static void CreateHistoryFile()
        {
            if (!Directory.Exists(CC.BASE_FLD))
            {
                Directory.CreateDirectory(CC.BASE_FLD);
            }
            using (StreamWriter sw = new StreamWriter(HIST_TXT, false, Encoding.Default))
            {
                sw.Close();
            }
        }

        /// <summary>
        /// 履歴セット
        /// </summary>
        /// <param name="vpath"></param>
        public static void SetHistory(string vpath)
        {
            // The lowered path is used only for duplicate matching; the stored entry keeps vpath's
            // original casing.
            string path = vpath.ToLower();
            string fil = CC.HIST_TXT;
            int maxID  = 0;

            List<History> histories = new List<History>();
            if (File.Exists(fil))
            {
                // GetHistory already drops entries whose files are gone, so the next id is based
                // only on surviving entries.
                histories = CC.GetHistory();
                if (0 < histories.Count)
                {
                    // Iterating from the end keeps indexes valid while RemoveAt deletes entries
                    // for the same path; each Id must parse as an integer, or int.Parse throws and
                    // nothing is written.
                    for (int i = histories.Count - 1; i >= 0; i--)
                    {
                        maxID = Math.Max(maxID, int.Parse(histories[i].Id));
                        if (histories[i].Path.ToLower() == path)
                        {
                            histories.RemoveAt(i);
                        }
                    }
                }
            }
            else
            {
                CreateHistoryFile();
            }

            History history = new History();
            // E.g. surviving ids 1, 2 and 5 give maxID 5, so the new entry gets id 6; an empty
            // history gives id 1.
            history.Id = (maxID + 1).ToString();
            history.Time = GetHistoryTime(DateTime.Now);
            history.Path = vpath;
            // The new entry goes last, so the file lists paths from oldest to newest use.
            histories.Add(history);
           
            using (StreamWriter sw = new StreamWriter(fil, false, Encoding.Default))
            {
                for (int i = 0; i < histories.Count; i++)
                {
                    // Entries whose file does not exist are not written, including the new one
                    // when vpath does not exist.
                    if (File.Exists(histories[i].Path))
                    {
                        string s = histories[i].Id + DLMT_HIST;
                        s += histories[i].Time + DLMT_HIST;
                        s += histories[i].Path;
                        sw.WriteLine(s);
                    }
                }
            }
        }

        /// <summary>
        /// Formats as yyyy-MM-dd HH:mm:ss from the Date2Ymd digits; the fixed substrings assume a
        /// four-digit year, and each time part is zero-padded, e.g. hour 7 becomes 07.
        /// </summary>
        private static string GetHistoryTime(DateTime vdate)
        {
            string s = CC.Date2Ymd(vdate);
            string t = s.Substring(0, 4) + "-" + s.Substring(4, 2) + "-" + s.Substring(6, 2) + " "
                + vdate.Hour.ToString().PadLeft(2, '0') + ":"
                + vdate.Minute.ToString().PadLeft(2, '0')+ ":"
                + vdate.Second.ToString().PadLeft(2, '0');
            return t;
        }

        /// <summary>
        /// クイズ表示
        /// </summary>
        /// <param name="msg">メッセージ</param>
        public static bool MsgCanceled(string msg)
        {
            // Returns true only when Cancel is chosen; closing the box with Esc or its close
            // button also counts as Cancel.
            if (MessageBox.Show(msg, MSG_TTL, MessageBoxButtons.OKCancel, MessageBoxIcon.Question)
                == DialogResult.Cancel)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// クイズ表示(デフォルトが取消)
        /// </summary>
        /// <param name="vmsg">メッセージ</param>
        /// <param name="vDefCancel">True:取消, False:OK</param>
        public static bool MsgCanceled(string vmsg, bool vDefCancel)
        {
            // When vDefCancel is true, Button2 (Cancel) is the default so pressing Enter cancels;
            // otherwise OK is the default, as in the one-argument overload.
            if (vDefCancel)
            {
                if (MessageBox.Show(vmsg, MSG_TTL, MessageBoxButtons.OKCancel, MessageBoxIcon.Question, 
                    MessageBoxDefaultButton.Button2) == DialogResult.Cancel)
                {
                    return true;
                }
                return false;
            }
            else
            {
                if (MessageBox.Show(vmsg, MSG_TTL, MessageBoxButtons.OKCancel, MessageBoxIcon.Question, 
                    MessageBoxDefaultButton.Button1) == DialogResult.Cancel)
                {
                    return true;
                }
                return false;
            }
        }

        /// <summary>
        /// 不正な文字列をリストで返す
        /// </summary>
        /// <param name="text"></param>
        /// <returns></returns>
        public static List<string> InvalidChars(string text)
        {
            // Returns each invalid file-name character found in text once, in the order
            // GetInvalidFileNameChars lists them, e.g. "a?b?" gives {"?"}; a null text throws.
            List<string> lstrt = new List<string>();
            var invalid = Path.GetInvalidFileNameChars();
            foreach (char vchr in invalid)
            {
                if (text.Contains(vchr.ToString()))
                {
                    lstrt.Add(vchr.ToString());
                }
            }
            return lstrt;
        }

        public static string Apo(string item)
        {
            // Produces a single-quoted literal such as 'abc'; the value is inserted unchanged.
            return @"'" + item + @"'";
        }
        public static string Date2Ymd(DateTime vdate)
        {
            // Month and day are padded to two digits but the year is not, so the result has eight
            // characters only for four-digit years.
            string s = vdate.Year.ToString() + vdate.Month.ToString().PadLeft(2, '0')
                + vdate.Day.ToString().PadLeft(2, '0');
            return s;
        }

        public static string DirAdjusted(string vdir)
        {
            string s = vdir;
            // Adds a trailing backslash when missing, e.g. C:\Data becomes C:\Data\; a null
            // argument throws.
            if (!s.EndsWith(@"\"))
            {
                s += @"\";
            }
            return s;
        }

        public static string RemoveSpace(string vitem)
        {
            // Removes ASCII spaces, then full-width spaces (U+3000); tabs and other whitespace
            // remain.
            string s = vitem.Replace(" ", "");
            s = s.Replace(@"　", "");
            return s;
        }

        /// <summary>
        /// Ctrl + エンター をタブキーに変換します
        /// </summary>
        /// <param name="vform"></param>
        /// <param name="e"></param>
        public static void CtrlKeyDown(Form vform, KeyEventArgs e)
        {
            // Acts on Enter without Ctrl: plain Enter moves focus forward and Shift+Enter
            // backward, while other combinations such as Alt+Enter also move forward.
            if (e.KeyCode == Keys.Return && e.Control == false)
            {
                bool fwd;
                if (e.Modifiers == Keys.Shift)
                {
                    fwd = false;
                }
                else
                {
                    fwd = true;
                }
                // Suppressing the key press keeps the focused control from also handling Enter;
                // focus then moves among tab stops, descending into containers and wrapping at the
                // ends.
                e.SuppressKeyPress = true;
                vform.SelectNextControl(vform.ActiveControl, fwd, true, true, true);
            }
        }

        /// <summary>
        /// ファイルの隠しファイル属性を設定します
        /// </summary>
        /// <param name="filepath">ファイルパス</param>
        /// <param name="hidden">True:隠しファイルにする False:通常ファイルにする</param>
        public static void SetFileAttrHidden(string filepath, bool hidden)
        {
            // GetAttributes is outside the try, so a missing file throws to the caller, while
            // SetAttributes failures are ignored; the bitwise OR and AND-NOT leave the other
            // attribute bits intact.
            FileAttributes attributes = File.GetAttributes(filepath);
            try
            {
                if (hidden)
                {
                    File.SetAttributes(filepath, attributes | FileAttributes.Hidden);
                }
                else
                {
                    File.SetAttributes(filepath, attributes & ~FileAttributes.Hidden);
                }
            }
            catch
            {
            }
        }

        public static void SetForm(Form form)
        {
            // Centers horizontally and places the form a third of the way down the primary
            // screen's full bounds, e.g. an 800x600 form on a 1920x1080 screen lands at Left 560,
            // Top 160.
            form.Left = (Screen.PrimaryScreen.Bounds.Width - form.Width) / 2;
            form.Top = (Screen.PrimaryScreen.Bounds.Height - form.Height) / 3;
        }

        /// <summary>
        /// 一枚もんのグリッドのプロパティをセット
        /// </summary>
        /// <param name="vgrid"></param>
        public static void SetGridProperty(DataGridView vgrid)
        {
            // Turns the grid into a read-only, single-row, full-row-select list with a fixed
            // layout.
            vgrid.AllowUserToAddRows = false;
            vgrid.AllowUserToDeleteRows = false;
            vgrid.AllowUserToOrderColumns = false;
            vgrid.AllowUserToResizeColumns = false;
            vgrid.AllowUserToResizeRows = false;
            vgrid.ColumnHeadersHeight = 25;
            vgrid.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            vgrid.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            // Header and cell text use the same bold 12-point font.
            vgrid.ColumnHeadersDefaultCellStyle.Font = new Font("ＭＳ ゴシック", 12, FontStyle.Bold);
            vgrid.DefaultCellStyle.Font = new Font("ＭＳ ゴシック", 12, FontStyle.Bold);
            vgrid.MultiSelect = false;
            vgrid.ReadOnly = true;
            vgrid.RowHeadersVisible = false;
            vgrid.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            // Only columns present at this moment become unsortable, so this must be called after
            // the columns are added.
            for (int i = 0; i < vgrid.Columns.Count; i++)
            {
                vgrid.Columns[i].SortMode = DataGridViewColumnSortMode.NotSortable;
            }
            // 行選択がセットされている場合は解除
            vgrid.ClearSelection();
        }

        /// <summary>
        /// メッセージ表示
        /// </summary>
        /// <param name="vmsg">メッセージ</param>
        /// <param name="vmode">INFに設定すると、アイコンがInformationになります。</param>
        public static void ShowMsg(string vmsg, string vmode)
        {
            if (vmode == INF)
            {
                MessageBox.Show(vmsg, MSG_TTL, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            {
                MessageBox.Show(vmsg, MSG_TTL, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        #endregion " METHOD "
    }
}
