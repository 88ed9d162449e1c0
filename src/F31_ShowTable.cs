/*
 * Displays the result of a SQLite query in a grid and can save it to an Excel file. The caller
 * sets ConStr, SQL, Table and RowCount before showing the form. Load blanks the labels, and Shown
 * then runs ShowGrid, so reading starts once the form is visible. ShowGrid copies at most RowCount
 * rows into _dt as text while a FWaitDialog shows progress and can abort the read. It then binds
 * _dt to the grid, and btnSave_Click passes _dt to the export. Closing the form unbinds _dt and
 * empties it.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Data.SQLite;

namespace FenraTec
{
	public class F31_ShowTable: Form
	{
		private string _cnst = string.Empty;
        private string _sql = string.Empty;
        private string _table = string.Empty;
		private DataTable _dt;
        /// <summary>
        /// Upper bound on the rows read and the 100% mark of the progress display. It has no
        /// getter, so it is set before the form is shown; left at zero, reading stops after the
        /// first row.
        /// </summary>
        private int _count;

        private IContainer components;
        internal Panel pnlMain;
        internal DataGridView grdView;
        public Label Label1;
        public Label label3;
        public Label label2;
        public Label lblTable;
        public Button btnBack;
        public Button btnSave;
        public Label lblColumn;
        public Label lblRecord;
        private SaveFileDialog saveDlg;

		public F31_ShowTable()
		{
			InitializeComponent();
		}
		public int RowCount
        {
            set {_count = value;}
        }
        public string ConStr
		{
			set {_cnst = value;}
		}
        public string SQL
        {
            set {_sql = value;}
        }
		public string Table
	   	{
	        set {_table = value;}
	   	}
		private void btnBack_Click(object sender, EventArgs e) 
		{
            Close();
        }
		private void btnSave_Click(object sender, EventArgs e)
        {
            if (CC.MsgCanceled("Excel保存処理を開始します。")) return;
            // The file name comes from the table label, which ShowGrid fills only after a
            // successful read; for example, table "items" gives "items.xls".
            string fnam = lblTable.Text + ".xls";
            try
            {
                CEx.ExcelSave(this, fnam, saveDlg, _dt);
            }
            catch (Exception ex)
            {
                CC.ShowMsg(ex.Message, "EXC");
            }
        }
		private void Form_Closing(object sender, FormClosingEventArgs e) 
		{
            Text = "";
            Enabled = false;
            // The grid is detached first so it no longer refers to _dt when the table is cleared
            // and dropped.
            grdView.DataSource = null;
            if (_dt != null)
            {
                _dt.Clear();
                _dt = null;
            }
            Enabled = true;
        }
		private void Form_Load(object sender, EventArgs e) 
		{
            WindowState = FormWindowState.Maximized;
            lblColumn.Text  = string.Empty;
            lblRecord.Text = string.Empty;
            lblTable.Text = string.Empty;
        }
        private void Form_Shown(object sender, EventArgs e) 
        {           
            // ShowGrid runs synchronously on the UI thread, and the title is reset when it
            // returns, including after the failures it handles itself.
            Text = "テーブル表示・保存...テーブル読取り中";
            ShowGrid();
            Text = "テーブル表示・保存";
        }
        private void ShowGrid()
		{
			bool abort = false;
			int colCnt = 0;
			int rowCnt = 0;
            FWaitDialog frm = new FWaitDialog();
            try
            {
                frm.Text = "読取り中・・・";
                frm.Owner = this;
                frm.MainMsg = "進行状況を表示しています……";
                // Progress runs from 0 to the row limit in steps of 5% of that limit, rounded; for
                // example, 1000 rows give a step of 50.
                frm.ProgressMax = _count;
                frm.ProgressMin = 0;
                frm.ProgressStep = Convert.ToInt32(_count * 0.05);
                frm.ProgressValue = 0;

                using (SQLiteConnection con = new SQLiteConnection(_cnst))
                {
                    con.Open();
                    using (SQLiteCommand com = new SQLiteCommand(_sql, con))
                    {
                        using (SQLiteDataReader reader = com.ExecuteReader())
	                    {
	                        // With no rows, _dt stays null and the dialog is never shown, but the
	                        // success branch below still runs and shows zero counts.
	                        if (reader.HasRows)
		                    {
			                    // The form stays disabled while reading, and every exit path below
			                    // turns it back on.
			                    Enabled = false;
				                _dt = new DataTable();		                    
			                    colCnt = reader.FieldCount;
                                frm.Show();
                                int row = 0;
                                int col = 0;
                                try
		                        {
                                    for (col = 0; col < colCnt; col ++)
		                            {
		                                // Columns are added without a type, so each one holds
		                                // strings, and each is named after its result column.
		                                _dt.Columns.Add();
	                	                _dt.Columns[col].ColumnName = reader.GetName(col);
	                                }
                                }
                                catch
                                {
                                    frm.Close();
                                    // col is zero-based, so the message gives the one-based
                                    // position of the failing column.
                                    string msg = (col + 1).ToString() + " 番目の列に問題があるので表示できません。";
                                    CC.ShowMsg(msg, "EXC");
                                    btnSave.Enabled = false;
                                    Enabled = true;
                                    // Returning here still disposes the reader, command and
                                    // connection through the using blocks.
                                    return;
                                }
				                while (reader.Read())
		                        {
		                            // Each row is added first and filled through its index, so
		                            // row must always equal the index of the last added row.
		                            _dt.Rows.Add();                                    
                                    for (int i = 0; i < colCnt; i ++)
		                            {
                                        // NULL values are skipped, which leaves those cells at
                                        // DBNull; every other value is stored as its string form.
                                        if (!reader.IsDBNull(i))
                                        {
		                                    _dt.Rows[row][i] = reader[i].ToString();
                                        }
                                    }				                
                                    row ++;
                                    // Reading stops once RowCount rows are read; with 3 it breaks
                                    // after the third row. With 0 it breaks after the first row,
                                    // before any division by RowCount.
                                    if (row > _count - 1) break;
                                    if (frm.IsAborting)
                                    {
                                        abort = true;
                                        break;
                                    }
                                    switch (row)
                                    {
                                        case 0:
                                        case 1:
                                            break;
                                        default:
                                            // The sub-message changes on rows 51, 101, 151 and so
                                            // on and shows the block number; for example, row 101
                                            // shows 3.
                                            if (row % 50 == 1)
                                            {
                                                frm.SubMsg = "50件ごとに表示を更新しています……：" +
                                                    (row / 50 + 1).ToString();
                                            }
                                            break;
                                    }
                                    // Integer percentage; for example, row 250 of 1000 shows 25%.
                                    frm.ProgressMsg =
                                        (row * 100 / _count).ToString() +
                                        "%　（" + row.ToString() +
                                        " / " + _count.ToString() + " 件）";
                                    // Pumps pending messages so the wait dialog repaints and can
                                    // take input during the loop.
                                    Application.DoEvents();
                                    // The 20 < RowCount guard keeps the divisor at least 1, since
                                    // 21 × 0.05 rounds to 1. With 1000 rows, steps happen on rows
                                    // 1, 51, 101 and so on.
                                    if (20 < _count && (row - 1) % Convert.ToInt32(_count * 0.05) == 0)
                                    {
                                        frm.PerformStep();
                                    }
	                            }
                                rowCnt = row;
                            }
                        }
                    }
                    con.Close();
                }
                // On abort, the partly filled _dt is not bound, and saving stays disabled.
                if (abort)
                {
                    frm.Close();
                    btnSave.Enabled = false;
                    Enabled = true;
                }
                else
                {
                    frm.Text = "読取り処理完了中・・・";
                    frm.MainMsg = "表示の準備をしています　　　　　　　　";
                    frm.SubMsg  = "．．．このまましばらくお待ちください";
                    frm.ProgressMsg = string.Empty;
                    frm.DisableButton();
                    frm.PerformStep();
                    Application.DoEvents();
                    Enabled = true;
	                // The grid is bound after the form is re-enabled and before the labels show
	                // the column and row counts.
	                grdView.DataSource = _dt;
                    frm.Close();
                    lblColumn.Text = colCnt.ToString();
                    lblRecord.Text = rowCnt.ToString();
                    lblTable.Text = _table;
			        Activate();
                    CC.SetGridProperty(grdView);
			        grdView.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells;
                    // An empty result leaves _dt null, so there is nothing to save.
                    btnSave.Enabled = _dt != null;
                }
            }
            catch (Exception ex)
            {
                // Closing the dialog can itself fail here; that failure is ignored so the original
                // error is still reported.
                try { frm.Close(); }
                catch {}
                CC.ShowMsg(ex.Message, "EXC");
                btnSave.Enabled = false;
                Enabled = true;
            }
        }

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
			Font gothic = new Font("ＭＳ ゴシック", 12F, FontStyle.Bold, GraphicsUnit.Point, (byte)128);
			Font uiGothic = new Font("MS UI Gothic", 12F, FontStyle.Bold, GraphicsUnit.Point, (byte)128);

			pnlMain = new Panel();
			lblRecord = new Label();
			lblColumn = new Label();
			grdView = new DataGridView();
			Label1 = new Label();
			label3 = new Label();
			label2 = new Label();
			lblTable = new Label();
			btnBack = new Button();
			btnSave = new Button();
			saveDlg = new SaveFileDialog();
			pnlMain.SuspendLayout();
			((ISupportInitialize)grdView).BeginInit();
			SuspendLayout();
			// pnlMain
			pnlMain.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			pnlMain.BackColor = SystemColors.ScrollBar;
			pnlMain.BorderStyle = BorderStyle.Fixed3D;
			pnlMain.Controls.Add(lblRecord);
			pnlMain.Controls.Add(lblColumn);
			pnlMain.Controls.Add(grdView);
			pnlMain.Controls.Add(Label1);
			pnlMain.Controls.Add(label3);
			pnlMain.Controls.Add(label2);
			pnlMain.Controls.Add(lblTable);
			pnlMain.Location = new Point(2, 2);
			pnlMain.Name = "pnlMain";
			pnlMain.Size = new Size(888, 454);
			pnlMain.TabIndex = 2;
			// lblRecord
			lblRecord.BackColor = SystemColors.Control;
			lblRecord.BorderStyle = BorderStyle.Fixed3D;
			lblRecord.Cursor = Cursors.Default;
			lblRecord.Font = gothic;
			lblRecord.ForeColor = SystemColors.ControlText;
			lblRecord.Location = new Point(758, 12);
			lblRecord.Margin = new Padding(4, 0, 4, 0);
			lblRecord.Name = "lblRecord";
			lblRecord.RightToLeft = RightToLeft.No;
			lblRecord.Size = new Size(69, 27);
			lblRecord.TabIndex = 26;
			lblRecord.TextAlign = ContentAlignment.MiddleRight;
			// lblColumn
			lblColumn.BackColor = SystemColors.Control;
			lblColumn.BorderStyle = BorderStyle.Fixed3D;
			lblColumn.Cursor = Cursors.Default;
			lblColumn.Font = gothic;
			lblColumn.ForeColor = SystemColors.ControlText;
			lblColumn.Location = new Point(566, 12);
			lblColumn.Margin = new Padding(4, 0, 4, 0);
			lblColumn.Name = "lblColumn";
			lblColumn.RightToLeft = RightToLeft.No;
			lblColumn.Size = new Size(58, 27);
			lblColumn.TabIndex = 25;
			lblColumn.TextAlign = ContentAlignment.MiddleRight;
			// grdView
			grdView.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			grdView.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			grdView.Location = new Point(15, 51);
			grdView.Name = "grdView";
			grdView.RowTemplate.Height = 21;
			grdView.Size = new Size(854, 381);
			grdView.TabIndex = 24;
			// Label1
			Label1.AutoSize = true;
			Label1.BackColor = SystemColors.ScrollBar;
			Label1.Cursor = Cursors.Default;
			Label1.Font = gothic;
			Label1.ForeColor = SystemColors.ControlText;
			Label1.Location = new Point(18, 17);
			Label1.Margin = new Padding(4, 0, 4, 0);
			Label1.Name = "Label1";
			Label1.RightToLeft = RightToLeft.No;
			Label1.Size = new Size(178, 16);
			Label1.TabIndex = 22;
			Label1.Text = "テーブル・ビュー名：";
			// label3
			label3.AutoSize = true;
			label3.BackColor = SystemColors.ScrollBar;
			label3.Cursor = Cursors.Default;
			label3.Font = gothic;
			label3.ForeColor = SystemColors.ControlText;
			label3.Location = new Point(645, 17);
			label3.Margin = new Padding(4, 0, 4, 0);
			label3.Name = "label3";
			label3.RightToLeft = RightToLeft.No;
			label3.Size = new Size(110, 16);
			label3.TabIndex = 21;
			label3.Text = "レコード数：";
			// label2
			label2.AutoSize = true;
			label2.BackColor = SystemColors.ScrollBar;
			label2.Cursor = Cursors.Default;
			label2.Font = gothic;
			label2.ForeColor = SystemColors.ControlText;
			label2.Location = new Point(470, 17);
			label2.Margin = new Padding(4, 0, 4, 0);
			label2.Name = "label2";
			label2.RightToLeft = RightToLeft.No;
			label2.Size = new Size(93, 16);
			label2.TabIndex = 20;
			label2.Text = "カラム数：";
			// lblTable
			lblTable.BackColor = SystemColors.Control;
			lblTable.BorderStyle = BorderStyle.Fixed3D;
			lblTable.Cursor = Cursors.Default;
			lblTable.Font = gothic;
			lblTable.ForeColor = SystemColors.ControlText;
			lblTable.Location = new Point(199, 12);
			lblTable.Margin = new Padding(4, 0, 4, 0);
			lblTable.Name = "lblTable";
			lblTable.RightToLeft = RightToLeft.No;
			lblTable.Size = new Size(254, 27);
			lblTable.TabIndex = 23;
			lblTable.TextAlign = ContentAlignment.MiddleLeft;
			// btnBack
			btnBack.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			btnBack.BackColor = SystemColors.Control;
			btnBack.Cursor = Cursors.Default;
			btnBack.DialogResult = DialogResult.Cancel;
			btnBack.FlatStyle = FlatStyle.Flat;
			btnBack.Font = uiGothic;
			btnBack.ForeColor = SystemColors.ControlText;
			btnBack.Location = new Point(778, 467);
			btnBack.Name = "btnBack";
			btnBack.RightToLeft = RightToLeft.No;
			btnBack.Size = new Size(95, 32);
			btnBack.TabIndex = 1;
			btnBack.Text = "戻 る";
			btnBack.UseVisualStyleBackColor = false;
			btnBack.Click += new EventHandler(btnBack_Click);
			// btnSave
			btnSave.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			btnSave.BackColor = SystemColors.Control;
			btnSave.Cursor = Cursors.Default;
			btnSave.FlatStyle = FlatStyle.Flat;
			btnSave.Font = uiGothic;
			btnSave.ForeColor = SystemColors.ControlText;
			btnSave.Location = new Point(673, 467);
			btnSave.Name = "btnSave";
			btnSave.RightToLeft = RightToLeft.No;
			btnSave.Size = new Size(95, 32);
			btnSave.TabIndex = 0;
			btnSave.Text = "Excel保存";
			btnSave.UseVisualStyleBackColor = false;
			btnSave.Click += new EventHandler(btnSave_Click);
			// F31_ShowTable
			AutoScaleDimensions = new SizeF(9F, 16F);
			AutoScaleMode = AutoScaleMode.Font;
			ClientSize = new Size(892, 511);
			Controls.Add(pnlMain);
			Controls.Add(btnBack);
			Controls.Add(btnSave);
			Font = gothic;
			Margin = new Padding(4);
			MinimizeBox = false;
			Name = "F31_ShowTable";
			Text = "テーブルデータ表示・保存";
			FormClosing += new FormClosingEventHandler(Form_Closing);
			Load += new EventHandler(Form_Load);
			Shown += new EventHandler(Form_Shown);
			pnlMain.ResumeLayout(false);
			pnlMain.PerformLayout();
			((ISupportInitialize)grdView).EndInit();
			ResumeLayout(false);
		}
	}
}
