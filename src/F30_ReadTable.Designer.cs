namespace FenraTec
{
  partial class F30_ReadTable 
  {
    protected override void Dispose(bool disposing) 
    {
      if (disposing && (components != null)) 
        components.Dispose();
      base.Dispose(disposing);
    }


    #region Windows フォーム デザイナで生成されたコード

    private void InitializeComponent()
    {
      this.lblTitle = new System.Windows.Forms.Label();
      this.btnRead = new System.Windows.Forms.Button();
      this.pnlMain = new System.Windows.Forms.Panel();
      this.btnClearSQL = new System.Windows.Forms.Button();
      this.chkAutoSql = new System.Windows.Forms.CheckBox();
      this.txtSQL = new System.Windows.Forms.TextBox();
      this.Label5 = new System.Windows.Forms.Label();
      this.pnlField = new System.Windows.Forms.Panel();
      this.lbxColumn = new System.Windows.Forms.CheckedListBox();
      this.lblSelectColumn = new System.Windows.Forms.Label();
      this.pnlTable = new System.Windows.Forms.Panel();
      this.btnPathHistory = new System.Windows.Forms.Button();
      this.cbxTable = new System.Windows.Forms.ComboBox();
      this.label1 = new System.Windows.Forms.Label();
      this.txtDbFile = new System.Windows.Forms.TextBox();
      this.btnSQLite = new System.Windows.Forms.Button();
      this.Label10 = new System.Windows.Forms.Label();
      this.openDlg = new System.Windows.Forms.OpenFileDialog();
      this.btnBack = new System.Windows.Forms.Button();
      this.pnlMain.SuspendLayout();
      this.pnlField.SuspendLayout();
      this.pnlTable.SuspendLayout();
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
      this.lblTitle.Location = new System.Drawing.Point(123, 15);
      this.lblTitle.Name = "lblTitle";
      this.lblTitle.RightToLeft = System.Windows.Forms.RightToLeft.No;
      this.lblTitle.Size = new System.Drawing.Size(379, 33);
      this.lblTitle.TabIndex = 3;
      this.lblTitle.Text = "【 テーブル読み取り 】";
      this.lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // btnRead
      // 
      this.btnRead.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
      this.btnRead.BackColor = System.Drawing.SystemColors.Control;
      this.btnRead.Cursor = System.Windows.Forms.Cursors.Default;
      this.btnRead.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
      this.btnRead.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
      this.btnRead.ForeColor = System.Drawing.SystemColors.ControlText;
      this.btnRead.Location = new System.Drawing.Point(406, 525);
      this.btnRead.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
      this.btnRead.Name = "btnRead";
      this.btnRead.RightToLeft = System.Windows.Forms.RightToLeft.No;
      this.btnRead.Size = new System.Drawing.Size(95, 32);
      this.btnRead.TabIndex = 1;
      this.btnRead.Text = "読み取り";
      this.btnRead.UseVisualStyleBackColor = false;
      this.btnRead.Click += new System.EventHandler(this.btnRead_Click);
      // 
      // pnlMain
      // 
      this.pnlMain.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
      this.pnlMain.BackColor = System.Drawing.SystemColors.ScrollBar;
      this.pnlMain.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.pnlMain.Controls.Add(this.btnClearSQL);
      this.pnlMain.Controls.Add(this.chkAutoSql);
      this.pnlMain.Controls.Add(this.txtSQL);
      this.pnlMain.Controls.Add(this.Label5);
      this.pnlMain.Controls.Add(this.pnlField);
      this.pnlMain.Controls.Add(this.pnlTable);
      this.pnlMain.Location = new System.Drawing.Point(19, 61);
      this.pnlMain.Name = "pnlMain";
      this.pnlMain.Size = new System.Drawing.Size(586, 452);
      this.pnlMain.TabIndex = 0;
      // 
      // btnClearSQL
      // 
      this.btnClearSQL.BackColor = System.Drawing.SystemColors.Control;
      this.btnClearSQL.Cursor = System.Windows.Forms.Cursors.Default;
      this.btnClearSQL.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
      this.btnClearSQL.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
      this.btnClearSQL.ForeColor = System.Drawing.SystemColors.ControlText;
      this.btnClearSQL.Location = new System.Drawing.Point(198, 246);
      this.btnClearSQL.Name = "btnClearSQL";
      this.btnClearSQL.RightToLeft = System.Windows.Forms.RightToLeft.No;
      this.btnClearSQL.Size = new System.Drawing.Size(114, 26);
      this.btnClearSQL.TabIndex = 3;
      this.btnClearSQL.Text = "SQL文クリア";
      this.btnClearSQL.UseVisualStyleBackColor = false;
      this.btnClearSQL.Click += new System.EventHandler(this.btnClearSQL_Click);
      // 
      // chkAutoSql
      // 
      this.chkAutoSql.AutoSize = true;
      this.chkAutoSql.Location = new System.Drawing.Point(85, 250);
      this.chkAutoSql.Name = "chkAutoSql";
      this.chkAutoSql.Size = new System.Drawing.Size(95, 20);
      this.chkAutoSql.TabIndex = 2;
      this.chkAutoSql.Text = "自動作成";
      this.chkAutoSql.UseVisualStyleBackColor = true;
      this.chkAutoSql.CheckedChanged += new System.EventHandler(this.chkAutoSql_CheckedChanged);
      // 
      // txtSQL
      // 
      this.txtSQL.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.txtSQL.Location = new System.Drawing.Point(18, 275);
      this.txtSQL.Multiline = true;
      this.txtSQL.Name = "txtSQL";
      this.txtSQL.Size = new System.Drawing.Size(549, 161);
      this.txtSQL.TabIndex = 4;
      this.txtSQL.TextChanged += new System.EventHandler(this.txtSQL_TextChanged);
      this.txtSQL.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtSQL_KeyPress);
      // 
      // Label5
      // 
      this.Label5.AutoSize = true;
      this.Label5.BackColor = System.Drawing.SystemColors.ScrollBar;
      this.Label5.Cursor = System.Windows.Forms.Cursors.Default;
      this.Label5.ForeColor = System.Drawing.SystemColors.ControlText;
      this.Label5.Location = new System.Drawing.Point(14, 251);
      this.Label5.Name = "Label5";
      this.Label5.RightToLeft = System.Windows.Forms.RightToLeft.No;
      this.Label5.Size = new System.Drawing.Size(52, 16);
      this.Label5.TabIndex = 5;
      this.Label5.Text = "SQL文";
      // 
      // pnlField
      // 
      this.pnlField.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.pnlField.Controls.Add(this.lbxColumn);
      this.pnlField.Controls.Add(this.lblSelectColumn);
      this.pnlField.Location = new System.Drawing.Point(368, 0);
      this.pnlField.Name = "pnlField";
      this.pnlField.Size = new System.Drawing.Size(216, 241);
      this.pnlField.TabIndex = 1;
      // 
      // lbxColumn
      // 
      this.lbxColumn.BackColor = System.Drawing.SystemColors.Window;
      this.lbxColumn.CheckOnClick = true;
      this.lbxColumn.Cursor = System.Windows.Forms.Cursors.Default;
      this.lbxColumn.ForeColor = System.Drawing.SystemColors.WindowText;
      this.lbxColumn.Location = new System.Drawing.Point(17, 41);
      this.lbxColumn.Name = "lbxColumn";
      this.lbxColumn.RightToLeft = System.Windows.Forms.RightToLeft.No;
      this.lbxColumn.Size = new System.Drawing.Size(181, 184);
      this.lbxColumn.TabIndex = 0;
      this.lbxColumn.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.lbxColumn_ItemCheck);
      this.lbxColumn.SelectedIndexChanged += new System.EventHandler(this.lbxColumn_SIChanged);
      this.lbxColumn.KeyUp += new System.Windows.Forms.KeyEventHandler(this.lbxColumn_KeyUp);
      this.lbxColumn.MouseUp += new System.Windows.Forms.MouseEventHandler(this.lbxColumn_MouseUp);
      // 
      // lblSelectColumn
      // 
      this.lblSelectColumn.AutoSize = true;
      this.lblSelectColumn.BackColor = System.Drawing.SystemColors.ScrollBar;
      this.lblSelectColumn.Cursor = System.Windows.Forms.Cursors.Default;
      this.lblSelectColumn.ForeColor = System.Drawing.SystemColors.ControlText;
      this.lblSelectColumn.Location = new System.Drawing.Point(15, 12);
      this.lblSelectColumn.Name = "lblSelectColumn";
      this.lblSelectColumn.RightToLeft = System.Windows.Forms.RightToLeft.No;
      this.lblSelectColumn.Size = new System.Drawing.Size(93, 16);
      this.lblSelectColumn.TabIndex = 1;
      this.lblSelectColumn.Text = "カラム選択";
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
      this.btnPathHistory.Location = new System.Drawing.Point(183, 8);
      this.btnPathHistory.Name = "btnPathHistory";
      this.btnPathHistory.RightToLeft = System.Windows.Forms.RightToLeft.No;
      this.btnPathHistory.Size = new System.Drawing.Size(64, 26);
      this.btnPathHistory.TabIndex = 1;
      this.btnPathHistory.Text = "履歴";
      this.btnPathHistory.UseVisualStyleBackColor = false;
      this.btnPathHistory.Click += new System.EventHandler(this.btnPathHistory_Click);
      // 
      // cbxTable
      // 
      this.cbxTable.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.cbxTable.FormattingEnabled = true;
      this.cbxTable.Location = new System.Drawing.Point(162, 201);
      this.cbxTable.Name = "cbxTable";
      this.cbxTable.Size = new System.Drawing.Size(188, 24);
      this.cbxTable.TabIndex = 2;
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
      this.label1.Size = new System.Drawing.Size(144, 16);
      this.label1.TabIndex = 5;
      this.label1.Text = "テーブル・ビュー";
      // 
      // txtDbFile
      // 
      this.txtDbFile.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.txtDbFile.Location = new System.Drawing.Point(17, 40);
      this.txtDbFile.Multiline = true;
      this.txtDbFile.Name = "txtDbFile";
      this.txtDbFile.ReadOnly = true;
      this.txtDbFile.Size = new System.Drawing.Size(333, 150);
      this.txtDbFile.TabIndex = 3;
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
      this.btnSQLite.Location = new System.Drawing.Point(113, 8);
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
      this.Label10.Size = new System.Drawing.Size(94, 16);
      this.Label10.TabIndex = 4;
      this.Label10.Text = "DBファイル";
      // 
      // btnBack
      // 
      this.btnBack.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
      this.btnBack.BackColor = System.Drawing.SystemColors.Control;
      this.btnBack.Cursor = System.Windows.Forms.Cursors.Default;
      this.btnBack.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
      this.btnBack.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
      this.btnBack.ForeColor = System.Drawing.SystemColors.ControlText;
      this.btnBack.Location = new System.Drawing.Point(511, 525);
      this.btnBack.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
      this.btnBack.Name = "btnBack";
      this.btnBack.RightToLeft = System.Windows.Forms.RightToLeft.No;
      this.btnBack.Size = new System.Drawing.Size(95, 32);
      this.btnBack.TabIndex = 2;
      this.btnBack.Text = "戻 る";
      this.btnBack.UseVisualStyleBackColor = false;
      this.btnBack.Click += new System.EventHandler(this.btnBack_Click);
      // 
      // F30_ReadTable
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 16F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size(624, 572);
      this.Controls.Add(this.btnBack);
      this.Controls.Add(this.pnlMain);
      this.Controls.Add(this.lblTitle);
      this.Controls.Add(this.btnRead);
      this.Font = new System.Drawing.Font("ＭＳ ゴシック", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
      this.Margin = new System.Windows.Forms.Padding(4);
      this.MaximizeBox = false;
      this.Name = "F30_ReadTable";
      this.Text = "テーブル読み取り";
      this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form_Closing);
      this.Load += new System.EventHandler(this.Form_Load);
      this.pnlMain.ResumeLayout(false);
      this.pnlMain.PerformLayout();
      this.pnlField.ResumeLayout(false);
      this.pnlField.PerformLayout();
      this.pnlTable.ResumeLayout(false);
      this.pnlTable.PerformLayout();
      this.ResumeLayout(false);
      this.PerformLayout();

    }

    #endregion
    private System.ComponentModel.IContainer components;
    public System.Windows.Forms.Label lblTitle;
    private System.Windows.Forms.Button btnRead;
    private System.Windows.Forms.Panel pnlMain;
    private System.Windows.Forms.Panel pnlField;
    public System.Windows.Forms.CheckedListBox lbxColumn;
    public System.Windows.Forms.Label lblSelectColumn;
    private System.Windows.Forms.Panel pnlTable;
    private System.Windows.Forms.ComboBox cbxTable;
    public System.Windows.Forms.Label label1;
    private System.Windows.Forms.TextBox txtDbFile;
    public System.Windows.Forms.Button btnSQLite;
    public System.Windows.Forms.Label Label10;
    private System.Windows.Forms.TextBox txtSQL;
    public System.Windows.Forms.Label Label5;
    internal System.Windows.Forms.OpenFileDialog openDlg;
    private System.Windows.Forms.CheckBox chkAutoSql;
    public System.Windows.Forms.Button btnClearSQL;
    private System.Windows.Forms.Button btnBack;
    public System.Windows.Forms.Button btnPathHistory;
  }
}
