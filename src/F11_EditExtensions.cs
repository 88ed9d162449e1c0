/*
 * A modal editor for a list of file extensions, shown as a one-column read-only grid that the user
 * fills from a text box, trims by deletion and reorders with arrow buttons. On load the grid is
 * filled from CC.LstExt, and on OK its rows are joined with commas into the F00Extensions setting,
 * saved, and also put back into CC.LstExt as a new list. _gridSI tracks the clicked row and drives
 * which of Add, Delete, Up and Down are enabled. _update records any edit, so that closing without
 * OK first goes through a CC.MsgCanceled prompt.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace FenraTec
{
    /// <summary>
    /// Form「拡張子追加・削除」
    /// </summary>
    public class F11_EditExtensions : Form
    {
        private IContainer components = null;
        public Button btnOK;
        public Label Label8;
        public Button btnCancel;
        private TextBox txtExtension;
        public Button btnAdd;
        public Button btnDown;
        private DataGridViewTextBoxColumn clmExt;
        public Button btnUp;
        private DataGridView grdView;
        private Panel panel1;
        public Button btnDelete;

        /// <summary>
        /// Index of the row picked by the last grid click, or -1 when none is picked; the Up and
        /// Down handlers shift it by one so it keeps following the moved row.
        /// </summary>
        private int _gridSI = -1;
        /// <summary>
        /// Set only in btnOK_Click after the settings are saved, so that Form_Closing skips its
        /// unsaved-edits prompt.
        /// </summary>
        private bool _ok = false;
        /// <summary>
        /// Set by every add, delete or move; Form_Closing and btnOK_Click both read it to decide
        /// whether to prompt.
        /// </summary>
        private bool _update = false;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public F11_EditExtensions()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // The container is disposed only on an explicit Dispose, not from the finalizer path,
            // before the base form releases its own handles.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// The grid blocks user row adding, deleting, editing and sorting and allows one full-row
        /// selection, so rows change only through the button handlers below and their order is the
        /// order saved on OK.
        /// </summary>
        private void InitializeComponent()
        {
            this.btnOK = new Button();
            this.Label8 = new Label();
            this.btnCancel = new Button();
            this.txtExtension = new TextBox();
            this.btnAdd = new Button();
            this.btnDown = new Button();
            this.clmExt = new DataGridViewTextBoxColumn();
            this.btnUp = new Button();
            this.grdView = new DataGridView();
            this.panel1 = new Panel();
            this.btnDelete = new Button();
            ((ISupportInitialize)(this.grdView)).BeginInit();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnOK
            // 
            this.btnOK.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnOK.BackColor = SystemColors.Control;
            this.btnOK.Cursor = Cursors.Default;
            this.btnOK.FlatStyle = FlatStyle.Flat;
            this.btnOK.Font = new Font("MS UI Gothic", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(128)));
            this.btnOK.ForeColor = SystemColors.ControlText;
            this.btnOK.Location = new Point(91, 348);
            this.btnOK.Margin = new Padding(2, 3, 2, 3);
            this.btnOK.Name = "btnOK";
            this.btnOK.RightToLeft = RightToLeft.No;
            this.btnOK.Size = new Size(95, 32);
            this.btnOK.TabIndex = 1;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = false;
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            // 
            // Label8
            // 
            this.Label8.AutoSize = true;
            this.Label8.BackColor = SystemColors.ScrollBar;
            this.Label8.Cursor = Cursors.Default;
            this.Label8.ForeColor = SystemColors.ControlText;
            this.Label8.Location = new Point(13, 251);
            this.Label8.Name = "Label8";
            this.Label8.RightToLeft = RightToLeft.No;
            this.Label8.Size = new Size(59, 16);
            this.Label8.TabIndex = 7;
            this.Label8.Text = "拡張子";
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnCancel.BackColor = SystemColors.Control;
            this.btnCancel.Cursor = Cursors.Default;
            this.btnCancel.FlatStyle = FlatStyle.Flat;
            this.btnCancel.Font = new Font("MS UI Gothic", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(128)));
            this.btnCancel.ForeColor = SystemColors.ControlText;
            this.btnCancel.Location = new Point(198, 348);
            this.btnCancel.Margin = new Padding(2, 3, 2, 3);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.RightToLeft = RightToLeft.No;
            this.btnCancel.Size = new Size(95, 32);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = "キャンセル";
            this.btnCancel.UseVisualStyleBackColor = false;
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            // 
            // txtExtension
            // 
            this.txtExtension.BorderStyle = BorderStyle.FixedSingle;
            this.txtExtension.Location = new Point(78, 249);
            this.txtExtension.Name = "txtExtension";
            this.txtExtension.Size = new Size(148, 23);
            this.txtExtension.TabIndex = 0;
            this.txtExtension.Enter += new EventHandler(this.txtExtension_Enter);
            this.txtExtension.KeyDown += new KeyEventHandler(this.txtExtension_KeyDown);
            this.txtExtension.Validating += new CancelEventHandler(this.txtExtension_Validating);
            // 
            // btnAdd
            // 
            this.btnAdd.BackColor = SystemColors.Control;
            this.btnAdd.Cursor = Cursors.Default;
            this.btnAdd.FlatStyle = FlatStyle.Flat;
            this.btnAdd.Font = new Font("MS UI Gothic", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(128)));
            this.btnAdd.ForeColor = SystemColors.ControlText;
            this.btnAdd.Location = new Point(78, 280);
            this.btnAdd.Margin = new Padding(2, 3, 2, 3);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.RightToLeft = RightToLeft.No;
            this.btnAdd.Size = new Size(70, 32);
            this.btnAdd.TabIndex = 1;
            this.btnAdd.Text = "追加";
            this.btnAdd.UseVisualStyleBackColor = false;
            this.btnAdd.Click += new EventHandler(this.btnAdd_Click);
            // 
            // btnDown
            // 
            this.btnDown.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btnDown.BackColor = SystemColors.Control;
            this.btnDown.Cursor = Cursors.Default;
            this.btnDown.FlatStyle = FlatStyle.Flat;
            this.btnDown.Font = new Font("MS UI Gothic", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(128)));
            this.btnDown.ForeColor = SystemColors.ControlText;
            this.btnDown.Location = new Point(236, 134);
            this.btnDown.Margin = new Padding(2, 3, 2, 3);
            this.btnDown.Name = "btnDown";
            this.btnDown.RightToLeft = RightToLeft.No;
            this.btnDown.Size = new Size(32, 32);
            this.btnDown.TabIndex = 5;
            this.btnDown.Text = "↓";
            this.btnDown.UseVisualStyleBackColor = false;
            this.btnDown.Click += new EventHandler(this.btnDown_Click);
            // 
            // clmExt
            // 
            this.clmExt.Frozen = true;
            this.clmExt.HeaderText = "拡張子";
            this.clmExt.Name = "clmExt";
            this.clmExt.ReadOnly = true;
            this.clmExt.Resizable = DataGridViewTriState.False;
            this.clmExt.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.clmExt.Width = 190;
            // 
            // btnUp
            // 
            this.btnUp.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btnUp.BackColor = SystemColors.Control;
            this.btnUp.Cursor = Cursors.Default;
            this.btnUp.FlatStyle = FlatStyle.Flat;
            this.btnUp.Font = new Font("MS UI Gothic", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(128)));
            this.btnUp.ForeColor = SystemColors.ControlText;
            this.btnUp.Location = new Point(236, 83);
            this.btnUp.Margin = new Padding(2, 3, 2, 3);
            this.btnUp.Name = "btnUp";
            this.btnUp.RightToLeft = RightToLeft.No;
            this.btnUp.Size = new Size(32, 32);
            this.btnUp.TabIndex = 4;
            this.btnUp.Text = "↑";
            this.btnUp.UseVisualStyleBackColor = false;
            this.btnUp.Click += new EventHandler(this.btnUp_Click);
            // 
            // grdView
            // 
            this.grdView.AllowUserToAddRows = false;
            this.grdView.AllowUserToDeleteRows = false;
            this.grdView.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.grdView.ColumnHeadersVisible = false;
            this.grdView.Columns.AddRange(new DataGridViewColumn[] { this.clmExt });
            this.grdView.Location = new Point(10, 10);
            this.grdView.MultiSelect = false;
            this.grdView.Name = "grdView";
            this.grdView.ReadOnly = true;
            this.grdView.RowHeadersVisible = false;
            this.grdView.RowTemplate.Height = 21;
            this.grdView.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.grdView.Size = new Size(216, 228);
            this.grdView.TabIndex = 6;
            this.grdView.CellClick += new DataGridViewCellEventHandler(this.grdView_CellClick);
            // 
            // panel1
            // 
            this.panel1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.panel1.BackColor = SystemColors.ScrollBar;
            this.panel1.BorderStyle = BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.Label8);
            this.panel1.Controls.Add(this.txtExtension);
            this.panel1.Controls.Add(this.btnAdd);
            this.panel1.Controls.Add(this.btnDown);
            this.panel1.Controls.Add(this.btnUp);
            this.panel1.Controls.Add(this.btnDelete);
            this.panel1.Controls.Add(this.grdView);
            this.panel1.Location = new Point(12, 12);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(282, 324);
            this.panel1.TabIndex = 0;
            // 
            // btnDelete
            // 
            this.btnDelete.BackColor = SystemColors.Control;
            this.btnDelete.Cursor = Cursors.Default;
            this.btnDelete.FlatStyle = FlatStyle.Flat;
            this.btnDelete.Font = new Font("MS UI Gothic", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(128)));
            this.btnDelete.ForeColor = SystemColors.ControlText;
            this.btnDelete.Location = new Point(155, 280);
            this.btnDelete.Margin = new Padding(2, 3, 2, 3);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.RightToLeft = RightToLeft.No;
            this.btnDelete.Size = new Size(70, 32);
            this.btnDelete.TabIndex = 3;
            this.btnDelete.Text = "削除";
            this.btnDelete.UseVisualStyleBackColor = false;
            this.btnDelete.Click += new EventHandler(this.btnDelete_Click);
            // 
            // F11_EditExtensions
            // 
            this.AutoScaleDimensions = new SizeF(9F, 16F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = SystemColors.Control;
            this.ClientSize = new Size(306, 392);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.panel1);
            this.Font = new Font("ＭＳ ゴシック", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(128)));
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.Margin = new Padding(4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "F11_EditExtensions";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "拡張子追加・削除";
            this.FormClosing += new FormClosingEventHandler(this.Form_Closing);
            this.Load += new EventHandler(this.Form_Load);
            ((ISupportInitialize)(this.grdView)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        #region EventProc

        /// <summary>
        /// Form Load Event
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Form_Load(object sender, EventArgs e)
        {
            // Initialize Form.
            this.InitializeForm();
        }

        /// <summary>
        /// Form Closing Event
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Form_Closing(object sender, FormClosingEventArgs e)
        {
            // The form is kept open when CC.MsgCanceled returns true; with no edits, or after OK,
            // it closes with no prompt.
            if (!_ok && _update)
            {
                if (CC.MsgCanceled("編集結果を保存しないで戻りますか ？")) e.Cancel = true;
            }
        }

        /// <summary>
        /// txtExtension Enter Event
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtExtension_Enter(object sender, EventArgs e)
        {
            txtExtension.SelectAll();
        }

        /// <summary>
        /// txtExtension KeyDown Event
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtExtension_KeyDown(object sender, KeyEventArgs e)
        {
            CC.CtrlKeyDown(this, e);
        }

        /// <summary>
        /// txtExtension Validating Event
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtExtension_Validating(object sender, CancelEventArgs e)
        {
            // 「.」の後の英数字をチェックする。
            string vext = txtExtension.Text.Trim();
            // Empty text passes here, so focus can leave a blank box; IsExtensionOK rejects a
            // blank entry when Add is pressed.
            if (0 < vext.Length)
            {
                if (!vext.StartsWith("."))
                {
                    CC.ShowMsg("拡張子の先頭には「.」を付けてください。", "EXC");
                    txtExtension.Focus();
                    e.Cancel = true;
                    return;
                }
                    
                // The part after the dot must be one or more ASCII letters or digits in either
                // case: ".TXT" passes as "txt", while "." and ".tx-t" fail and focus stays in the
                // box.
                if (vext.Length == 1 || !(Regex.IsMatch(vext.Substring(1).ToLower(), @"^[0-9a-z]+$")))
                {
                    CC.ShowMsg("拡張子には英数字を使用してください。", "EXC");
                    txtExtension.Focus();
                    e.Cancel = true;
                }
            }
        }

        /// <summary>
        /// btnDelete Click Event
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnDelete_Click(object sender, EventArgs e)
        {
            // With one row or none, nothing is deleted, so the list can't be emptied through this
            // button.
            if ((grdView.Rows.Count <= 1)) return;

            // The highlighted row is deleted: the arrow keys can move it away from the clicked
            // row that _gridSI holds. The Delete button is enabled only after a row is selected
            // through EnableBtnAdd(false).
            if (0 < grdView.SelectedRows.Count) _gridSI = grdView.SelectedRows[0].Index;
            grdView.Rows.RemoveAt(_gridSI);
            _update = true;

            // 選択を解除する。
            grdView.ClearSelection();
            // After a delete no row is picked, so the index is reset to -1 to match the cleared
            // grid selection.
            _gridSI = -1;
            txtExtension.Clear();
            txtExtension.Focus();

            // focusをtxtExtensionに設定してからボタンの使用可不可を判定する。
            this.EnableBtnAdd(true);
            // Passing -1 turns off both arrow buttons until a row is clicked again.
            this.EnableBtnUpDown(-1);
        }

        /// <summary>
        /// grdView CellClick Event
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void grdView_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            txtExtension.Clear();

            try
            {
                if (0 < grdView.SelectedRows.Count)
                {
                    int vidx = grdView.SelectedRows[0].Index;
                    // A second click on the row already picked acts as a toggle and unpicks it,
                    // giving Add back and disabling Delete and the arrows.
                    if (vidx == _gridSI)
                    {
                        // 既に選択されている場合は解除する。
                        grdView.ClearSelection();
                        _gridSI = -1;
                        this.EnableBtnAdd(true);
                        btnUp.Enabled = false;
                        btnDown.Enabled = false;
                        txtExtension.Focus();
                    }
                    else
                    {
                        _gridSI = vidx;

                        // 行の数が 1 の場合は btnAdd と btnDelete を使用不可とする。
                        if (grdView.Rows.Count == 1)
                        {
                            // When the grid holds a single row, picking it disables all four
                            // buttons, so that row can be neither deleted nor moved.
                            btnAdd.Enabled = false;
                            btnDelete.Enabled = false;
                            btnUp.Enabled = false;
                            btnDown.Enabled = false;
                        }
                        else
                        {
                            // Picking a row switches to delete mode: Add off, Delete on, and the
                            // arrows set by the row's position.
                            this.EnableBtnAdd(false);
                            this.EnableBtnUpDown(vidx);
                        }
                    }
                }
                else
                {
                    // A click that leaves no row selected only turns off the arrows; Add and
                    // Delete keep their state.
                    btnUp.Enabled = false;
                    btnDown.Enabled = false;
                }
            }
            catch (Exception ex)
            {
                // Any exception from the selection handling is passed to CC.ShowMsg with its
                // message rather than escaping the handler.
                CC.ShowMsg(ex.Message, "EXC");
            }
        }

        /// <summary>
        /// btnAdd Event
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnAdd_Click(object sender, EventArgs e)
        {
            // The value is trimmed and lowercased before it is checked and stored, so ".TXT" and
            // ".txt" count as the same entry.
            string vext = txtExtension.Text.Trim().ToLower();
            if (!this.IsExtensionOK()) return;
            // Each stored row is compared as text with the new value; a match stops the add with a
            // message.
            for (int i = 0; i < grdView.Rows.Count; i++)
            {
                if (vext == grdView.Rows[i].Cells[0].Value.ToString())
                {
                    CC.ShowMsg("この拡張子は登録済みです。", "EXC");
                    txtExtension.Focus();
                    return;
                }
            }

            // New entries always go to the end of the list; the arrow buttons are the only way to
            // move them.
            grdView.Rows.Add();
            grdView.Rows[grdView.Rows.Count - 1].Cells[0].Value = vext;
            _update = true;
            txtExtension.Clear();
            txtExtension.Focus();
        }

        /// <summary>
        /// btnUp Click Event
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnUp_Click(object sender, EventArgs e)
        {
            // Moves the selected row up one place by removing it and inserting the same row object
            // at vidx - 1, e.g. index 2 becomes index 1, then reselects it there.
            int vidx = grdView.SelectedRows[0].Index;
            if (vidx < 1) return;

            DataGridViewRow vrow = grdView.Rows[vidx];
            grdView.Rows.RemoveAt(vidx);
            grdView.Rows.Insert(vidx - 1, vrow);
            grdView.Rows[vidx - 1].Selected = true;
            _gridSI--;
            this.EnableBtnUpDown(vidx - 1);
            _update = true;
        }

        /// <summary>
        /// btnDown Click Event
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnDown_Click(object sender, EventArgs e)
        {
            int vsidx = grdView.SelectedRows[0].Index;
            int vrows = grdView.Rows.Count;
            if (vsidx == -1 || vsidx == vrows - 1) return;

            // Unlike btnUp_Click, this moves the row below the selection up into its place: with
            // the selection at 1, the row at 2 goes to 1 and the selected row ends at 2, which is
            // then reselected.
            DataGridViewRow vrow = grdView.Rows[vsidx + 1];
            grdView.Rows.RemoveAt(vsidx + 1);
            grdView.Rows.Insert(vsidx, vrow);
            grdView.Rows[vsidx + 1].Selected = true;
            _gridSI++;
            this.EnableBtnUpDown(vsidx + 1);
            _update = true;
        }

        /// <summary>
        /// btnOK Click Event
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnOK_Click(object sender, EventArgs e)
        {
            // With edits, CC.MsgCanceled is called first and a true result leaves the dialog open
            // and nothing saved; with no edits, saving goes ahead with no prompt.
            if (_update && CC.MsgCanceled("編集結果を保存します。")) return;

            List<string> vlstExt = new List<string>();
            string vstrExt = string.Empty;
            string vext = String.Empty;
            for (int i = 0; i < grdView.Rows.Count; i++)
            {
                vext = grdView.Rows[i].Cells[0].Value.ToString();
                vstrExt += vext + ",";
                vlstExt.Add(vext);
            }

            // Drops the trailing comma, so rows ".txt" and ".csv" give ".txt,.csv"; an empty grid
            // gives an empty string.
            if (0 < vstrExt.Length) vstrExt = vstrExt.Substring(0, (vstrExt.Length - 1));
            Properties.Settings.Default.F00Extensions = vstrExt;
            Properties.Settings.Default.Save();
            // The in-memory list is replaced with the grid's rows in grid order, the same order as
            // the saved string.
            CC.LstExt = vlstExt;
            // _ok is set before DialogResult, which closes the dialog under Mono, so that
            // Form_Closing does not ask about unsaved edits.
            _ok = true;
            DialogResult = System.Windows.Forms.DialogResult.OK;
            this.Close();
        }

        /// <summary>
        /// btnCancel Click Event
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Closing goes through Form_Closing, where unsaved edits trigger the prompt.
            this.Close();
        }

        #endregion EventProc

        #region Function

        /// <summary>
        /// Form を初期化する。
        /// </summary>
        private void InitializeForm()
        {
            txtExtension.Clear();
            // Rows are filled in the order of CC.LstExt, so the saved order is shown as stored.
            int vcount = CC.LstExt.Count;
            if (0 < vcount)
            {
                for (int i = 0; i < vcount; i++)
                {
                    grdView.Rows.Add();
                    grdView.Rows[i].Cells[0].Value = CC.LstExt[i];
                }

                // Clears any selection left by filling the rows, so no row looks picked while
                // _gridSI is still -1.
                grdView.ClearSelection();
            }

            this.EnableBtnAdd(true);
            btnUp.Enabled = false;
            btnDown.Enabled = false;
        }

        /// <summary>
        /// btnAdd の使用可不可を切り替える。
        /// </summary>
        /// <param name="vbool"></param>
        private void EnableBtnAdd(bool vbool)
        {
            // Add and Delete are always toggled together in opposite states: true means add mode,
            // false means a row is picked for deletion.
            btnAdd.Enabled = vbool;
            btnDelete.Enabled = !vbool;
        }

        /// <summary>
        /// btnUp と btnDown の使用可不可を切り替える。
        /// </summary>
        /// <param name="vidx"></param>
        private void EnableBtnUpDown(int vidx)
        {
            // Maps a row index to arrow states: 0 allows only Down, -1 allows neither, the last
            // row allows only Up, and any middle row allows both; with 3 rows, index 2 allows only
            // Up.
            if (vidx == 0)
            {
                btnUp.Enabled = false;
                btnDown.Enabled = true;
            }
            else if (vidx == -1)
            {
                btnUp.Enabled = false;
                btnDown.Enabled = false;
            }
            else if (vidx == grdView.Rows.Count - 1)
            {
                btnUp.Enabled = true;
                btnDown.Enabled = false;
            }
            else
            {
                btnUp.Enabled = true;
                btnDown.Enabled = true;
            }
        }

        /// <summary>
        /// txtExtension の入力内容をチエックする。
        /// </summary>
        /// <returns></returns>
        private bool IsExtensionOK()
        {
            // A value that is only spaces counts as empty, matching the trim used by the
            // validation and add code.
            if (txtExtension.Text.Trim().Length == 0)
            {
                CC.ShowMsg("拡張子を入力してください。", "EXC");
                txtExtension.Focus();
                return false;
            }

            return true;
        }

        #endregion Function
    }
}
