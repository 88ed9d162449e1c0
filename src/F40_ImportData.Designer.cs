namespace FenraTec
{
    public partial class F40_ImportData : System.Windows.Forms.Form
    {
        private System.ComponentModel.IContainer components;
        public System.Windows.Forms.RadioButton rdoNewTable;
        private System.Windows.Forms.TextBox txtSqlTable;
        public System.Windows.Forms.RadioButton rdoOldTable;
        public System.Windows.Forms.RadioButton rdoAccess;
        public System.Windows.Forms.Button btnSQLite;
        public System.Windows.Forms.ComboBox cbxSheet;
        public System.Windows.Forms.TextBox txtExcel;
        public System.Windows.Forms.TextBox txtDbFile;
        internal System.Windows.Forms.OpenFileDialog openDlgExcel;
        private System.Windows.Forms.Button btnNext;
        internal System.Windows.Forms.OpenFileDialog openDlgAccess;
        public System.Windows.Forms.Label label3;
        internal System.Windows.Forms.Panel Panel8;
        private System.Windows.Forms.ComboBox cbxSqlTable;
        public System.Windows.Forms.Label Label14;
        public System.Windows.Forms.Label Label9;
        public System.Windows.Forms.Label lblTitle;
        public System.Windows.Forms.Label Label13;
        public System.Windows.Forms.RadioButton rdoExcel;
        internal System.Windows.Forms.Panel Panel4;
        internal System.Windows.Forms.Panel pnlAccess;
        public System.Windows.Forms.Button btnAccess;
        public System.Windows.Forms.TextBox txtAccess;
        public System.Windows.Forms.ComboBox cbxAcTable;
        public System.Windows.Forms.Label Label8;
        public System.Windows.Forms.Label Label10;
        internal System.Windows.Forms.Panel pnlExcel;
        public System.Windows.Forms.Button btnExcel;
        public System.Windows.Forms.Label Label2;
        internal System.Windows.Forms.OpenFileDialog openDlgSql;
        private System.Windows.Forms.Button btnBack;
        public System.Windows.Forms.Button btnPathHistory;

        /// <summary>
        /// 使用されているリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region コンポーネント デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を 
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.rdoNewTable = new System.Windows.Forms.RadioButton();
            this.txtSqlTable = new System.Windows.Forms.TextBox();
            this.rdoOldTable = new System.Windows.Forms.RadioButton();
            this.rdoAccess = new System.Windows.Forms.RadioButton();
            this.btnSQLite = new System.Windows.Forms.Button();
            this.cbxSheet = new System.Windows.Forms.ComboBox();
            this.txtExcel = new System.Windows.Forms.TextBox();
            this.txtDbFile = new System.Windows.Forms.TextBox();
            this.openDlgExcel = new System.Windows.Forms.OpenFileDialog();
            this.btnNext = new System.Windows.Forms.Button();
            this.openDlgAccess = new System.Windows.Forms.OpenFileDialog();
            this.label3 = new System.Windows.Forms.Label();
            this.Panel8 = new System.Windows.Forms.Panel();
            this.btnPathHistory = new System.Windows.Forms.Button();
            this.cbxSqlTable = new System.Windows.Forms.ComboBox();
            this.Label14 = new System.Windows.Forms.Label();
            this.Label9 = new System.Windows.Forms.Label();
            this.lblTitle = new System.Windows.Forms.Label();
            this.Label13 = new System.Windows.Forms.Label();
            this.rdoExcel = new System.Windows.Forms.RadioButton();
            this.Panel4 = new System.Windows.Forms.Panel();
            this.pnlAccess = new System.Windows.Forms.Panel();
            this.btnAccess = new System.Windows.Forms.Button();
            this.txtAccess = new System.Windows.Forms.TextBox();
            this.cbxAcTable = new System.Windows.Forms.ComboBox();
            this.Label8 = new System.Windows.Forms.Label();
            this.Label10 = new System.Windows.Forms.Label();
            this.pnlExcel = new System.Windows.Forms.Panel();
            this.btnExcel = new System.Windows.Forms.Button();
            this.Label2 = new System.Windows.Forms.Label();
            this.openDlgSql = new System.Windows.Forms.OpenFileDialog();
            this.btnBack = new System.Windows.Forms.Button();
            this.Panel8.SuspendLayout();
            this.Panel4.SuspendLayout();
            this.pnlAccess.SuspendLayout();
            this.pnlExcel.SuspendLayout();
            this.SuspendLayout();
            // 
            // rdoNewTable
            // 
            this.rdoNewTable.BackColor = System.Drawing.SystemColors.ScrollBar;
            this.rdoNewTable.Cursor = System.Windows.Forms.Cursors.Default;
            this.rdoNewTable.ForeColor = System.Drawing.SystemColors.ControlText;
            this.rdoNewTable.Location = new System.Drawing.Point(43, 156);
            this.rdoNewTable.Name = "rdoNewTable";
            this.rdoNewTable.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.rdoNewTable.Size = new System.Drawing.Size(250, 21);
            this.rdoNewTable.TabIndex = 3;
            this.rdoNewTable.TabStop = true;
            this.rdoNewTable.Text = "新規テーブルへのインポート";
            this.rdoNewTable.UseVisualStyleBackColor = false;
            this.rdoNewTable.CheckedChanged += new System.EventHandler(this.RdoDest_CheckedChanged);
            // 
            // txtSqlTable
            // 
            this.txtSqlTable.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtSqlTable.Location = new System.Drawing.Point(298, 156);
            this.txtSqlTable.Name = "txtSqlTable";
            this.txtSqlTable.Size = new System.Drawing.Size(254, 23);
            this.txtSqlTable.TabIndex = 4;
            // 
            // rdoOldTable
            // 
            this.rdoOldTable.BackColor = System.Drawing.SystemColors.ScrollBar;
            this.rdoOldTable.Cursor = System.Windows.Forms.Cursors.Default;
            this.rdoOldTable.ForeColor = System.Drawing.SystemColors.ControlText;
            this.rdoOldTable.Location = new System.Drawing.Point(43, 125);
            this.rdoOldTable.Name = "rdoOldTable";
            this.rdoOldTable.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.rdoOldTable.Size = new System.Drawing.Size(250, 21);
            this.rdoOldTable.TabIndex = 1;
            this.rdoOldTable.TabStop = true;
            this.rdoOldTable.Text = "既存テーブルへのインポート";
            this.rdoOldTable.UseVisualStyleBackColor = false;
            this.rdoOldTable.CheckedChanged += new System.EventHandler(this.RdoDest_CheckedChanged);
            // 
            // rdoAccess
            // 
            this.rdoAccess.BackColor = System.Drawing.SystemColors.ScrollBar;
            this.rdoAccess.Cursor = System.Windows.Forms.Cursors.Default;
            this.rdoAccess.ForeColor = System.Drawing.SystemColors.ControlText;
            this.rdoAccess.Location = new System.Drawing.Point(284, 9);
            this.rdoAccess.Name = "rdoAccess";
            this.rdoAccess.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.rdoAccess.Size = new System.Drawing.Size(148, 21);
            this.rdoAccess.TabIndex = 0;
            this.rdoAccess.TabStop = true;
            this.rdoAccess.Text = "Accessファイル";
            this.rdoAccess.UseVisualStyleBackColor = false;
            this.rdoAccess.CheckedChanged += new System.EventHandler(this.RdoSource_CheckedChanged);
            // 
            // btnSQLite
            // 
            this.btnSQLite.BackColor = System.Drawing.SystemColors.Control;
            this.btnSQLite.Cursor = System.Windows.Forms.Cursors.Default;
            this.btnSQLite.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSQLite.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnSQLite.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnSQLite.Location = new System.Drawing.Point(43, 57);
            this.btnSQLite.Name = "btnSQLite";
            this.btnSQLite.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.btnSQLite.Size = new System.Drawing.Size(64, 26);
            this.btnSQLite.TabIndex = 0;
            this.btnSQLite.Text = "参照";
            this.btnSQLite.UseVisualStyleBackColor = false;
            this.btnSQLite.Click += new System.EventHandler(this.btnSQLite_Click);
            // 
            // cbxSheet
            // 
            this.cbxSheet.BackColor = System.Drawing.SystemColors.Window;
            this.cbxSheet.Cursor = System.Windows.Forms.Cursors.Default;
            this.cbxSheet.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxSheet.ForeColor = System.Drawing.SystemColors.WindowText;
            this.cbxSheet.Location = new System.Drawing.Point(96, 147);
            this.cbxSheet.Name = "cbxSheet";
            this.cbxSheet.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cbxSheet.Size = new System.Drawing.Size(254, 24);
            this.cbxSheet.TabIndex = 1;
            // 
            // txtExcel
            // 
            this.txtExcel.AcceptsReturn = true;
            this.txtExcel.BackColor = System.Drawing.SystemColors.ScrollBar;
            this.txtExcel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtExcel.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txtExcel.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtExcel.Location = new System.Drawing.Point(17, 36);
            this.txtExcel.MaxLength = 0;
            this.txtExcel.Multiline = true;
            this.txtExcel.Name = "txtExcel";
            this.txtExcel.ReadOnly = true;
            this.txtExcel.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtExcel.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtExcel.Size = new System.Drawing.Size(333, 100);
            this.txtExcel.TabIndex = 2;
            this.txtExcel.TabStop = false;
            this.txtExcel.TextChanged += new System.EventHandler(this.txtExcel_TextChanged);
            this.txtExcel.Enter += new System.EventHandler(this.TB_Enter);
            // 
            // txtDbFile
            // 
            this.txtDbFile.AcceptsReturn = true;
            this.txtDbFile.BackColor = System.Drawing.SystemColors.Control;
            this.txtDbFile.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtDbFile.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txtDbFile.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtDbFile.Location = new System.Drawing.Point(122, 37);
            this.txtDbFile.MaxLength = 0;
            this.txtDbFile.Multiline = true;
            this.txtDbFile.Name = "txtDbFile";
            this.txtDbFile.ReadOnly = true;
            this.txtDbFile.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtDbFile.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtDbFile.Size = new System.Drawing.Size(654, 76);
            this.txtDbFile.TabIndex = 5;
            this.txtDbFile.TabStop = false;
            this.txtDbFile.TextChanged += new System.EventHandler(this.txtDbFile_TextChanged);
            this.txtDbFile.Enter += new System.EventHandler(this.TB_Enter);
            // 
            // btnNext
            // 
            this.btnNext.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnNext.BackColor = System.Drawing.SystemColors.Control;
            this.btnNext.Cursor = System.Windows.Forms.Cursors.Default;
            this.btnNext.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnNext.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnNext.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnNext.Location = new System.Drawing.Point(614, 525);
            this.btnNext.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.btnNext.Name = "btnNext";
            this.btnNext.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.btnNext.Size = new System.Drawing.Size(95, 32);
            this.btnNext.TabIndex = 2;
            this.btnNext.Text = "次 へ";
            this.btnNext.UseVisualStyleBackColor = true;
            this.btnNext.Click += new System.EventHandler(this.btnNext_Click);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.BackColor = System.Drawing.SystemColors.ScrollBar;
            this.label3.Cursor = System.Windows.Forms.Cursors.Default;
            this.label3.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label3.Location = new System.Drawing.Point(22, 37);
            this.label3.Name = "label3";
            this.label3.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.label3.Size = new System.Drawing.Size(94, 16);
            this.label3.TabIndex = 6;
            this.label3.Text = "DBファイル";
            // 
            // Panel8
            // 
            this.Panel8.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)));
            this.Panel8.BackColor = System.Drawing.SystemColors.ScrollBar;
            this.Panel8.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Panel8.Controls.Add(this.btnPathHistory);
            this.Panel8.Controls.Add(this.rdoNewTable);
            this.Panel8.Controls.Add(this.rdoOldTable);
            this.Panel8.Controls.Add(this.txtSqlTable);
            this.Panel8.Controls.Add(this.btnSQLite);
            this.Panel8.Controls.Add(this.txtDbFile);
            this.Panel8.Controls.Add(this.label3);
            this.Panel8.Controls.Add(this.cbxSqlTable);
            this.Panel8.Controls.Add(this.Label14);
            this.Panel8.Location = new System.Drawing.Point(19, 61);
            this.Panel8.Name = "Panel8";
            this.Panel8.Size = new System.Drawing.Size(795, 193);
            this.Panel8.TabIndex = 0;
            // 
            // btnPathHistory
            // 
            this.btnPathHistory.BackColor = System.Drawing.SystemColors.Control;
            this.btnPathHistory.Cursor = System.Windows.Forms.Cursors.Default;
            this.btnPathHistory.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnPathHistory.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnPathHistory.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnPathHistory.Location = new System.Drawing.Point(43, 87);
            this.btnPathHistory.Name = "btnPathHistory";
            this.btnPathHistory.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.btnPathHistory.Size = new System.Drawing.Size(64, 26);
            this.btnPathHistory.TabIndex = 9;
            this.btnPathHistory.Text = "履歴";
            this.btnPathHistory.UseVisualStyleBackColor = false;
            this.btnPathHistory.Click += new System.EventHandler(this.btnPathHistory_Click);
            // 
            // cbxSqlTable
            // 
            this.cbxSqlTable.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxSqlTable.FormattingEnabled = true;
            this.cbxSqlTable.Location = new System.Drawing.Point(298, 124);
            this.cbxSqlTable.Name = "cbxSqlTable";
            this.cbxSqlTable.Size = new System.Drawing.Size(254, 24);
            this.cbxSqlTable.TabIndex = 2;
            // 
            // Label14
            // 
            this.Label14.AutoSize = true;
            this.Label14.BackColor = System.Drawing.SystemColors.ScrollBar;
            this.Label14.Cursor = System.Windows.Forms.Cursors.Default;
            this.Label14.ForeColor = System.Drawing.SystemColors.ControlText;
            this.Label14.Location = new System.Drawing.Point(17, 11);
            this.Label14.Name = "Label14";
            this.Label14.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.Label14.Size = new System.Drawing.Size(173, 16);
            this.Label14.TabIndex = 7;
            this.Label14.Text = "インポート先 SQLite";
            // 
            // Label9
            // 
            this.Label9.AutoSize = true;
            this.Label9.BackColor = System.Drawing.SystemColors.ScrollBar;
            this.Label9.Cursor = System.Windows.Forms.Cursors.Default;
            this.Label9.ForeColor = System.Drawing.SystemColors.ControlText;
            this.Label9.Location = new System.Drawing.Point(14, 150);
            this.Label9.Name = "Label9";
            this.Label9.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.Label9.Size = new System.Drawing.Size(76, 16);
            this.Label9.TabIndex = 5;
            this.Label9.Text = "シート名";
            // 
            // lblTitle
            // 
            this.lblTitle.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.lblTitle.AutoSize = true;
            this.lblTitle.BackColor = System.Drawing.SystemColors.Control;
            this.lblTitle.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblTitle.Font = new System.Drawing.Font("ＭＳ ゴシック", 24F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblTitle.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblTitle.Location = new System.Drawing.Point(227, 15);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblTitle.Size = new System.Drawing.Size(379, 33);
            this.lblTitle.TabIndex = 4;
            this.lblTitle.Text = "【 データインポート 】";
            this.lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // Label13
            // 
            this.Label13.AutoSize = true;
            this.Label13.BackColor = System.Drawing.SystemColors.ScrollBar;
            this.Label13.Cursor = System.Windows.Forms.Cursors.Default;
            this.Label13.ForeColor = System.Drawing.SystemColors.ControlText;
            this.Label13.Location = new System.Drawing.Point(17, 11);
            this.Label13.Name = "Label13";
            this.Label13.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.Label13.Size = new System.Drawing.Size(246, 16);
            this.Label13.TabIndex = 4;
            this.Label13.Text = "インポート元テーブル・シート";
            // 
            // rdoExcel
            // 
            this.rdoExcel.BackColor = System.Drawing.SystemColors.ScrollBar;
            this.rdoExcel.Cursor = System.Windows.Forms.Cursors.Default;
            this.rdoExcel.ForeColor = System.Drawing.SystemColors.ControlText;
            this.rdoExcel.Location = new System.Drawing.Point(438, 9);
            this.rdoExcel.Name = "rdoExcel";
            this.rdoExcel.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.rdoExcel.Size = new System.Drawing.Size(140, 21);
            this.rdoExcel.TabIndex = 1;
            this.rdoExcel.TabStop = true;
            this.rdoExcel.Text = "Excelファイル";
            this.rdoExcel.UseVisualStyleBackColor = false;
            this.rdoExcel.CheckedChanged += new System.EventHandler(this.RdoSource_CheckedChanged);
            // 
            // Panel4
            // 
            this.Panel4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.Panel4.BackColor = System.Drawing.SystemColors.ScrollBar;
            this.Panel4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Panel4.Controls.Add(this.Label13);
            this.Panel4.Controls.Add(this.rdoExcel);
            this.Panel4.Controls.Add(this.rdoAccess);
            this.Panel4.Controls.Add(this.pnlAccess);
            this.Panel4.Controls.Add(this.pnlExcel);
            this.Panel4.Location = new System.Drawing.Point(19, 270);
            this.Panel4.Name = "Panel4";
            this.Panel4.Size = new System.Drawing.Size(795, 242);
            this.Panel4.TabIndex = 1;
            // 
            // pnlAccess
            // 
            this.pnlAccess.BackColor = System.Drawing.SystemColors.ScrollBar;
            this.pnlAccess.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlAccess.Controls.Add(this.btnAccess);
            this.pnlAccess.Controls.Add(this.txtAccess);
            this.pnlAccess.Controls.Add(this.cbxAcTable);
            this.pnlAccess.Controls.Add(this.Label8);
            this.pnlAccess.Controls.Add(this.Label10);
            this.pnlAccess.Location = new System.Drawing.Point(17, 38);
            this.pnlAccess.Name = "pnlAccess";
            this.pnlAccess.Size = new System.Drawing.Size(372, 185);
            this.pnlAccess.TabIndex = 2;
            // 
            // btnAccess
            // 
            this.btnAccess.BackColor = System.Drawing.SystemColors.Control;
            this.btnAccess.Cursor = System.Windows.Forms.Cursors.Default;
            this.btnAccess.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnAccess.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnAccess.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnAccess.Location = new System.Drawing.Point(146, 6);
            this.btnAccess.Name = "btnAccess";
            this.btnAccess.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.btnAccess.Size = new System.Drawing.Size(64, 26);
            this.btnAccess.TabIndex = 0;
            this.btnAccess.Text = "参照";
            this.btnAccess.UseVisualStyleBackColor = false;
            this.btnAccess.Click += new System.EventHandler(this.btnAccess_Click);
            // 
            // txtAccess
            // 
            this.txtAccess.AcceptsReturn = true;
            this.txtAccess.BackColor = System.Drawing.SystemColors.ScrollBar;
            this.txtAccess.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtAccess.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txtAccess.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtAccess.Location = new System.Drawing.Point(17, 36);
            this.txtAccess.MaxLength = 0;
            this.txtAccess.Multiline = true;
            this.txtAccess.Name = "txtAccess";
            this.txtAccess.ReadOnly = true;
            this.txtAccess.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtAccess.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtAccess.Size = new System.Drawing.Size(333, 100);
            this.txtAccess.TabIndex = 2;
            this.txtAccess.TabStop = false;
            this.txtAccess.TextChanged += new System.EventHandler(this.txtAccess_TextChanged);
            this.txtAccess.Enter += new System.EventHandler(this.TB_Enter);
            // 
            // cbxAcTable
            // 
            this.cbxAcTable.BackColor = System.Drawing.SystemColors.Window;
            this.cbxAcTable.Cursor = System.Windows.Forms.Cursors.Default;
            this.cbxAcTable.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxAcTable.ForeColor = System.Drawing.SystemColors.WindowText;
            this.cbxAcTable.Location = new System.Drawing.Point(96, 147);
            this.cbxAcTable.Name = "cbxAcTable";
            this.cbxAcTable.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cbxAcTable.Size = new System.Drawing.Size(254, 24);
            this.cbxAcTable.TabIndex = 1;
            // 
            // Label8
            // 
            this.Label8.AutoSize = true;
            this.Label8.BackColor = System.Drawing.SystemColors.ScrollBar;
            this.Label8.Cursor = System.Windows.Forms.Cursors.Default;
            this.Label8.ForeColor = System.Drawing.SystemColors.ControlText;
            this.Label8.Location = new System.Drawing.Point(14, 150);
            this.Label8.Name = "Label8";
            this.Label8.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.Label8.Size = new System.Drawing.Size(76, 16);
            this.Label8.TabIndex = 5;
            this.Label8.Text = "テーブル";
            // 
            // Label10
            // 
            this.Label10.AutoSize = true;
            this.Label10.BackColor = System.Drawing.SystemColors.ScrollBar;
            this.Label10.Cursor = System.Windows.Forms.Cursors.Default;
            this.Label10.ForeColor = System.Drawing.SystemColors.ControlText;
            this.Label10.Location = new System.Drawing.Point(14, 10);
            this.Label10.Name = "Label10";
            this.Label10.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.Label10.Size = new System.Drawing.Size(130, 16);
            this.Label10.TabIndex = 3;
            this.Label10.Text = "Accessファイル";
            // 
            // pnlExcel
            // 
            this.pnlExcel.BackColor = System.Drawing.SystemColors.ScrollBar;
            this.pnlExcel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlExcel.Controls.Add(this.cbxSheet);
            this.pnlExcel.Controls.Add(this.txtExcel);
            this.pnlExcel.Controls.Add(this.btnExcel);
            this.pnlExcel.Controls.Add(this.Label9);
            this.pnlExcel.Controls.Add(this.Label2);
            this.pnlExcel.Location = new System.Drawing.Point(404, 38);
            this.pnlExcel.Name = "pnlExcel";
            this.pnlExcel.Size = new System.Drawing.Size(372, 185);
            this.pnlExcel.TabIndex = 3;
            // 
            // btnExcel
            // 
            this.btnExcel.BackColor = System.Drawing.SystemColors.Control;
            this.btnExcel.Cursor = System.Windows.Forms.Cursors.Default;
            this.btnExcel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnExcel.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnExcel.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnExcel.Location = new System.Drawing.Point(138, 6);
            this.btnExcel.Name = "btnExcel";
            this.btnExcel.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.btnExcel.Size = new System.Drawing.Size(64, 26);
            this.btnExcel.TabIndex = 0;
            this.btnExcel.Text = "参照";
            this.btnExcel.UseVisualStyleBackColor = false;
            this.btnExcel.Click += new System.EventHandler(this.btnExcel_Click);
            // 
            // Label2
            // 
            this.Label2.AutoSize = true;
            this.Label2.BackColor = System.Drawing.SystemColors.ScrollBar;
            this.Label2.Cursor = System.Windows.Forms.Cursors.Default;
            this.Label2.ForeColor = System.Drawing.SystemColors.ControlText;
            this.Label2.Location = new System.Drawing.Point(14, 10);
            this.Label2.Name = "Label2";
            this.Label2.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.Label2.Size = new System.Drawing.Size(121, 16);
            this.Label2.TabIndex = 3;
            this.Label2.Text = "Excelファイル";
            // 
            // btnBack
            // 
            this.btnBack.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnBack.BackColor = System.Drawing.SystemColors.Control;
            this.btnBack.Cursor = System.Windows.Forms.Cursors.Default;
            this.btnBack.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnBack.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnBack.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnBack.Location = new System.Drawing.Point(719, 525);
            this.btnBack.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.btnBack.Name = "btnBack";
            this.btnBack.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.btnBack.Size = new System.Drawing.Size(95, 32);
            this.btnBack.TabIndex = 3;
            this.btnBack.Text = "戻 る";
            this.btnBack.UseVisualStyleBackColor = false;
            this.btnBack.Click += new System.EventHandler(this.btnBack_Click);
            // 
            // F40_ImportData
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(832, 572);
            this.Controls.Add(this.btnBack);
            this.Controls.Add(this.btnNext);
            this.Controls.Add(this.Panel8);
            this.Controls.Add(this.lblTitle);
            this.Controls.Add(this.Panel4);
            this.Font = new System.Drawing.Font("ＭＳ ゴシック", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "F40_ImportData";
            this.Text = "データインポート";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form_Closing);
            this.Load += new System.EventHandler(this.Form_Load);
            this.Panel8.ResumeLayout(false);
            this.Panel8.PerformLayout();
            this.Panel4.ResumeLayout(false);
            this.Panel4.PerformLayout();
            this.pnlAccess.ResumeLayout(false);
            this.pnlAccess.PerformLayout();
            this.pnlExcel.ResumeLayout(false);
            this.pnlExcel.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
