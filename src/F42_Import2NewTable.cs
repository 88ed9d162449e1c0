/*
 * Creates a SQLite table and copies an Access table or an Excel sheet into it. The caller sets
 * SType, DbSource, TableSource, DbDest and TableDest before the form loads. Form_Load then builds
 * the OLE DB connection string and FROM text, counts the source rows and fills the grid with one
 * row per source column, each set to CC.TYP_TXT. The import button gathers the columns that kept a
 * type, asks for confirmation and passes them to ImportData, which reads those columns and writes
 * the table in one SQLite transaction. The dialog closes with DialogResult.OK only when that
 * succeeds.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Data.OleDb;
using System.Data.SQLite;

namespace FenraTec
{
    /// <summary>
    /// Creates a new SQLite table from an Access table or Excel sheet, using a grid that gives
    /// each source column its SQLite type; a column left on the blank choice is not imported.
    /// </summary>
    public class F42_Import2NewTable : System.Windows.Forms.Form
    {
        public F42_Import2NewTable()
        {
            InitializeComponent();
        }

        /// <summary>
        /// HandleSourceData fills _cnstsrc and _fromSource during Form_Load, and ImportData reads
        /// them again, so the import depends on the load having run first.
        /// </summary>
        private string _cnstsrc = string.Empty;
        private string _cnstsq = string.Empty;
        private string _dbDest = string.Empty;
        private string _dbSource = string.Empty;
        private string _tblDest = string.Empty;
        private string _tblSource = string.Empty;
        private string _fromSource = string.Empty;
        private SourceType _srcetype;

        #region << Properties >>

        public SourceType SType
        {
            set { _srcetype = value; }
        }

        /// <summary>
        /// The SQLite connection string is built here; for example, the path C:\data\a.db gives
        /// "Data Source=C:\data\a.db".
        /// </summary>
        public string DbDest
        {
            set
            {
                _dbDest = value;
                _cnstsq = "Data Source=" + _dbDest;
            }
        }

        public string DbSource
        {
            set { _dbSource = value; }
        }

        public string TableDest
        {
            set { _tblDest = value; }
        }

        public string TableSource
        {
            set { _tblSource = value; }
        }

        #endregion << Properties >>

        #region << 各種イベントメソッド >>

        private void btnImport_Click(object sender, EventArgs e)
        {
            var lstSrce = new List<string>();
            var lstType = new List<string>();

            // インポートの対象となる行を抽出
            for (var i = 0; i < grdView.Rows.Count; i++)
            {
                // Only rows with non-empty type text are kept, and both lists grow together, so
                // lstType[i] belongs to lstSrce[i] and their order follows the grid.
                var wkType = CC.NullCheck(grdView.Rows[i].Cells[1].Value);
                if (0 < wkType.Length)
                {
                    lstSrce.Add(grdView.Rows[i].Cells[0].Value.ToString());
                    lstType.Add(wkType);
                }
            }

            // 未設定チェック
            if (lstSrce.Count == 0)
            {
                CC.ShowMsg("インポートするカラムの型を設定してください。", "EXC");

                return;
            }

            // 実行確認
            if (CC.MsgCanceled("インポートを開始します。"))
            {
                return;
            }

            // ImportData shows its own error message; when it returns false the dialog stays open,
            // so the types can be changed and the import tried again.
            if (!ImportData(lstSrce, lstType))
            {
                return;
            }

            // DialogResult.OK is set only after a committed import, which lets the caller tell it
            // apart from 戻る, whose button returns Cancel.
            DialogResult = DialogResult.OK;
            Close();
        }

        private void Form_Load(object sender, EventArgs e)
        {
            InitializeForm();
        }

        #endregion << 各種イベントメソッド >>

        #region << other >>

        private void HandleSourceData()
        {
            List<string> sourceField;

            // Any value other than FromAccess is handled as Excel.
            if (_srcetype == SourceType.FromAccess)
            {
                _cnstsrc = CC.PreCnStAc + _dbSource;
                _fromSource = _tblSource;
                sourceField = CC.GetAccessField(_cnstsrc, _tblSource);
            }
            else
            {
                _cnstsrc = CC.PreCnStEx + _dbSource;
                // An Excel sheet is named in brackets with a trailing $, so sheet Sheet1 becomes
                // [Sheet1$].
                _fromSource = "[" + _tblSource + "$]";
                sourceField = CC.GetExcelField(_cnstsrc, _tblSource);
            }

            // Only the first source column is queried, enough to count rows for the record label.
            var strsql = "SELECT " + sourceField[0] + " FROM " + _fromSource;
            using (var cnSrc = new OleDbConnection(_cnstsrc))
            {
                using (var da = new OleDbDataAdapter(strsql, cnSrc))
                {
                    var wkTable = new DataTable();
                    da.Fill(wkTable);
                    lblRecord.Text = wkTable.Rows.Count.ToString();
                }
            }

            // Grid row i holds source column i. Its type defaults to CC.TYP_TXT, so every column
            // is imported unless its type is cleared.
            for (var i = 0; i < sourceField.Count; i++)
            {
                grdView.Rows.Add();
                grdView.Rows[i].Cells[0].Value = sourceField[i];
                grdView.Rows[i].Cells[1].Value = CC.TYP_TXT;
            }

            // The count is compared as text. With no rows the import button is disabled and the
            // count turns red, so ImportData never runs on an empty source.
            if (lblRecord.Text == "0")
            {
                btnImport.Enabled = false;
                lblRecord.BackColor = Color.Red;
            }
            else
            {
                btnImport.Enabled = true;
                lblRecord.BackColor = CC.COL_CTR;
            }
        }

        /// <summary>
        /// Creates the table and inserts every source row in one transaction; true only after it
        /// commits. On any failure everything is rolled back, so no new table is left.
        /// </summary>
        private bool ImportData(List<string> lstSrce, List<string> lstType)
        {
            var tableSource = new DataTable();

            // A NONE column is declared with no type, which is SQLite's NONE affinity.
            var strColumns = string.Join(", ", lstSrce);
            var strCreate = string.Empty;
            // Each column adds ", name" plus its type, and Substring(2) in the CREATE statement
            // drops the leading ", ". For example, columns A typed T and B set to CC.TYP_NON give
            // ", A T, B", which becomes "A T, B".
            for (var i = 0; i < lstSrce.Count; i++)
            {
                strCreate += ", " + lstSrce[i] + (lstType[i] == CC.TYP_NON ? "" : " " + lstType[i]);
            }

            // A source that can no longer be read is reported, and the dialog stays open.
            try
            {
                // Only the chosen columns are selected, in grid order, so column i of tableSource
                // is the i-th name in strColumns, which is also the order in which the INSERT
                // below binds its parameters.
                using (var cnSrc = new OleDbConnection(_cnstsrc))
                {
                    var strsql = "SELECT " + strColumns + " FROM " + _fromSource;
                    using (var da = new OleDbDataAdapter(strsql, cnSrc))
                    {
                        da.Fill(tableSource);
                    }
                }
            }
            catch (Exception ex)
            {
                CC.ShowMsg(ex.Message, "EXC");
                return false;
            }

            // result becomes true only after Commit, so a failed create or insert returns false.
            var result = false;
            using (var cnn = new SQLiteConnection(_cnstsq))
            {
                cnn.Open();
                // Every command has this transaction assigned before it runs, so the table
                // creation and all inserts commit or roll back together.
                var tran = cnn.BeginTransaction();

                try
                {
                    string sCreateSql = "CREATE TABLE [" + _tblDest + "] (" + strCreate.Substring(2) + ")";
                    using (var cmd = new SQLiteCommand(sCreateSql, cnn))
                    {
                        cmd.Transaction = tran;
                        cmd.ExecuteNonQuery();
                    }

                    // Parameters are numbered by source column position: "@data0,@data1,…".
                    int ColumnNum = tableSource.Columns.Count;
                    string[] sParamNames = new string[ColumnNum];
                    for (int i = 0; i < ColumnNum; i++)
                    {
                        sParamNames[i] = "@data" + i;
                    }
                    string sInsertSql = "INSERT INTO [" + _tblDest + "] (" + strColumns + ") VALUES ("
                        + string.Join(",", sParamNames) + ")";

                    // A new command with a fresh parameter set is built for each source row; with
                    // 3 columns and 100 rows that is 100 INSERTs of three parameters each.
                    for (int j = 0; j < tableSource.Rows.Count; j++)
                    {
                        DataRow dr = tableSource.Rows[j];

                        using (var cmd = new SQLiteCommand(sInsertSql, cnn))
                        {
                            for (int i = 0; i < ColumnNum; i++)
                            {
                                // A NULL stays NULL; other values are bound as text.
                                cmd.Parameters.AddWithValue(sParamNames[i],
                                    dr.IsNull(i) ? DBNull.Value : (object)CC.NullCheck(dr[i]));
                            }
                            cmd.Transaction = tran;
                            cmd.ExecuteNonQuery();
                        }
                    }

                    // The OK message appears only after the commit; any exception before this
                    // point, including one thrown by Commit, goes to the rollback below.
                    tran.Commit();
                    CC.ShowMsg("OK", "INF");
                    result = true;
                }
                catch (Exception ex)
                {
                    tran.Rollback();
                    CC.ShowMsg(ex.Message, "EXC");
                }
                cnn.Close();
            }
            return result;
        }

        private void InitializeForm()
        {
            lblTableDest.Text = _tblDest;
            lblTableSource.Text = _tblSource;

            HandleSourceData();

            // HandleSourceData has filled the grid by now, and clearing the selection afterwards
            // means no cell shows as selected when the form opens.
            grdView.ClearSelection();
        }

        #endregion  << other >>

        #region << Designer >>

        private IContainer components;
        public Label label1;
        private Button btnImport;
        private Button btnBack;
        public Label lblTableDest;
        public Label Label15;
        public Label Label3;
        public Label lblRecord;
        private Panel panel1;
        public Label lblTableSource;
        private DataGridView grdView;
        private DataGridViewTextBoxColumn clmSource;
        private DataGridViewComboBoxColumn clmType;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            Font gothic = new Font("ＭＳ ゴシック", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(128)));
            Font uiGothic = new Font("MS UI Gothic", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(128)));

            this.label1 = new Label();
            this.btnImport = new Button();
            this.btnBack = new Button();
            this.lblTableDest = new Label();
            this.Label15 = new Label();
            this.Label3 = new Label();
            this.lblRecord = new Label();
            this.panel1 = new Panel();
            this.lblTableSource = new Label();
            this.grdView = new DataGridView();
            this.clmSource = new DataGridViewTextBoxColumn();
            this.clmType = new DataGridViewComboBoxColumn();
            this.panel1.SuspendLayout();
            ((ISupportInitialize)(this.grdView)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = SystemColors.ScrollBar;
            this.label1.Font = gothic;
            this.label1.ForeColor = SystemColors.ControlText;
            this.label1.Location = new Point(9, 12);
            this.label1.Name = "label1";
            this.label1.Size = new Size(195, 16);
            this.label1.TabIndex = 26;
            this.label1.Text = "新規テーブル名";
            // 
            // btnImport
            // 
            this.btnImport.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            this.btnImport.BackColor = SystemColors.Control;
            this.btnImport.FlatStyle = FlatStyle.Flat;
            this.btnImport.Font = uiGothic;
            this.btnImport.ForeColor = SystemColors.ControlText;
            this.btnImport.Location = new Point(250, 422);
            this.btnImport.Margin = new Padding(2, 3, 2, 3);
            this.btnImport.Name = "btnImport";
            this.btnImport.Size = new Size(95, 32);
            this.btnImport.TabIndex = 1;
            this.btnImport.Text = "インポート";
            this.btnImport.UseVisualStyleBackColor = true;
            this.btnImport.Click += new EventHandler(this.btnImport_Click);
            // 
            // btnBack
            // 
            this.btnBack.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            this.btnBack.BackColor = SystemColors.Control;
            this.btnBack.DialogResult = DialogResult.Cancel;
            this.btnBack.FlatStyle = FlatStyle.Flat;
            this.btnBack.Font = uiGothic;
            this.btnBack.ForeColor = SystemColors.ControlText;
            this.btnBack.Location = new Point(354, 422);
            this.btnBack.Margin = new Padding(2, 3, 2, 3);
            this.btnBack.Name = "btnBack";
            this.btnBack.Size = new Size(95, 32);
            this.btnBack.TabIndex = 2;
            this.btnBack.Text = "戻 る";
            this.btnBack.UseVisualStyleBackColor = true;
            // 
            // lblTableDest
            // 
            this.lblTableDest.BackColor = SystemColors.Control;
            this.lblTableDest.BorderStyle = BorderStyle.FixedSingle;
            this.lblTableDest.Font = gothic;
            this.lblTableDest.ForeColor = SystemColors.ControlText;
            this.lblTableDest.Location = new Point(210, 9);
            this.lblTableDest.Name = "lblTableDest";
            this.lblTableDest.Size = new Size(229, 23);
            this.lblTableDest.TabIndex = 25;
            this.lblTableDest.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // Label15
            // 
            this.Label15.AutoSize = true;
            this.Label15.BackColor = SystemColors.ScrollBar;
            this.Label15.Font = gothic;
            this.Label15.ForeColor = SystemColors.ControlText;
            this.Label15.Location = new Point(9, 70);
            this.Label15.Name = "Label15";
            this.Label15.Size = new Size(93, 16);
            this.Label15.TabIndex = 24;
            this.Label15.Text = "レコード数";
            // 
            // Label3
            // 
            this.Label3.AutoSize = true;
            this.Label3.BackColor = SystemColors.ScrollBar;
            this.Label3.Font = gothic;
            this.Label3.ForeColor = SystemColors.ControlText;
            this.Label3.Location = new Point(9, 41);
            this.Label3.Name = "Label3";
            this.Label3.Size = new Size(195, 16);
            this.Label3.TabIndex = 23;
            this.Label3.Text = "インポート元テーブル名";
            // 
            // lblRecord
            // 
            this.lblRecord.BackColor = SystemColors.Control;
            this.lblRecord.BorderStyle = BorderStyle.FixedSingle;
            this.lblRecord.Font = gothic;
            this.lblRecord.ForeColor = SystemColors.ControlText;
            this.lblRecord.Location = new Point(210, 67);
            this.lblRecord.Name = "lblRecord";
            this.lblRecord.Size = new Size(88, 23);
            this.lblRecord.TabIndex = 22;
            this.lblRecord.TextAlign = ContentAlignment.MiddleRight;
            // 
            // panel1
            // 
            this.panel1.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right)));
            this.panel1.BackColor = SystemColors.ScrollBar;
            this.panel1.BorderStyle = BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.lblTableDest);
            this.panel1.Controls.Add(this.Label15);
            this.panel1.Controls.Add(this.Label3);
            this.panel1.Controls.Add(this.lblRecord);
            this.panel1.Controls.Add(this.lblTableSource);
            this.panel1.Controls.Add(this.grdView);
            this.panel1.Location = new Point(2, 2);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(456, 409);
            this.panel1.TabIndex = 0;
            // 
            // lblTableSource
            // 
            this.lblTableSource.BackColor = SystemColors.Control;
            this.lblTableSource.BorderStyle = BorderStyle.FixedSingle;
            this.lblTableSource.Font = gothic;
            this.lblTableSource.ForeColor = SystemColors.ControlText;
            this.lblTableSource.Location = new Point(210, 38);
            this.lblTableSource.Name = "lblTableSource";
            this.lblTableSource.Size = new Size(229, 23);
            this.lblTableSource.TabIndex = 21;
            this.lblTableSource.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // grdView
            // 
            this.grdView.AllowUserToAddRows = false;
            this.grdView.AllowUserToDeleteRows = false;
            this.grdView.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left)));
            this.grdView.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.grdView.Columns.AddRange(new DataGridViewColumn[] {
            this.clmSource,
            this.clmType});
            this.grdView.Location = new Point(12, 100);
            this.grdView.Name = "grdView";
            this.grdView.RowHeadersVisible = false;
            this.grdView.RowTemplate.Height = 21;
            this.grdView.Size = new Size(427, 295);
            this.grdView.TabIndex = 1;
            // 
            // clmSource
            // 
            this.clmSource.HeaderText = "インポート元カラム";
            this.clmSource.Name = "clmSource";
            this.clmSource.ReadOnly = true;
            this.clmSource.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.clmSource.Width = 200;
            // 
            // clmType
            // 
            this.clmType.HeaderText = "型";
            this.clmType.Items.AddRange(new object[] { "", CC.TYP_TXT, CC.TYP_INT, CC.TYP_REA, CC.TYP_NUM, CC.TYP_NON });
            this.clmType.Name = "clmType";
            this.clmType.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.clmType.Width = 200;
            // 
            // F42_Import2NewTable
            // 
            this.AutoScaleDimensions = new SizeF(9F, 16F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(460, 466);
            this.Controls.Add(this.btnImport);
            this.Controls.Add(this.btnBack);
            this.Controls.Add(this.panel1);
            this.Font = gothic;
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.Margin = new Padding(4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "F42_Import2NewTable";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "新規テーブルへのインポート";
            this.Load += new EventHandler(this.Form_Load);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((ISupportInitialize)(this.grdView)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion << Designer >>
    }
}
