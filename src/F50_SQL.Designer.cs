namespace FenraTec
{
    partial class F50_SQL
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナーで生成されたコード

        private void InitializeComponent()
        {
            this.lblTitle = new System.Windows.Forms.Label();
            this.cbxTable = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.txtDbFile = new System.Windows.Forms.TextBox();
            this.btnSQLite = new System.Windows.Forms.Button();
            this.Label10 = new System.Windows.Forms.Label();
            this.pnlTable = new System.Windows.Forms.Panel();
            this.btnPathHistory = new System.Windows.Forms.Button();
            this.pnlMain = new System.Windows.Forms.Panel();
            this.rdoDelete = new System.Windows.Forms.RadioButton();
            this.rdoUpdate = new System.Windows.Forms.RadioButton();
            this.rdoInsert = new System.Windows.Forms.RadioButton();
            this.btnClearSQL = new System.Windows.Forms.Button();
            this.chkAutoSql = new System.Windows.Forms.CheckBox();
            this.txtSQL = new System.Windows.Forms.TextBox();
            this.Label5 = new System.Windows.Forms.Label();
            this.pnlField = new System.Windows.Forms.Panel();
            this.txtColumn = new System.Windows.Forms.TextBox();
            this.Label3 = new System.Windows.Forms.Label();
            this.btnExecute = new System.Windows.Forms.Button();
            this.openDlg = new System.Windows.Forms.OpenFileDialog();
            this.btnBack = new System.Windows.Forms.Button();
            this.pnlTable.SuspendLayout();
            this.pnlMain.SuspendLayout();
            this.pnlField.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblTitle
            // 
            this.lblTitle.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.lblTitle.AutoSize = true;
            this.lblTitle.BackColor = System.Drawing.SystemColors.Control;
            this.lblTitle.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblTitle.Font = new System.Drawing.Font("ＭＳ ゴシック", 24F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblTitle.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblTitle.Location = new System.Drawing.Point(162, 15);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblTitle.Size = new System.Drawing.Size(300, 33);
            this.lblTitle.TabIndex = 3;
            this.lblTitle.Text = "【 S Q L 操 作 】";
            this.lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cbxTable
            // 
            this.cbxTable.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxTable.FormattingEnabled = true;
            this.cbxTable.Location = new System.Drawing.Point(96, 201);
            this.cbxTable.Name = "cbxTable";
            this.cbxTable.Size = new System.Drawing.Size(254, 24);
            this.cbxTable.TabIndex = 1;
            this.cbxTable.SelectedIndexChanged += new System.EventHandler(this.cbxTable_SIChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.SystemColors.ScrollBar;
            this.label1.Cursor = System.Windows.Forms.Cursors.Default;
            this.label1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label1.Location = new System.Drawing.Point(14, 204);
            this.label1.Name = "label1";
            this.label1.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.label1.Size = new System.Drawing.Size(76, 16);
            this.label1.TabIndex = 7;
            this.label1.Text = "テーブル";
            // 
            // txtDbFile
            // 
            this.txtDbFile.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtDbFile.Location = new System.Drawing.Point(17, 40);
            this.txtDbFile.Multiline = true;
            this.txtDbFile.Name = "txtDbFile";
            this.txtDbFile.ReadOnly = true;
            this.txtDbFile.Size = new System.Drawing.Size(333, 150);
            this.txtDbFile.TabIndex = 6;
            this.txtDbFile.TabStop = false;
            this.txtDbFile.TextChanged += new System.EventHandler(this.txtDbFile_TextChanged);
            this.txtDbFile.Enter += new System.EventHandler(this.txtDbFile_Enter);
            // 
            // btnSQLite
            // 
            this.btnSQLite.BackColor = System.Drawing.SystemColors.Control;
            this.btnSQLite.Cursor = System.Windows.Forms.Cursors.Default;
            this.btnSQLite.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSQLite.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnSQLite.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnSQLite.Location = new System.Drawing.Point(197, 8);
            this.btnSQLite.Name = "btnSQLite";
            this.btnSQLite.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.btnSQLite.Size = new System.Drawing.Size(64, 26);
            this.btnSQLite.TabIndex = 0;
            this.btnSQLite.Text = "参照";
            this.btnSQLite.UseVisualStyleBackColor = false;
            this.btnSQLite.Click += new System.EventHandler(this.btnSQLite_Click);
            // 
            // Label10
            // 
            this.Label10.AutoSize = true;
            this.Label10.BackColor = System.Drawing.SystemColors.ScrollBar;
            this.Label10.Cursor = System.Windows.Forms.Cursors.Default;
            this.Label10.ForeColor = System.Drawing.SystemColors.ControlText;
            this.Label10.Location = new System.Drawing.Point(14, 12);
            this.Label10.Name = "Label10";
            this.Label10.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.Label10.Size = new System.Drawing.Size(178, 16);
            this.Label10.TabIndex = 5;
            this.Label10.Text = "データベースファイル";
            // 
            // pnlTable
            // 
            this.pnlTable.BackColor = System.Drawing.SystemColors.ScrollBar;
            this.pnlTable.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlTable.Controls.Add(this.btnPathHistory);
            this.pnlTable.Controls.Add(this.cbxTable);
            this.pnlTable.Controls.Add(this.label1);
            this.pnlTable.Controls.Add(this.txtDbFile);
            this.pnlTable.Controls.Add(this.btnSQLite);
            this.pnlTable.Controls.Add(this.Label10);
            this.pnlTable.Location = new System.Drawing.Point(0, 0);
            this.pnlTable.Name = "pnlTable";
            this.pnlTable.Size = new System.Drawing.Size(368, 241);
            this.pnlTable.TabIndex = 0;
            // 
            // btnPathHistory
            // 
            this.btnPathHistory.BackColor = System.Drawing.SystemColors.Control;
            this.btnPathHistory.Cursor = System.Windows.Forms.Cursors.Default;
            this.btnPathHistory.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnPathHistory.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnPathHistory.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnPathHistory.Location = new System.Drawing.Point(267, 8);
            this.btnPathHistory.Name = "btnPathHistory";
            this.btnPathHistory.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.btnPathHistory.Size = new System.Drawing.Size(64, 26);
            this.btnPathHistory.TabIndex = 9;
            this.btnPathHistory.Text = "履歴";
            this.btnPathHistory.UseVisualStyleBackColor = false;
            this.btnPathHistory.Click += new System.EventHandler(this.btnPathHistory_Click);
            // 
            // pnlMain
            // 
            this.pnlMain.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left)));
            this.pnlMain.BackColor = System.Drawing.SystemColors.ScrollBar;
            this.pnlMain.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlMain.Controls.Add(this.rdoDelete);
            this.pnlMain.Controls.Add(this.rdoUpdate);
            this.pnlMain.Controls.Add(this.rdoInsert);
            this.pnlMain.Controls.Add(this.btnClearSQL);
            this.pnlMain.Controls.Add(this.chkAutoSql);
            this.pnlMain.Controls.Add(this.txtSQL);
            this.pnlMain.Controls.Add(this.Label5);
            this.pnlMain.Controls.Add(this.pnlField);
            this.pnlMain.Controls.Add(this.pnlTable);
            this.pnlMain.Location = new System.Drawing.Point(19, 61);
            this.pnlMain.Name = "pnlMain";
            this.pnlMain.Size = new System.Drawing.Size(586, 495);
            this.pnlMain.TabIndex = 0;
            // 
            // rdoDelete
            // 
            this.rdoDelete.BackColor = System.Drawing.SystemColors.ScrollBar;
            this.rdoDelete.Cursor = System.Windows.Forms.Cursors.Default;
            this.rdoDelete.Font = new System.Drawing.Font("ＭＳ ゴシック", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.rdoDelete.ForeColor = System.Drawing.SystemColors.ControlText;
            this.rdoDelete.Location = new System.Drawing.Point(355, 253);
            this.rdoDelete.Name = "rdoDelete";
            this.rdoDelete.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.rdoDelete.Size = new System.Drawing.Size(81, 22);
            this.rdoDelete.TabIndex = 5;
            this.rdoDelete.TabStop = true;
            this.rdoDelete.Text = "DELETE";
            this.rdoDelete.UseVisualStyleBackColor = false;
            this.rdoDelete.CheckedChanged += new System.EventHandler(this.Rdo_CheckedChanged);
            // 
            // rdoUpdate
            // 
            this.rdoUpdate.BackColor = System.Drawing.SystemColors.ScrollBar;
            this.rdoUpdate.Cursor = System.Windows.Forms.Cursors.Default;
            this.rdoUpdate.Font = new System.Drawing.Font("ＭＳ ゴシック", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.rdoUpdate.ForeColor = System.Drawing.SystemColors.ControlText;
            this.rdoUpdate.Location = new System.Drawing.Point(272, 253);
            this.rdoUpdate.Name = "rdoUpdate";
            this.rdoUpdate.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.rdoUpdate.Size = new System.Drawing.Size(81, 22);
            this.rdoUpdate.TabIndex = 4;
            this.rdoUpdate.TabStop = true;
            this.rdoUpdate.Text = "UPDATE";
            this.rdoUpdate.UseVisualStyleBackColor = false;
            this.rdoUpdate.CheckedChanged += new System.EventHandler(this.Rdo_CheckedChanged);
            // 
            // rdoInsert
            // 
            this.rdoInsert.BackColor = System.Drawing.SystemColors.ScrollBar;
            this.rdoInsert.Cursor = System.Windows.Forms.Cursors.Default;
            this.rdoInsert.Font = new System.Drawing.Font("ＭＳ ゴシック", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.rdoInsert.ForeColor = System.Drawing.SystemColors.ControlText;
            this.rdoInsert.Location = new System.Drawing.Point(187, 253);
            this.rdoInsert.Name = "rdoInsert";
            this.rdoInsert.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.rdoInsert.Size = new System.Drawing.Size(81, 22);
            this.rdoInsert.TabIndex = 3;
            this.rdoInsert.TabStop = true;
            this.rdoInsert.Text = "INSERT";
            this.rdoInsert.UseVisualStyleBackColor = false;
            this.rdoInsert.CheckedChanged += new System.EventHandler(this.Rdo_CheckedChanged);
            // 
            // btnClearSQL
            // 
            this.btnClearSQL.BackColor = System.Drawing.SystemColors.Control;
            this.btnClearSQL.Cursor = System.Windows.Forms.Cursors.Default;
            this.btnClearSQL.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnClearSQL.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnClearSQL.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnClearSQL.Location = new System.Drawing.Point(453, 251);
            this.btnClearSQL.Name = "btnClearSQL";
            this.btnClearSQL.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.btnClearSQL.Size = new System.Drawing.Size(114, 26);
            this.btnClearSQL.TabIndex = 6;
            this.btnClearSQL.Text = "SQL文クリア";
            this.btnClearSQL.UseVisualStyleBackColor = false;
            this.btnClearSQL.Click += new System.EventHandler(this.btnClearSQL_Click);
            // 
            // chkAutoSql
            // 
            this.chkAutoSql.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.chkAutoSql.AutoSize = true;
            this.chkAutoSql.Location = new System.Drawing.Point(80, 255);
            this.chkAutoSql.Name = "chkAutoSql";
            this.chkAutoSql.Size = new System.Drawing.Size(95, 20);
            this.chkAutoSql.TabIndex = 2;
            this.chkAutoSql.Text = "自動作成";
            this.chkAutoSql.UseVisualStyleBackColor = true;
            this.chkAutoSql.CheckedChanged += new System.EventHandler(this.chkAutoSql_CheckedChanged);
            // 
            // txtSQL
            // 
            this.txtSQL.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.txtSQL.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtSQL.Location = new System.Drawing.Point(18, 288);
            this.txtSQL.Multiline = true;
            this.txtSQL.Name = "txtSQL";
            this.txtSQL.Size = new System.Drawing.Size(549, 188);
            this.txtSQL.TabIndex = 7;
            this.txtSQL.TextChanged += new System.EventHandler(this.txtSQL_TextChanged);
            this.txtSQL.Enter += new System.EventHandler(this.txtSQL_Enter);
            this.txtSQL.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtSQL_KeyPress);
            // 
            // Label5
            // 
            this.Label5.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.Label5.AutoSize = true;
            this.Label5.BackColor = System.Drawing.SystemColors.ScrollBar;
            this.Label5.Cursor = System.Windows.Forms.Cursors.Default;
            this.Label5.ForeColor = System.Drawing.SystemColors.ControlText;
            this.Label5.Location = new System.Drawing.Point(15, 256);
            this.Label5.Name = "Label5";
            this.Label5.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.Label5.Size = new System.Drawing.Size(52, 16);
            this.Label5.TabIndex = 8;
            this.Label5.Text = "SQL文";
            // 
            // pnlField
            // 
            this.pnlField.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlField.Controls.Add(this.txtColumn);
            this.pnlField.Controls.Add(this.Label3);
            this.pnlField.Location = new System.Drawing.Point(368, 0);
            this.pnlField.Name = "pnlField";
            this.pnlField.Size = new System.Drawing.Size(216, 241);
            this.pnlField.TabIndex = 1;
            // 
            // txtColumn
            // 
            this.txtColumn.AcceptsReturn = true;
            this.txtColumn.BackColor = System.Drawing.SystemColors.Control;
            this.txtColumn.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtColumn.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txtColumn.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtColumn.Location = new System.Drawing.Point(17, 40);
            this.txtColumn.MaxLength = 0;
            this.txtColumn.Multiline = true;
            this.txtColumn.Name = "txtColumn";
            this.txtColumn.ReadOnly = true;
            this.txtColumn.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtColumn.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.txtColumn.Size = new System.Drawing.Size(181, 185);
            this.txtColumn.TabIndex = 37;
            this.txtColumn.TabStop = false;
            this.txtColumn.WordWrap = false;
            this.txtColumn.Enter += new System.EventHandler(this.txtColumn_Enter);
            // 
            // Label3
            // 
            this.Label3.AutoSize = true;
            this.Label3.BackColor = System.Drawing.SystemColors.ScrollBar;
            this.Label3.Cursor = System.Windows.Forms.Cursors.Default;
            this.Label3.ForeColor = System.Drawing.SystemColors.ControlText;
            this.Label3.Location = new System.Drawing.Point(15, 12);
            this.Label3.Name = "Label3";
            this.Label3.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.Label3.Size = new System.Drawing.Size(93, 16);
            this.Label3.TabIndex = 36;
            this.Label3.Text = "カラム一覧";
            // 
            // btnExecute
            // 
            this.btnExecute.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnExecute.BackColor = System.Drawing.SystemColors.Control;
            this.btnExecute.Cursor = System.Windows.Forms.Cursors.Default;
            this.btnExecute.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnExecute.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnExecute.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnExecute.Location = new System.Drawing.Point(406, 568);
            this.btnExecute.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.btnExecute.Name = "btnExecute";
            this.btnExecute.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.btnExecute.Size = new System.Drawing.Size(95, 32);
            this.btnExecute.TabIndex = 1;
            this.btnExecute.Text = "実 行";
            this.btnExecute.UseVisualStyleBackColor = false;
            this.btnExecute.Click += new System.EventHandler(this.btnExecute_Click);
            // 
            // btnBack
            // 
            this.btnBack.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnBack.BackColor = System.Drawing.SystemColors.Control;
            this.btnBack.Cursor = System.Windows.Forms.Cursors.Default;
            this.btnBack.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnBack.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnBack.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnBack.Location = new System.Drawing.Point(511, 568);
            this.btnBack.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.btnBack.Name = "btnBack";
            this.btnBack.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.btnBack.Size = new System.Drawing.Size(95, 32);
            this.btnBack.TabIndex = 2;
            this.btnBack.Text = "戻 る";
            this.btnBack.UseVisualStyleBackColor = false;
            this.btnBack.Click += new System.EventHandler(this.btnBack_Click);
            // 
            // F50_SQL
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(624, 615);
            this.Controls.Add(this.btnBack);
            this.Controls.Add(this.lblTitle);
            this.Controls.Add(this.pnlMain);
            this.Controls.Add(this.btnExecute);
            this.Font = new System.Drawing.Font("ＭＳ ゴシック", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Margin = new System.Windows.Forms.Padding(4);
            this.MaximizeBox = false;
            this.Name = "F50_SQL";
            this.Text = "SQL操作";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form_Closing);
            this.Load += new System.EventHandler(this.Form_Load);
            this.pnlTable.ResumeLayout(false);
            this.pnlTable.PerformLayout();
            this.pnlMain.ResumeLayout(false);
            this.pnlMain.PerformLayout();
            this.pnlField.ResumeLayout(false);
            this.pnlField.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        public System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.ComboBox cbxTable;
        public System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtDbFile;
        public System.Windows.Forms.Button btnSQLite;
        public System.Windows.Forms.Label Label10;
        private System.Windows.Forms.Panel pnlTable;
        private System.Windows.Forms.Panel pnlMain;
        private System.Windows.Forms.CheckBox chkAutoSql;
        private System.Windows.Forms.TextBox txtSQL;
        public System.Windows.Forms.Label Label5;
        private System.Windows.Forms.Panel pnlField;
        public System.Windows.Forms.Label Label3;
        private System.Windows.Forms.Button btnExecute;
        internal System.Windows.Forms.OpenFileDialog openDlg;
        public System.Windows.Forms.TextBox txtColumn;
        private System.Windows.Forms.Button btnBack;
        public System.Windows.Forms.Button btnPathHistory;
        public System.Windows.Forms.Button btnClearSQL;
        public System.Windows.Forms.RadioButton rdoDelete;
        public System.Windows.Forms.RadioButton rdoUpdate;
        public System.Windows.Forms.RadioButton rdoInsert;
    }
}
