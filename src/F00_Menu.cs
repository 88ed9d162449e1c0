/*
 * Starts the program and leads to its screens. The first menu to load copies the saved extension
 * list into CC.LstExt. It also checks whether the ACE OLE DB 12.0 provider is registered and picks
 * one of two values for each of four CC fields. Each screen button shows its screen modelessly and
 * hides the menu, while the extensions button runs a modal dialog and leaves the menu visible.
 * Closing a menu also closes any other menu that is hidden.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Win32;
using FenraTec.Properties;

namespace FenraTec
{
    /// <summary>
    /// Form「メニュー」: the start. It opens each screen and hides itself; the screens show a new
    /// menu when they close. Closing a menu ends the program.
    /// </summary>
    public class F00_Menu : Form
    {
        private IContainer components = null;
        public Label lblTitle;
        private Panel pnlMain;
        private Button btnReadTable;
        private Button btnImportData;
        private Button btnSQL;
        private Button btnExtensions;
        private Button btnEnd;

        public F00_Menu()
        {
            InitializeComponent();
        }

        #region EventProc

        private void Form_Load(object sender, EventArgs e)
        {
            CC.SetForm(this);
            // IsFirstTime is cleared at the end of this block, so only the first menu to load
            // reads the settings and the registry; menus made later reuse the values left on CC.
            if (CC.IsFirstTime)
            {
                // Mono saves a string setting that still holds its default as empty, so an empty
                // list falls back to the default.
                string ext = Settings.Default.F00Extensions;
                if (ext.Length == 0)
                {
                    ext = Settings.Default.Properties["F00Extensions"].DefaultValue.ToString();
                }
                // The default text ".db,.sqlite,.sqlite3" gives three entries, each keeping its
                // leading dot; nothing is trimmed, so a space after a comma stays in the entry.
                CC.LstExt = new List<string>(ext.Split(','));

                // OpenSubKey returns null when the key is missing, and a using block accepts null,
                // so key != null is the presence test.
                using (RegistryKey key = Registry.ClassesRoot.OpenSubKey("Microsoft.ACE.OLEDB.12.0"))
                {
                    bool ace = key != null;
                    CC.PreCnStAc = ace ? CC.CNST_AC7 : CC.CNST_AC0;
                    CC.PreCnStEx = ace ? CC.CNST_EX7 : CC.CNST_EX0;
                    CC.FilterAc = ace ? CC.FLT_AC7 : CC.FLT_AC0;
                    CC.FilterEx = ace ? CC.FLT_EX7 : CC.FLT_EX0;
                }
                CC.IsFirstTime = false;
            }
        }

        /// <summary>
        /// The menu that Program runs stays hidden while a screen is open, so closing any menu
        /// also closes the hidden ones and the program ends.
        /// </summary>
        private void Form_Closed(object sender, FormClosedEventArgs e)
        {
            // The open forms are copied into a list first, because closing a form removes it from
            // Application.OpenForms, and changing that collection during the loop would throw.
            foreach (Form f in new List<Form>(Application.OpenForms.Cast<Form>()))
            {
                // This menu is already closing and visible forms are left alone; only hidden menus
                // are closed.
                if (f != this && f is F00_Menu && !f.Visible) f.Close();
            }
        }

        private void btnReadTable_Click(object sender, EventArgs e)
        {
            ShowScreen(new F30_ReadTable());
        }

        private void btnImportData_Click(object sender, EventArgs e)
        {
            ShowScreen(new F40_ImportData());
        }

        private void btnSQL_Click(object sender, EventArgs e)
        {
            ShowScreen(new F50_SQL());
        }

        private void btnExtensions_Click(object sender, EventArgs e)
        {
            // A form shown with ShowDialog is not disposed when it closes, so the using block
            // disposes it.
            using (F11_EditExtensions f = new F11_EditExtensions())
            {
                f.ShowDialog(this);
            }
        }

        private void btnEnd_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        #endregion EventProc

        /// <summary>
        /// The menu is hidden rather than closed, because closing it would run Form_Closed and
        /// close the hidden menus, including the one the program runs.
        /// </summary>
        private void ShowScreen(Form screen)
        {
            screen.Show();
            this.Hide();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.lblTitle = new Label();
            this.pnlMain = new Panel();
            this.btnReadTable = new Button();
            this.btnImportData = new Button();
            this.btnSQL = new Button();
            this.btnExtensions = new Button();
            this.btnEnd = new Button();
            this.pnlMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblTitle
            // 
            this.lblTitle.AutoSize = true;
            this.lblTitle.BackColor = SystemColors.Control;
            this.lblTitle.Font = new Font("ＭＳ ゴシック", 24F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(128)));
            this.lblTitle.ForeColor = SystemColors.ControlText;
            this.lblTitle.Location = new Point(62, 15);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new Size(219, 33);
            this.lblTitle.TabIndex = 1;
            this.lblTitle.Text = "【 メニュー 】";
            // 
            // pnlMain
            // 
            this.pnlMain.BackColor = SystemColors.ScrollBar;
            this.pnlMain.BorderStyle = BorderStyle.FixedSingle;
            this.pnlMain.Controls.Add(this.btnReadTable);
            this.pnlMain.Controls.Add(this.btnImportData);
            this.pnlMain.Controls.Add(this.btnSQL);
            this.pnlMain.Controls.Add(this.btnExtensions);
            this.pnlMain.Location = new Point(19, 61);
            this.pnlMain.Name = "pnlMain";
            this.pnlMain.Size = new Size(306, 236);
            this.pnlMain.TabIndex = 0;
            // 
            // menu buttons
            // 
            SetButton(this.btnReadTable, "btnReadTable", "テーブル読み取り", new Point(38, 20), new Size(228, 40), 0);
            this.btnReadTable.Click += new EventHandler(this.btnReadTable_Click);
            SetButton(this.btnImportData, "btnImportData", "データインポート", new Point(38, 72), new Size(228, 40), 1);
            this.btnImportData.Click += new EventHandler(this.btnImportData_Click);
            SetButton(this.btnSQL, "btnSQL", "SQL操作", new Point(38, 124), new Size(228, 40), 2);
            this.btnSQL.Click += new EventHandler(this.btnSQL_Click);
            SetButton(this.btnExtensions, "btnExtensions", "拡張子追加・削除", new Point(38, 176), new Size(228, 40), 3);
            this.btnExtensions.Click += new EventHandler(this.btnExtensions_Click);
            SetButton(this.btnEnd, "btnEnd", "終 了", new Point(230, 310), new Size(95, 32), 1);
            this.btnEnd.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnEnd.Click += new EventHandler(this.btnEnd_Click);
            // 
            // F00_Menu
            // 
            this.AutoScaleDimensions = new SizeF(9F, 16F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(344, 356);
            this.Controls.Add(this.btnEnd);
            this.Controls.Add(this.pnlMain);
            this.Controls.Add(this.lblTitle);
            this.Font = new Font("ＭＳ ゴシック", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(128)));
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.Margin = new Padding(4);
            this.MaximizeBox = false;
            this.Name = "F00_Menu";
            this.Text = "メニュー";
            this.Load += new EventHandler(this.Form_Load);
            this.FormClosed += new FormClosedEventHandler(this.Form_Closed);
            this.pnlMain.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// The flat buttons of the other screens.
        /// </summary>
        private static void SetButton(Button btn, string name, string text, Point location, Size size, int tab)
        {
            btn.BackColor = SystemColors.Control;
            btn.Cursor = Cursors.Default;
            btn.FlatStyle = FlatStyle.Flat;
            btn.Font = new Font("MS UI Gothic", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(128)));
            btn.ForeColor = SystemColors.ControlText;
            btn.Location = location;
            btn.Margin = new Padding(2, 3, 2, 3);
            btn.Name = name;
            btn.Size = size;
            btn.TabIndex = tab;
            btn.Text = text;
            btn.UseVisualStyleBackColor = false;
        }

        #endregion
    }
}
