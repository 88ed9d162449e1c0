/*
 * Copies rows from an Access table or an Excel sheet into an existing table of an SQLite database.
 * The caller sets the write-only properties and then shows the form. On load, the grid gets one
 * row per destination column, its second column becomes a drop-down of source columns, and the
 * source row count is shown. On import, the chosen pairs drive one SELECT from the source, then an
 * optional DELETE and one parameterized INSERT per row inside a single SQLite transaction. The
 * form closes with DialogResult.OK only after that transaction commits.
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
    public class F41_Import2OldTable : System.Windows.Forms.Form
    {
        public F41_Import2OldTable()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The Access and Excel connection strings are filled by HandleSourceData during Load and
        /// read again by ImportData, so importing relies on Load having run.
        /// </summary>
        private string _cnstac = string.Empty;
        private string _cnstex = string.Empty;
        /// <summary>
        /// This is built only by the DbDest setter.
        /// </summary>
        private string _cnstsq = string.Empty;
        private string _dbDest = string.Empty;
        private string _dbSource = string.Empty;
        private string _tblDest = string.Empty;
        private string _tblSource = string.Empty;
        /// <summary>
        /// FromAccess picks the Access branch, and any other value takes the Excel branch, in both
        /// HandleSourceData and ImportData.
        /// </summary>
        private SourceType _srcetype;

        #region << Properties >>

        /// <summary>
        /// All setters are write-only and are read on Load, so they must be assigned before the
        /// form is shown.
        /// </summary>
        public SourceType SType
        {
            set { _srcetype = value; }
        }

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

        /// <summary>
        /// Collects every row whose drop-down holds a source name that is non-empty after
        /// CC.NullCheck, paired with the destination name in the same row, so list positions match.
        /// For example, rows [Code, ID] and [Title, ''] give lstSrce [ID] and lstDest [Code]. The
        /// dialog closes with OK only when ImportData succeeds and otherwise stays open.
        /// </summary>
        private void btnImport_Click(object sender, EventArgs e)
        {
            var lstSrce = new List<string>();
            var lstDest = new List<string>();

            // インポートの対象となる行を抽出
            for (var i = 0; i < grdView.Rows.Count; i++)
            {
                var wkSrce = CC.NullCheck(grdView.Rows[i].Cells[1].Value);
                if (0 < wkSrce.Length)
                {
                    lstSrce.Add(wkSrce);
                    lstDest.Add(grdView.Rows[i].Cells[0].Value.ToString());
                }
            }

            // 未設定チェック
            if (lstSrce.Count == 0)
            {
                CC.ShowMsg("インポート元カラムを設定してください。", "EXC");

                return;
            }

            // 実行確認
            if (CC.MsgCanceled("インポートを開始します。"))
            {
                return;
            }

            bool result;
            ImportData(lstSrce, lstDest, out result);
            if (!result)
            {
                return;
            }

            DialogResult = DialogResult.OK;
            Close();
        }

        private void Form_Load(object sender, EventArgs e)
        {
            InitializeForm();
        }

        private void grdView_CellEnter(object sender, DataGridViewCellEventArgs e)
        {
            // Column 1 is the source drop-down, and sending F4 opens its list as soon as the cell
            // is entered.
            if (e.ColumnIndex == 1)
            {
                SendKeys.Send("{F4}");
            }
        }

        /// <summary>
        /// Clearing on every change keeps full-row selection from highlighting any row.
        /// </summary>
        private void grdView_SelectionChanged(object sender, EventArgs e)
        {
            grdView.ClearSelection();
        }

        #endregion << 各種イベントメソッド >>

        #region << other >>

        /// <summary>
        /// Builds the source connection string, fetches the source field names and counts source
        /// rows by selecting only the first field. The combo it builds lists those names after an
        /// empty entry, so a destination column can be left unmapped.
        /// </summary>
        private void HandleSourceData()
        {
            var sourceField = new List<string>();

            if (_srcetype == SourceType.FromAccess)
            {
                _cnstac = CC.PreCnStAc + _dbSource;
                sourceField = CC.GetAccessField(_cnstac, _tblSource);

                var strsql = "SELECT " + sourceField[0] + " FROM " + _tblSource;

                using (var cnMDB = new OleDbConnection(_cnstac))
                {
                    using (var da = new OleDbDataAdapter(strsql, cnMDB))
                    {
                        var wkTable = new DataTable();
                        da.Fill(wkTable);
                        lblRecord.Text = wkTable.Rows.Count.ToString();
                    }
                }
            }
            else
            {
                _cnstex = CC.PreCnStEx + _dbSource;
                sourceField = CC.GetExcelField(_cnstex, _tblSource);

                // OLE DB addresses Excel worksheets as [name$], unlike the plain table name used
                // for Access.
                var strsql = "SELECT " + sourceField[0] + " FROM [" + _tblSource + "$]";

                using (var cnXls = new OleDbConnection(_cnstex))
                {
                    using (var da = new OleDbDataAdapter(strsql, cnXls))
                    {
                        var wkTable = new DataTable();
                        da.Fill(wkTable);
                        lblRecord.Text = wkTable.Rows.Count.ToString();
                    }
                }
            }

            var c = new DataGridViewComboBoxColumn();
            c.Items.Add(""); // 未選択を設定可能に
            for (var i = 0; i < sourceField.Count; i++)
            {
                c.Items.Add(sourceField[i]);
            }

            // The combo is added while still unnamed, so Remove("clmSource") finds only the
            // designer column. Afterwards the combo sits at index 1, where btnImport_Click and
            // grdView_CellEnter read it.
            grdView.Columns.Add(c);
            grdView.Columns.Remove("clmSource");
            c.Name = "clmSource";
            grdView.Columns["clmSource"].Width = 200;
            grdView.Columns["clmSource"].HeaderText = "インポート元カラム";

            // A zero count disables import and marks the count red.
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
        /// Joins both lists in the same order, so [ID, Name] and [Code, Title] become "ID, Name"
        /// and "Code, Title", and the nth source column feeds the nth destination column. A read
        /// failure returns before SQLite is touched.
        /// </summary>
        private void ImportData(List<string> lstSrce, List<string> lstDest, out bool result)
        {
            result = false;
            var tableSource = new DataTable();

            var strColumsSrce = lstSrce[0];
            var strColumsDest = lstDest[0];
            for (var i = 1; i < lstSrce.Count; i++)
            {
                strColumsSrce = strColumsSrce + ", " + lstSrce[i];
                strColumsDest = strColumsDest + ", " + lstDest[i];
            }

            // A source that can no longer be read is reported, and the dialog stays open.
            try
            {
                if (_srcetype == SourceType.FromAccess)
                {
                    using (var cnMDB = new OleDbConnection(_cnstac))
                    {
                        var strsql = "SELECT " + strColumsSrce + " FROM " + _tblSource;
                        using (var da = new OleDbDataAdapter(strsql, cnMDB))
                        {
                            da.Fill(tableSource);
                        }
                    }
                }
                else
                {
                    using (var cnXls = new OleDbConnection(_cnstex))
                    {
                        var strsql = "SELECT " + strColumsSrce + " FROM [" + _tblSource + "$]";

                        using (var da = new OleDbDataAdapter(strsql, cnXls))
                        {
                            da.Fill(tableSource);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                CC.ShowMsg(ex.Message, "EXC");
                return;
            }

            // アクセスからSqliteへのエクスポート処理
            using (var cnn = new SQLiteConnection(_cnstsq))
            {
                cnn.Open();
                // A rollback in the catch undoes everything after this, including the optional
                // DELETE, so a failed insert leaves the destination as it was.
                var tran = cnn.BeginTransaction(); // 一括実行で高速化

                try
                {
                    // 既存テーブルの削除
                    if (rdoReplace.Checked)
                    {
                        string sDeleteSql = "DELETE FROM " + _tblDest;

                        using (var cmd = new SQLiteCommand(sDeleteSql, cnn))
                        {
                            cmd.Transaction = tran;
                            cmd.ExecuteNonQuery();
                        }
                    }

                    // クエリとパラメータ配列の構築
                    const string sParamHeader = "@data";

                    // There is one placeholder per column read. With 3 columns the loop builds
                    // "@data0,@data1,@data2,", and Substring drops the final comma.
                    int ColumnNum = tableSource.Columns.Count;
                    string sValues = String.Empty;
                    string[] sParamNames = new string[ColumnNum];
                    for (int i = 0; i < ColumnNum; i++)
                    {
                        sParamNames[i] = sParamHeader + i;
                        sValues = sValues + sParamNames[i] + ",";
                    }
                    sValues = sValues.Substring(0, sValues.Length - 1);
                    
                    // インポートテーブルへのインポート処理
                    string sInsertSql = "INSERT INTO " + _tblDest + " (" + strColumsDest + ") VALUES (" + sValues + ")";

                    // Each row gets its own command under the shared transaction, and parameter i
                    // binds column i of that row.
                    for (int j = 0; j < tableSource.Rows.Count; j++)
                    {
                        DataRow dr = tableSource.Rows[j];

                        using (var cmd = new SQLiteCommand(sInsertSql, cnn))
                        {
                            for (int i = 0; i < ColumnNum; i++)
                            {
                                // A NULL is bound as NULL; any other value goes through
                                // CC.NullCheck, the same helper used on the grid cells.
                                cmd.Parameters.AddWithValue(sParamNames[i],
                                    dr.IsNull(i) ? DBNull.Value : (object)CC.NullCheck(dr[i]));
                            }
                            cmd.Transaction = tran;
                            cmd.ExecuteNonQuery();
                        }
                    }

                    tran.Commit();
                    CC.ShowMsg("OK", "INF");
                    // This is set only after the commit, so btnImport_Click closes the form only
                    // on full success.
                    result = true;
                }
                catch (Exception ex)
                {
                    tran.Rollback();
                    CC.ShowMsg(ex.Message, "EXC");
                }
                cnn.Close();
            }
        }

        /// <summary>
        /// Defaults to keeping existing data, shows both table names, then fills the destination
        /// rows before the source column is swapped in.
        /// </summary>
        private void InitializeForm()
        {
            rdoAdd.Checked = true;

            lblTableDest.Text = _tblDest;
            lblTableSource.Text = _tblSource;

            PutDestData2DGV();
            HandleSourceData();

            grdView.ClearSelection();
        }

        /// <summary>
        /// Adds one row per destination column with its name in column 0. Users cannot add rows, so
        /// the grid starts empty and Rows[i] is the row just added.
        /// </summary>
        private void PutDestData2DGV()
        {
            List<string> tableField = CC.GetTableColumn(_dbDest, _tblDest);

            if (0 < tableField.Count)
            {
                for (var i = 0; i < tableField.Count; i++)
                {
                    grdView.Rows.Add();
                    grdView.Rows[i].Cells[0].Value = tableField[i];
                }
            }
        }

        #endregion  << other >>

        #region << Designer >>

        private IContainer components;
        public Label label1;
        private Button btnImport;
        public RadioButton rdoAdd;
        public RadioButton rdoReplace;
        private Button btnBack;
        public Label lblTableDest;
        internal Panel Panel2;
        public Label Label11;
        public Label Label15;
        public Label Label3;
        public Label lblRecord;
        private Panel panel1;
        public Label lblTableSource;
        private DataGridView grdView;
        private DataGridViewTextBoxColumn clmDest;
        private DataGridViewTextBoxColumn clmSource;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. The two radio buttons share Panel2, so only one can be checked, and
        /// btnBack's DialogResult.Cancel closes the dialog without a handler.
        /// </summary>
        private void InitializeComponent()
        {
            this.label1 = new Label();
            this.btnImport = new Button();
            this.rdoAdd = new RadioButton();
            this.rdoReplace = new RadioButton();
            this.btnBack = new Button();
            this.lblTableDest = new Label();
            this.Panel2 = new Panel();
            this.Label11 = new Label();
            this.Label15 = new Label();
            this.Label3 = new Label();
            this.lblRecord = new Label();
            this.panel1 = new Panel();
            this.lblTableSource = new Label();
            this.grdView = new DataGridView();
            this.clmDest = new DataGridViewTextBoxColumn();
            this.clmSource = new DataGridViewTextBoxColumn();
            this.Panel2.SuspendLayout();
            this.panel1.SuspendLayout();
            ((ISupportInitialize)(this.grdView)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = SystemColors.ScrollBar;
            this.label1.Cursor = Cursors.Default;
            this.label1.Font = new Font("ＭＳ ゴシック", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(128)));
            this.label1.ForeColor = SystemColors.ControlText;
            this.label1.Location = new Point(9, 12);
            this.label1.Name = "label1";
            this.label1.RightToLeft = RightToLeft.No;
            this.label1.Size = new Size(195, 16);
            this.label1.TabIndex = 26;
            this.label1.Text = "インポート先テーブル名";
            // 
            // btnImport
            // 
            this.btnImport.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            this.btnImport.BackColor = SystemColors.Control;
            this.btnImport.Cursor = Cursors.Default;
            this.btnImport.FlatStyle = FlatStyle.Flat;
            this.btnImport.Font = new Font("MS UI Gothic", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(128)));
            this.btnImport.ForeColor = SystemColors.ControlText;
            this.btnImport.Location = new Point(250, 422);
            this.btnImport.Margin = new Padding(2, 3, 2, 3);
            this.btnImport.Name = "btnImport";
            this.btnImport.RightToLeft = RightToLeft.No;
            this.btnImport.Size = new Size(95, 32);
            this.btnImport.TabIndex = 1;
            this.btnImport.Text = "インポート";
            this.btnImport.UseVisualStyleBackColor = true;
            this.btnImport.Click += new EventHandler(this.btnImport_Click);
            // 
            // rdoAdd
            // 
            this.rdoAdd.BackColor = SystemColors.Control;
            this.rdoAdd.Cursor = Cursors.Default;
            this.rdoAdd.Font = new Font("ＭＳ ゴシック", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(128)));
            this.rdoAdd.ForeColor = SystemColors.ControlText;
            this.rdoAdd.Location = new Point(50, 29);
            this.rdoAdd.Name = "rdoAdd";
            this.rdoAdd.RightToLeft = RightToLeft.No;
            this.rdoAdd.Size = new Size(294, 21);
            this.rdoAdd.TabIndex = 0;
            this.rdoAdd.TabStop = true;
            this.rdoAdd.Text = "既存データを残してインポート";
            this.rdoAdd.UseVisualStyleBackColor = false;
            // 
            // rdoReplace
            // 
            this.rdoReplace.BackColor = SystemColors.Control;
            this.rdoReplace.Cursor = Cursors.Default;
            this.rdoReplace.Font = new Font("ＭＳ ゴシック", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(128)));
            this.rdoReplace.ForeColor = SystemColors.ControlText;
            this.rdoReplace.Location = new Point(50, 53);
            this.rdoReplace.Name = "rdoReplace";
            this.rdoReplace.RightToLeft = RightToLeft.No;
            this.rdoReplace.Size = new Size(294, 21);
            this.rdoReplace.TabIndex = 1;
            this.rdoReplace.TabStop = true;
            this.rdoReplace.Text = "既存データを削除してインポート";
            this.rdoReplace.UseVisualStyleBackColor = false;
            // 
            // btnBack
            // 
            this.btnBack.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            this.btnBack.BackColor = SystemColors.Control;
            this.btnBack.Cursor = Cursors.Default;
            this.btnBack.DialogResult = DialogResult.Cancel;
            this.btnBack.FlatStyle = FlatStyle.Flat;
            this.btnBack.Font = new Font("MS UI Gothic", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(128)));
            this.btnBack.ForeColor = SystemColors.ControlText;
            this.btnBack.Location = new Point(354, 422);
            this.btnBack.Margin = new Padding(2, 3, 2, 3);
            this.btnBack.Name = "btnBack";
            this.btnBack.RightToLeft = RightToLeft.No;
            this.btnBack.Size = new Size(95, 32);
            this.btnBack.TabIndex = 2;
            this.btnBack.Text = "戻 る";
            this.btnBack.UseVisualStyleBackColor = true;
            // 
            // lblTableDest
            // 
            this.lblTableDest.BackColor = SystemColors.Control;
            this.lblTableDest.BorderStyle = BorderStyle.FixedSingle;
            this.lblTableDest.Cursor = Cursors.Default;
            this.lblTableDest.Font = new Font("ＭＳ ゴシック", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(128)));
            this.lblTableDest.ForeColor = SystemColors.ControlText;
            this.lblTableDest.Location = new Point(210, 9);
            this.lblTableDest.Name = "lblTableDest";
            this.lblTableDest.RightToLeft = RightToLeft.No;
            this.lblTableDest.Size = new Size(229, 23);
            this.lblTableDest.TabIndex = 25;
            this.lblTableDest.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // Panel2
            // 
            this.Panel2.BackColor = SystemColors.Control;
            this.Panel2.BorderStyle = BorderStyle.FixedSingle;
            this.Panel2.Controls.Add(this.Label11);
            this.Panel2.Controls.Add(this.rdoReplace);
            this.Panel2.Controls.Add(this.rdoAdd);
            this.Panel2.Location = new Point(12, 98);
            this.Panel2.Name = "Panel2";
            this.Panel2.Size = new Size(427, 85);
            this.Panel2.TabIndex = 0;
            // 
            // Label11
            // 
            this.Label11.AutoSize = true;
            this.Label11.BackColor = SystemColors.Control;
            this.Label11.Cursor = Cursors.Default;
            this.Label11.Font = new Font("ＭＳ ゴシック", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(128)));
            this.Label11.ForeColor = SystemColors.ControlText;
            this.Label11.Location = new Point(9, 8);
            this.Label11.Name = "Label11";
            this.Label11.RightToLeft = RightToLeft.No;
            this.Label11.Size = new Size(297, 16);
            this.Label11.TabIndex = 2;
            this.Label11.Text = "インポート先の既存データの取り扱い";
            // 
            // Label15
            // 
            this.Label15.AutoSize = true;
            this.Label15.BackColor = SystemColors.ScrollBar;
            this.Label15.Cursor = Cursors.Default;
            this.Label15.Font = new Font("ＭＳ ゴシック", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(128)));
            this.Label15.ForeColor = SystemColors.ControlText;
            this.Label15.Location = new Point(9, 70);
            this.Label15.Name = "Label15";
            this.Label15.RightToLeft = RightToLeft.No;
            this.Label15.Size = new Size(93, 16);
            this.Label15.TabIndex = 24;
            this.Label15.Text = "レコード数";
            // 
            // Label3
            // 
            this.Label3.AutoSize = true;
            this.Label3.BackColor = SystemColors.ScrollBar;
            this.Label3.Cursor = Cursors.Default;
            this.Label3.Font = new Font("ＭＳ ゴシック", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(128)));
            this.Label3.ForeColor = SystemColors.ControlText;
            this.Label3.Location = new Point(9, 41);
            this.Label3.Name = "Label3";
            this.Label3.RightToLeft = RightToLeft.No;
            this.Label3.Size = new Size(195, 16);
            this.Label3.TabIndex = 23;
            this.Label3.Text = "インポート元テーブル名";
            // 
            // lblRecord
            // 
            this.lblRecord.BackColor = SystemColors.Control;
            this.lblRecord.BorderStyle = BorderStyle.FixedSingle;
            this.lblRecord.Cursor = Cursors.Default;
            this.lblRecord.Font = new Font("ＭＳ ゴシック", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(128)));
            this.lblRecord.ForeColor = SystemColors.ControlText;
            this.lblRecord.Location = new Point(210, 67);
            this.lblRecord.Name = "lblRecord";
            this.lblRecord.RightToLeft = RightToLeft.No;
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
            this.panel1.Controls.Add(this.Panel2);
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
            this.lblTableSource.Cursor = Cursors.Default;
            this.lblTableSource.Font = new Font("ＭＳ ゴシック", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(128)));
            this.lblTableSource.ForeColor = SystemColors.ControlText;
            this.lblTableSource.Location = new Point(210, 38);
            this.lblTableSource.Name = "lblTableSource";
            this.lblTableSource.RightToLeft = RightToLeft.No;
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
            this.clmDest,
            this.clmSource});
            this.grdView.Location = new Point(12, 193);
            this.grdView.Name = "grdView";
            this.grdView.RowHeadersVisible = false;
            this.grdView.RowTemplate.Height = 21;
            this.grdView.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.grdView.Size = new Size(427, 202);
            this.grdView.TabIndex = 1;
            this.grdView.CellEnter += new DataGridViewCellEventHandler(this.grdView_CellEnter);
            this.grdView.SelectionChanged += new EventHandler(this.grdView_SelectionChanged);
            // 
            // clmDest
            // 
            this.clmDest.HeaderText = "インポート先カラム";
            this.clmDest.Name = "clmDest";
            this.clmDest.ReadOnly = true;
            this.clmDest.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.clmDest.Width = 200;
            // 
            // clmSource
            // 
            this.clmSource.HeaderText = "インポート元カラム";
            this.clmSource.Name = "clmSource";
            this.clmSource.Resizable = DataGridViewTriState.True;
            this.clmSource.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.clmSource.Width = 200;
            // 
            // F41_Import2OldTable
            // 
            this.AutoScaleDimensions = new SizeF(9F, 16F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(460, 466);
            this.Controls.Add(this.btnImport);
            this.Controls.Add(this.btnBack);
            this.Controls.Add(this.panel1);
            this.Font = new Font("ＭＳ ゴシック", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(128)));
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.Margin = new Padding(4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "F41_Import2OldTable";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "既存テーブルへのインポート";
            this.Load += new EventHandler(this.Form_Load);
            this.Panel2.ResumeLayout(false);
            this.Panel2.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((ISupportInitialize)(this.grdView)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion << Designer >>
    }
}
