/*
 * Dialog that lists previously used locations from CC.GetHistory, newest first, so the user can
 * pick one or delete it. Only entries whose extension is in CC.LstExt are shown. If any entry was
 * dropped, or a row is deleted, PutGrid2History rewrites the history file from the grid. OK stores
 * the selected row's path in FilePath and closes with DialogResult.OK. The window size is kept in
 * application settings between uses.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;
using FenraTec.Properties;

namespace FenraTec
{
	public class Fcom_PastFolder : Form
	{
		private string _path = string.Empty;
		private const string CLM_ID   = "clmId";
		private const string CLM_TIME = "clmTime";
		private const string CLM_PATH = "clmPath";
		/// <summary>
		/// False while Form_Load applies the stored size, so the Resize events raised by that
		/// assignment do not write the settings back.
		/// </summary>
		private bool _formResizeEvent = true;

		private IContainer components;
		private Button btnCancel;
		private Button btnOK;
		private Button btnDelete;
		private Panel pnlMain;
		private Label lblMsg;
		private DataGridView grdView;
		private DataGridViewTextBoxColumn clmId;
		private DataGridViewTextBoxColumn clmPath;
		private DataGridViewTextBoxColumn clmTime;

		public Fcom_PastFolder()
		{
			InitializeComponent();
		}
		// propaty //
		public string FilePath
		{
			get {return this._path;}
		}
		// event listener //
		private void btnDelete_Click(object sender, EventArgs e)
		{
			if (CC.MsgCanceled("選択された場所を削除します。")) return;
			// The grid allows only one selected row, and this button is enabled only while a row
			// is selected, so SelectedRows[0] exists here.
			grdView.Rows.RemoveAt(grdView.SelectedRows[0].Index);
			// Clearing the selection raises SelectionChanged, which disables the buttons until a
			// new row is picked.
			grdView.ClearSelection();
			// The whole file is rewritten from the remaining rows, so the deletion persists.
			PutGrid2History();
		}
		private void btnOK_Click(object sender, EventArgs e)
		{
			// This is the only place where _path, and so FilePath, changes from empty.
			_path = grdView.SelectedRows[0].Cells[CLM_PATH].Value.ToString();
			DialogResult = DialogResult.OK;
			Close();
		}
		private void Form_Load(object sender, EventArgs e)
		{
			_formResizeEvent = false;
			this.Width  = Settings.Default.FHistWidth;
			this.Height = Settings.Default.FHistHeight;
			CC.SetForm(this);
			_formResizeEvent = true;
			InitializeForm();
		}
		private void Form_Resize(object sender, EventArgs e)
		{
			// A minimized window's size is not kept, so the dialog reopens at its last real size.
			if (!_formResizeEvent || WindowState == FormWindowState.Minimized) return;
			Settings.Default.FHistWidth  = this.Width;
			Settings.Default.FHistHeight = this.Height;
			Settings.Default.Save();
		}
		private void grdView_SelectionChanged(object sender, EventArgs e)
		{
			EnableButtons(0 < grdView.SelectedRows.Count);
		}
		// 自由メソッド //
		private void EnableButtons(bool vbool)
		{
			btnDelete.Enabled = vbool;
			btnOK.Enabled     = vbool;
		}
		private void InitializeForm()
		{
			grdView.MultiSelect = false;
			grdView.ReadOnly = true;
			grdView.RowHeadersVisible = false;
			grdView.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            List<History> hists = CC.GetHistory();
            if (0 < hists.Count)
            {
	            // Sorted by Id descending, compared as numbers, so the newest entry comes first.
	            hists.Sort(delegate(History h1, History h2){
	            	// Each Id must parse as an integer, or int.Parse throws.
	            	return int.Parse(h2.Id).CompareTo(int.Parse(h1.Id));
	            });
                int count;
                PutHistory2Grid(hists, out count);
                // When no entry is shown, the "no locations" message stays visible and the grid
                // stays hidden.
                if (0 < count)
                {
                	lblMsg.Visible = false;
                	grdView.Visible = true;
					grdView.ClearSelection();
                }
			}
		}
		private void PutHistory2Grid(List<History> vlist, out int count)
		{
			count = 0;
			bool notExt = false;
			for (int i = 0; i < vlist.Count; i ++)
			{
				History hist = vlist[i];
				// The extension is lower-cased before the lookup in CC.LstExt.
				string ext = Path.GetExtension(hist.Path).ToLower();
				if (CC.LstExt.Contains(ext))
				{
					grdView.Rows.Add();
					count ++;
					// Rows are added only here, and users cannot add rows to the grid, so count -
					// 1 is the index of the row just added.
					DataGridViewRow row = grdView.Rows[count - 1];
					row.Cells[CLM_ID]  .Value = hist.Id;
					row.Cells[CLM_TIME].Value = hist.Time;
					row.Cells[CLM_PATH].Value = hist.Path;
				}
				else notExt = true;
			}
			// Rewriting the file from the grid drops the skipped entries from the history file.
			if (notExt) PutGrid2History();
		}
		private void PutGrid2History()
		{
			// Overwrites the file with one line per grid row, with Id, time and path joined by
			// CC.DLMT_HIST, in the grid's newest-first order.
			using (StreamWriter sw = new StreamWriter(CC.HIST_TXT, false, Encoding.Default))
			{
                try
                {
                    for (int i = 0; i < grdView.Rows.Count; i ++)
                    {
						DataGridViewRow row = grdView.Rows[i];
						string work  = row.Cells[CLM_ID]  .Value.ToString() + CC.DLMT_HIST;
						work        += row.Cells[CLM_TIME].Value.ToString() + CC.DLMT_HIST;
						work        += row.Cells[CLM_PATH].Value.ToString();
						sw.WriteLine(work);
                    }
                }
                finally
                {
                    sw.Close();
                }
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
			Font uiGothic = new Font("MS UI Gothic", 12F, FontStyle.Bold, GraphicsUnit.Point, (byte)128);

			btnCancel = new Button();
			btnOK = new Button();
			btnDelete = new Button();
			pnlMain = new Panel();
			grdView = new DataGridView();
			clmId = new DataGridViewTextBoxColumn();
			clmPath = new DataGridViewTextBoxColumn();
			clmTime = new DataGridViewTextBoxColumn();
			lblMsg = new Label();
			pnlMain.SuspendLayout();
			((ISupportInitialize)grdView).BeginInit();
			SuspendLayout();
			// btnCancel
			btnCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			btnCancel.BackColor = SystemColors.Control;
			btnCancel.Cursor = Cursors.Default;
			btnCancel.DialogResult = DialogResult.Cancel;
			btnCancel.FlatStyle = FlatStyle.Flat;
			btnCancel.Font = uiGothic;
			btnCancel.ForeColor = SystemColors.ControlText;
			btnCancel.Location = new Point(550, 309);
			btnCancel.Margin = new Padding(2, 3, 2, 3);
			btnCancel.Name = "btnCancel";
			btnCancel.RightToLeft = RightToLeft.No;
			btnCancel.Size = new Size(95, 32);
			btnCancel.TabIndex = 4;
			btnCancel.Text = "キャンセル";
			btnCancel.UseVisualStyleBackColor = false;
			// btnOK
			btnOK.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			btnOK.BackColor = SystemColors.Control;
			btnOK.Cursor = Cursors.Default;
			btnOK.Enabled = false;
			btnOK.FlatStyle = FlatStyle.Flat;
			btnOK.Font = uiGothic;
			btnOK.ForeColor = SystemColors.ControlText;
			btnOK.Location = new Point(445, 309);
			btnOK.Margin = new Padding(2, 3, 2, 3);
			btnOK.Name = "btnOK";
			btnOK.RightToLeft = RightToLeft.No;
			btnOK.Size = new Size(95, 32);
			btnOK.TabIndex = 3;
			btnOK.Text = "OK";
			btnOK.UseVisualStyleBackColor = false;
			btnOK.Click += new EventHandler(btnOK_Click);
			// btnDelete
			btnDelete.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
			btnDelete.BackColor = SystemColors.Control;
			btnDelete.Cursor = Cursors.Default;
			btnDelete.Enabled = false;
			btnDelete.FlatStyle = FlatStyle.Flat;
			btnDelete.Font = uiGothic;
			btnDelete.ForeColor = SystemColors.ControlText;
			btnDelete.Location = new Point(12, 309);
			btnDelete.Margin = new Padding(2, 3, 2, 3);
			btnDelete.Name = "btnDelete";
			btnDelete.RightToLeft = RightToLeft.No;
			btnDelete.Size = new Size(95, 32);
			btnDelete.TabIndex = 5;
			btnDelete.Text = "削 除";
			btnDelete.UseVisualStyleBackColor = false;
			btnDelete.Click += new EventHandler(btnDelete_Click);
			// pnlMain
			pnlMain.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			pnlMain.BorderStyle = BorderStyle.FixedSingle;
			pnlMain.Controls.Add(lblMsg);
			pnlMain.Controls.Add(grdView);
			pnlMain.Location = new Point(12, 12);
			pnlMain.Name = "pnlMain";
			pnlMain.Size = new Size(633, 286);
			pnlMain.TabIndex = 6;
			// grdView
			grdView.AllowUserToAddRows = false;
			grdView.AllowUserToDeleteRows = false;
			grdView.AllowUserToResizeColumns = false;
			grdView.AllowUserToResizeRows = false;
			grdView.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			grdView.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells;
			grdView.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			grdView.Columns.AddRange(new DataGridViewColumn[] { clmId, clmPath, clmTime });
			grdView.Location = new Point(1, 1);
			grdView.Name = "grdView";
			grdView.ReadOnly = true;
			grdView.RowHeadersVisible = false;
			grdView.RowTemplate.Height = 21;
			grdView.Size = new Size(629, 282);
			grdView.TabIndex = 1;
			grdView.Visible = false;
			grdView.SelectionChanged += new EventHandler(grdView_SelectionChanged);
			// clmId
			clmId.HeaderText = "Id";
			clmId.Name = CLM_ID;
			clmId.ReadOnly = true;
			clmId.Visible = false;
			// clmPath
			clmPath.HeaderText = "場所";
			clmPath.Name = CLM_PATH;
			clmPath.ReadOnly = true;
			clmPath.Width = 67;
			// clmTime
			clmTime.HeaderText = "利用時刻";
			clmTime.Name = CLM_TIME;
			clmTime.ReadOnly = true;
			clmTime.Width = 101;
			// lblMsg
			lblMsg.AutoSize = true;
			lblMsg.ForeColor = Color.Red;
			lblMsg.Location = new Point(32, 25);
			lblMsg.Name = "lblMsg";
			lblMsg.Size = new Size(229, 16);
			lblMsg.TabIndex = 2;
			lblMsg.Text = "過去の利用場所はありません";
			// Fcom_PastFolder
			AutoScaleDimensions = new SizeF(9F, 16F);
			AutoScaleMode = AutoScaleMode.Font;
			ClientSize = new Size(657, 353);
			Controls.Add(pnlMain);
			Controls.Add(btnDelete);
			Controls.Add(btnCancel);
			Controls.Add(btnOK);
			Font = new Font("ＭＳ ゴシック", 12F, FontStyle.Bold, GraphicsUnit.Point, (byte)128);
			Margin = new Padding(4);
			Name = "Fcom_PastFolder";
			StartPosition = FormStartPosition.CenterScreen;
			Text = "過去の利用場所";
			Load += new EventHandler(Form_Load);
			Resize += new EventHandler(Form_Resize);
			pnlMain.ResumeLayout(false);
			pnlMain.PerformLayout();
			((ISupportInitialize)grdView).EndInit();
			ResumeLayout(false);
		}
	}
}
