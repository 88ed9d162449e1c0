/*
 * Runs the data-import screen: the user picks an Access table or an Excel sheet as the source and
 * a SQLite file plus an existing or new table as the destination, then Next opens
 * F41_Import2OldTable or F42_Import2NewTable with those five values. Settings.Default keeps the
 * last Access, Excel and SQLite paths and the chosen source kind, so each browse dialog starts
 * where the user left off. Text boxes hold paths and are read-only, and changing one clears or
 * refills the dependent combo box. On load, InitializeForm sets the radio buttons and the saved
 * database path, and those assignments fire the CheckedChanged and TextChanged handlers that
 * enable or disable the rest of the controls. Closing the form opens a new F00_Menu.
 */
using FenraTec.Properties;
using System;
using System.Data;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Data.OleDb;
using System.Drawing;
using System.IO;
using System.Linq;

namespace FenraTec
{
    public partial class F40_ImportData : Form
    {
        public F40_ImportData()
        {
            InitializeComponent();
        }

        #region Event-Handler

        private void btnBack_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void btnAccess_Click(object sender, EventArgs e)
        {
            // The saved path only seeds the dialog: the folder is used if it still exists, and the
            // file name only if the file itself exists. For example, "D:\data\a.mdb" gives folder
            // "D:\data" and file "a.mdb". Otherwise the dialog falls back to C:\ with an empty
            // name.
            string fpath = Settings.Default.F40AccessFile;
            string inDir = "C:\\";
            string inFile = string.Empty;
            if (0 < fpath.Length)
            {
                string fdir = Path.GetDirectoryName(fpath);
                if (Directory.Exists(fdir))
                {
                    inDir = fdir;
                    if (File.Exists(fpath))
                    {
                        inFile = Path.GetFileName(fpath);
                    }
                }
            }

            this.openDlgAccess.InitialDirectory = inDir;
            this.openDlgAccess.FileName = inFile;
            this.openDlgAccess.Title = "Accessファイルを取得する";
            this.openDlgAccess.Filter = CC.FilterAc;
            if (this.openDlgAccess.ShowDialog() == DialogResult.OK)
            {
                // Setting txtAccess.Text fires txtAccess_TextChanged, which empties the table list
                // before GetAccessTableList refills it from the new file.
                fpath = this.openDlgAccess.FileName;
                this.txtAccess.Text = fpath;
                Settings.Default.F40AccessFile = fpath;
                Settings.Default.Save();
                this.GetAccessTableList();
            }
        }

        private void btnExcel_Click(object sender, EventArgs e)
        {
            // Uses the same seeding rules as btnAccess_Click, but reads and writes the saved Excel
            // path.
            string fpath = Settings.Default.F40ExcelFile;
            string inDir = "C:\\";
            string inFile = string.Empty;
            if (0 < fpath.Length)
            {
                string fdir = Path.GetDirectoryName(fpath);
                if (Directory.Exists(fdir))
                {
                    inDir = fdir;
                    if (File.Exists(fpath))
                    {
                        inFile = Path.GetFileName(fpath);
                    }
                }
            }

            this.openDlgExcel.InitialDirectory = inDir;
            this.openDlgExcel.FileName = inFile;
            this.openDlgExcel.Title = "Excelファイルを取得する";
            this.openDlgExcel.Filter = CC.FilterEx;
            if (this.openDlgExcel.ShowDialog() == DialogResult.OK)
            {
                fpath = this.openDlgExcel.FileName;
                // Setting the text clears cbxSheet through txtExcel_TextChanged; GetExcelSheetList
                // then reloads the sheet names.
                this.txtExcel.Text = fpath;
                Settings.Default.F40ExcelFile = fpath;
                Settings.Default.Save();
                this.GetExcelSheetList();
            }
        }

        /// <summary>
        /// Checks the inputs in a fixed order: source file, source table or sheet, destination
        /// file, then destination table. At the first failure it shows a message, focuses the
        /// control to fix and returns, so no import form opens with a missing value.
        /// </summary>
        private void btnNext_Click(object sender, EventArgs e)
        {
            // Source
            string souPath = string.Empty;
            string souTbl = string.Empty;
            // The source is decided only by rdoAccess; any other state, including neither button
            // checked, is treated as Excel.
            SourceType souType = this.rdoAccess.Checked ? SourceType.FromAccess : SourceType.FromExcel;
            if (souType == SourceType.FromAccess)
            {
                souPath = this.txtAccess.Text;
                if (souPath.Length == 0)
                {
                    CC.ShowMsg("Accessファイルを取得してください。", "EXC");
                    this.btnAccess.Focus();
                    return;
                }
                try
                {
                    // Moves the file onto its own path. If the call throws, for example because
                    // the file is gone, its message is shown and Next stops.
                    File.Move(souPath, souPath);
                }
                catch (Exception ex)
                {
                    CC.ShowMsg(ex.Message, "EXC");
                    return;
                }

                int index = this.cbxAcTable.SelectedIndex;
                if (index < 0)
                {
                    CC.ShowMsg("Accessテーブルを選択してください。", "EXC");
                    this.cbxAcTable.Focus();
                    return;
                }
                
                // The item text is the table name exactly as GetAccessTableList read it from the
                // schema.
                souTbl = this.cbxAcTable.Items[index].ToString();
            }
            else
            {
                souPath = this.txtExcel.Text;
                if (souPath.Length == 0)
                {
                    CC.ShowMsg("Excelファイルを取得してください。", "EXC");
                    this.btnExcel.Focus();
                    return;
                }

                int index = this.cbxSheet.SelectedIndex;
                if (index < 0)
                {
                    CC.ShowMsg("Excelシートを選択してください。", "EXC");
                    this.cbxSheet.Focus();
                    return;
                }
                // Sheet names in the list have their "$" and quote wrapping already removed by
                // GetExcelSheetList.
                souTbl = this.cbxSheet.Items[index].ToString();
            }

            // Destination
            string destFile = this.txtDbFile.Text;
            if (destFile.Length == 0)
            {
                CC.ShowMsg("インポート先DBファイルを取得してください。", "EXC");
                this.btnSQLite.Focus();
                return;
            }

            string destTbl = string.Empty;
            // Any state other than rdoOldTable checked takes the new-table branch, so an empty
            // txtSqlTable is caught there by IsTableNameOK.
            if (this.rdoOldTable.Checked)
            {
                // インポート先 既存テーブル名
                int index = this.cbxSqlTable.SelectedIndex;
                if (index < 0)
                {
                    CC.ShowMsg("インポート先テーブルを選択してください。", "EXC");
                    this.cbxSqlTable.Focus();
                    return;
                }

                destTbl = this.cbxSqlTable.Items[index].ToString();
                using (F41_Import2OldTable f41 = new F41_Import2OldTable())
                {
                    f41.SType = souType;
                    f41.DbDest = destFile;
                    f41.DbSource = souPath;
                    f41.TableDest = destTbl;
                    f41.TableSource = souTbl;
                    f41.ShowDialog();
                }
            }
            else
            {
                // インポート先 新規テーブル名
                destTbl = this.txtSqlTable.Text.Trim();
                // IsTableNameOK shows its own message, so this caller only moves the focus.
                if (!this.IsTableNameOK(destTbl))
                {
                    this.txtSqlTable.Focus();
                    return;
                }

                using (F42_Import2NewTable f42 = new F42_Import2NewTable())
                {
                    f42.SType = souType;
                    f42.DbDest = destFile;
                    f42.DbSource = souPath;
                    f42.TableDest = destTbl;
                    f42.TableSource = souTbl;
                    // The destination list is reloaded only on OK, because only then can the new
                    // table exist in the file.
                    if (f42.ShowDialog() == DialogResult.OK)
                    {
                        this.FillCbxSqlTable();
                    }
                }
            }
        }

        private void btnPathHistory_Click(object sender, EventArgs e)
        {
            // Unlike btnSQLite_Click, a path taken from the history dialog is stored in the
            // settings but is not passed to CC.SetHistory.
            using (FenraTec.Fcom_PastFolder frmPF = new FenraTec.Fcom_PastFolder())
            {
                if (frmPF.ShowDialog() == DialogResult.OK)
                {
                    // Setting txtDbFile.Text fires txtDbFile_TextChanged, which reloads the table
                    // list and the destination radio buttons.
                    this.txtDbFile.Text = frmPF.FilePath;
                    Settings.Default.F40SQLiteFile = frmPF.FilePath;
                    Settings.Default.Save();
                }
            }
        }

        private void btnSQLite_Click(object sender, EventArgs e)
        {
            string fpath = this.txtDbFile.Text;
            // The next dialog starts from the file now shown in the text box, or from C:\ with no
            // file name when the box is empty.
            this.openDlgSql.InitialDirectory = (fpath.Length == 0) ? "C:\\" : Path.GetDirectoryName(fpath);
            this.openDlgSql.FileName = (fpath.Length == 0) ? string.Empty : Path.GetFileName(fpath);
            this.openDlgSql.Title = "DBファイルを取得する";
            string s = CC.GetFilter();
            // An empty filter from CC.GetFilter leaves the dialog's current Filter as it is.
            if (0 < s.Length)
            {
                this.openDlgSql.Filter = s;
            }

            if (this.openDlgSql.ShowDialog() == DialogResult.OK)
            {
                fpath = this.openDlgSql.FileName;
                this.txtDbFile.Text = fpath;
                Settings.Default.F40SQLiteFile = fpath;
                Settings.Default.Save();
                CC.SetHistory(fpath);
            }
        }

        private void Form_Closing(object sender, FormClosingEventArgs e)
        {
            // Each time this form closes, a fresh menu form is created and shown.
            F00_Menu frmMenu = new F00_Menu();
            frmMenu.Show();
        }
        private void Form_Load(object sender, EventArgs e)
        {
            CC.SetForm(this);
            // CC.SetForm runs before InitializeForm, whose assignments fire the change handlers on
            // controls that already exist.
            this.InitializeForm();
        }

        /// <summary>
        /// Shared by both destination radio buttons. The checked one turns yellow and the unchecked
        /// one is reset to CC.COL_SCB, so the event fires once for each button on every switch.
        /// </summary>
        private void RdoDest_CheckedChanged(object sender, EventArgs e)
        {
            RadioButton rdo = (RadioButton)sender;
            if (rdo.Checked)
            {
                rdo.BackColor = Color.Yellow;
                if (rdo == this.rdoOldTable)
                {
                    // Existing-table mode clears and locks the new-name box, so a stale name
                    // cannot be used later.
                    this.txtSqlTable.Clear();
                    this.txtSqlTable.Enabled = false;
                    this.cbxSqlTable.Enabled = true;
                }
                else
                {
                    this.txtSqlTable.Enabled = true;
                    this.txtSqlTable.Focus();
                    // New-table mode clears the combo selection, so btnNext_Click cannot pick up
                    // an old choice.
                    this.cbxSqlTable.SelectedIndex = -1;
                    this.cbxSqlTable.Enabled = false;
                }
            }
            else
            {
                rdo.BackColor = CC.COL_SCB;
            }
        }

        /// <summary>
        /// Enables only the panel of the chosen source and clears the other source's path and
        /// selection. It also saves the choice, so InitializeForm restores it when the form next
        /// opens.
        /// </summary>
        private void RdoSource_CheckedChanged(object sender, EventArgs e)
        {
            RadioButton rdo = (RadioButton)sender;
            if (rdo.Checked)
            {
                rdo.BackColor = Color.Yellow;
                if (rdo == rdoAccess)
                {
                    // Choose Source - Access
                    this.cbxSheet.SelectedIndex = -1;
                    this.pnlAccess.Enabled = true;
                    this.pnlExcel.Enabled = false;
                    this.txtAccess.BackColor = CC.COL_CTR;
                    this.txtExcel.BackColor = CC.COL_SCB;
                    this.txtExcel.Clear();
                    Settings.Default.F40RdoAccess = true;
                }
                else
                {
                    // Choose Source - Excel
                    this.cbxAcTable.SelectedIndex = -1;
                    this.pnlAccess.Enabled = false;
                    this.pnlExcel.Enabled = true;
                    this.txtAccess.BackColor = CC.COL_SCB;
                    this.txtAccess.Clear();
                    this.txtExcel.BackColor = CC.COL_CTR;
                    Settings.Default.F40RdoAccess = false;
                }
                Settings.Default.Save();
            }
            else
            {
                rdo.BackColor = CC.COL_SCB;
            }
        }

        /// <summary>
        /// The path boxes are read-only, so focusing one moves the focus to its browse button. The
        /// last branch covers txtExcel, the only other box wired to this handler.
        /// </summary>
        private void TB_Enter(object sender, EventArgs e)
        {
            TextBox tb = (TextBox)sender;
            if (tb == this.txtAccess)
            {
                this.btnAccess.Focus();
            }
            else if (tb == this.txtDbFile)
            {
                this.btnSQLite.Focus();
            }
            else
            {
                this.btnExcel.Focus();
            }
        }

        private void txtAccess_TextChanged(object sender, EventArgs e)
        {
            // A changed Access path makes the loaded table names invalid.
            this.cbxAcTable.Items.Clear();
        }

        /// <summary>
        /// Runs whenever the database path changes, including on load. With no path, both
        /// destination modes are unchecked and disabled. Otherwise existing-table mode is chosen
        /// when the file has at least one table, and new-table mode when it has none.
        /// </summary>
        private void txtDbFile_TextChanged(object sender, EventArgs e)
        {
            this.FillCbxSqlTable();
            if (this.txtDbFile.Text.Length == 0)
            {
                this.rdoNewTable.Checked = false;
                this.rdoNewTable.Enabled = false;
                this.rdoOldTable.Checked = false;
                this.rdoOldTable.Enabled = false;
            }
            else
            {
                this.rdoNewTable.Enabled = true;
                this.rdoOldTable.Enabled = true;
                if (0 < this.cbxSqlTable.Items.Count)
                {
                    this.rdoOldTable.Checked = true;
                }
                else
                {
                    this.rdoNewTable.Checked = true;
                }
            }
        }

        private void txtExcel_TextChanged(object sender, EventArgs e)
        {
            this.cbxSheet.Items.Clear();
        }

        #endregion 


        #region Function

        /// <summary>
        /// Returns false for an empty name or for a name already in cbxSqlTable. The comparison
        /// ignores case, so "Users" is rejected when "users" exists. The list must be loaded first,
        /// which txtDbFile_TextChanged does.
        /// </summary>
        private bool IsTableNameOK(string tname)
        {
            bool ret = true;
            if (tname.Length == 0)
            {
                CC.ShowMsg("新規テーブル名を入力してください。", "EXC");
                ret = false;
            }
            else
            {
                string lTname = tname.ToLower();
                for (int i = 0; i < this.cbxSqlTable.Items.Count; i++)
                {
                    if (lTname == this.cbxSqlTable.Items[i].ToString().ToLower())
                    {
                        this.txtSqlTable.SelectAll();
                        CC.ShowMsg("このテーブル名は使用されています。", "EXC");
                        ret = false;
                        break;
                    }
                }
            }
            return ret;
        }
        private void FillCbxSqlTable()
        {
            this.cbxSqlTable.Items.Clear();
            // Rebuilds the list from the file named in txtDbFile each time, so a table created by
            // F42_Import2NewTable shows up after a refresh.
            List<string> lt = CC.GetTables(this.txtDbFile.Text);
            for (int i = 0; i < lt.Count; i++)
            {
                this.cbxSqlTable.Items.Add(lt[i]);
            }
        }

        private void GetAccessTableList()
        {
            string fpath = this.txtAccess.Text;
            // The connection string is CC.PreCnStAc followed directly by the path, so the prefix
            // must end where the data source value begins.
            string cnst = CC.PreCnStAc + fpath;

            using (OleDbConnection acCon = new OleDbConnection(cnst))
            {
                try
                {
                    acCon.Open();
                }
                catch (Exception ex)
                {
                    // If the file cannot be opened, the message is shown and the method returns
                    // without touching cbxAcTable.
                    string buf = "このAccessファイルは使用できません。" + CC.NL + ex.Message;
                    CC.ShowMsg(buf, "EXC");
                    this.btnAccess.Focus();
                    return;
                }

                try
                {
                    // The fourth restriction limits rows to table type "Table" and leaves out
                    // views and system tables.
                    DataTable schemaTable = acCon.GetOleDbSchemaTable(
                             OleDbSchemaGuid.Tables,
                             new object[] { null, null, null, "Table" });
                    // The list is cleared only after the schema query succeeds; if the query
                    // throws, its message is shown instead.
                    this.cbxAcTable.Items.Clear();
                    foreach (DataRow row in schemaTable.Rows)
                    {
                        this.cbxAcTable.Items.Add(row["TABLE_NAME"].ToString());
                    }
                }
                catch (Exception ex)
                {
                    CC.ShowMsg(ex.Message, "EXC");
                }
                acCon.Close();
            }
        }

        private void GetExcelSheetList()
        {
            string fpath = this.txtExcel.Text;
            // Built the same way as in GetAccessTableList, with the Excel prefix CC.PreCnStEx.
            string cnst = CC.PreCnStEx + fpath;

            using (OleDbConnection exCon = new OleDbConnection(cnst))
            {
                try
                {
                    exCon.Open();
                }
                catch (Exception ex)
                {
                    string buf = "このExcelファイルは使用できません。" + CC.NL + ex.Message;
                    CC.ShowMsg(buf, "EXC");
                    this.btnExcel.Focus();
                    return;
                }

                try
                {
                    DataTable schemaTable = exCon.GetOleDbSchemaTable(
                        OleDbSchemaGuid.Tables,
                        new object[] { null, null, null, "Table" });

                    this.cbxSheet.Items.Clear();
                    string itemName;
                    foreach (DataRow row in schemaTable.Rows)
                    {
                        // Column 2 of the schema table is the table name. A name such as "Sheet1$"
                        // becomes "Sheet1", and "'My Sheet$'" becomes "My Sheet" by dropping the
                        // first character and the last two. Names that match neither form are
                        // skipped, and an empty name makes Substring throw, which the catch below
                        // reports.
                        itemName = row[2].ToString().Trim();
                        if (itemName.Substring(itemName.Length - 1, 1) == "$")
                        {
                            itemName = itemName.Substring(0, itemName.Length - 1);
                            this.cbxSheet.Items.Add(itemName);
                        }
                        else if (itemName.Substring(0, 1) == "'" && itemName.EndsWith("$'"))
                        {
                            itemName = itemName.Substring(1, itemName.Length - 3);
                            this.cbxSheet.Items.Add(itemName);
                        }
                    }
                }
                catch (Exception ex)
                {
                    CC.ShowMsg(ex.Message, "EXC");
                }
                exCon.Close();
            }
        }

        /// <summary>
        /// Checking a source radio button here runs RdoSource_CheckedChanged, which also saves that
        /// choice again. The destination controls start disabled and stay that way unless a valid
        /// database path is placed in txtDbFile.
        /// </summary>
        private void InitializeForm()
        {
            if (Settings.Default.F40RdoAccess)
            {
                this.rdoAccess.Checked = true;
            }
            else
            {
                this.rdoExcel.Checked = true;
            }

            this.rdoNewTable.Enabled = false;
            this.rdoOldTable.Enabled = false;
            this.txtSqlTable.Enabled = false;

            string fpath = Settings.Default.F40SQLiteFile;
            bool dFile = false;
            if (0 < fpath.Length)
            {
                if (File.Exists(fpath))
                {
                    // Lowercasing the extension lets ".DB" match ".db" in CC.LstExt.
                    string ext = Path.GetExtension(fpath).ToLower();
                    if (CC.LstExt.Contains(ext))
                    {
                        this.txtDbFile.Text = fpath;
                    }
                    else
                    {
                        dFile = true;
                    }
                }
                else
                {
                    dFile = true;
                }
            }

            // A saved path that no longer exists or has an extension not listed in CC.LstExt is
            // cleared from the settings, so it is not checked again on the next load.
            if (dFile)
            {
                Settings.Default.F40SQLiteFile = string.Empty;
                Settings.Default.Save();
            }
        }

        #endregion

    }
}
