/*
 * Shows a main message, a sub-message, a progress bar and a progress text, which the caller sets
 * through write-only properties while doing the work itself. Clicking 中止 only sets a flag, which
 * stays true for the life of the dialog. Nothing here stops the work or closes the form, and since
 * the form has no control box, the caller must close it.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace FenraTec
{
    /// <summary>
    /// Modeless progress dialog for long reads and writes. The caller pumps messages with
    /// Application.DoEvents and polls IsAborting, which turns true once 中止 is clicked.
    /// </summary>
    public class FWaitDialog : Form
    {
        private bool _aborting = false;

        private IContainer components = null;
        private Label lblMainMsg;
        private Label lblSubMsg;
        private Label lblProgressMsg;
        private ProgressBar pgbProgress;
        private Button btnAbort;

        public FWaitDialog()
        {
            InitializeComponent();
        }

        public string MainMsg
        {
            set { lblMainMsg.Text = value; }
        }

        public string SubMsg
        {
            set { lblSubMsg.Text = value; }
        }

        public string ProgressMsg
        {
            set { lblProgressMsg.Text = value; }
        }

        public int ProgressMax
        {
            set { pgbProgress.Maximum = value; }
        }

        public int ProgressMin
        {
            set { pgbProgress.Minimum = value; }
        }

        public int ProgressStep
        {
            set { pgbProgress.Step = value; }
        }

        public int ProgressValue
        {
            // ProgressBar throws if Value lies outside Minimum..Maximum, so set ProgressMin and
            // ProgressMax before the value.
            set { pgbProgress.Value = value; }
        }

        public bool IsAborting
        {
            get { return _aborting; }
        }

        public void PerformStep()
        {
            // Adds ProgressStep to the bar's value and stops at the maximum; with Maximum 10 and
            // Step 3 the values go 3, 6, 9, 10.
            pgbProgress.PerformStep();
        }

        public void DisableButton()
        {
            btnAbort.Enabled = false;
        }

        private void btnAbort_Click(object sender, EventArgs e)
        {
            _aborting = true;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            Font gothic = new Font("ＭＳ ゴシック", 12F, FontStyle.Bold, GraphicsUnit.Point, (byte)128);

            lblMainMsg = new Label();
            lblSubMsg = new Label();
            lblProgressMsg = new Label();
            pgbProgress = new ProgressBar();
            btnAbort = new Button();
            SuspendLayout();
            // lblMainMsg
            lblMainMsg.Font = gothic;
            lblMainMsg.Location = new Point(12, 12);
            lblMainMsg.Name = "lblMainMsg";
            lblMainMsg.Size = new Size(416, 20);
            lblMainMsg.TabIndex = 1;
            // lblSubMsg
            lblSubMsg.Font = gothic;
            lblSubMsg.Location = new Point(12, 38);
            lblSubMsg.Name = "lblSubMsg";
            lblSubMsg.Size = new Size(416, 20);
            lblSubMsg.TabIndex = 2;
            // pgbProgress
            pgbProgress.Location = new Point(12, 66);
            pgbProgress.Name = "pgbProgress";
            pgbProgress.Size = new Size(416, 23);
            pgbProgress.TabIndex = 3;
            // lblProgressMsg
            lblProgressMsg.Font = gothic;
            lblProgressMsg.Location = new Point(12, 97);
            lblProgressMsg.Name = "lblProgressMsg";
            lblProgressMsg.Size = new Size(310, 20);
            lblProgressMsg.TabIndex = 4;
            // btnAbort
            btnAbort.BackColor = SystemColors.Control;
            btnAbort.FlatStyle = FlatStyle.Flat;
            btnAbort.Font = new Font("MS UI Gothic", 12F, FontStyle.Bold, GraphicsUnit.Point, (byte)128);
            btnAbort.ForeColor = SystemColors.ControlText;
            btnAbort.Location = new Point(333, 93);
            btnAbort.Name = "btnAbort";
            btnAbort.Size = new Size(95, 32);
            btnAbort.TabIndex = 0;
            btnAbort.Text = "中 止";
            btnAbort.UseVisualStyleBackColor = false;
            btnAbort.Click += new EventHandler(btnAbort_Click);
            // FWaitDialog
            AutoScaleDimensions = new SizeF(9F, 16F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(440, 150);
            ControlBox = false;
            Controls.Add(lblMainMsg);
            Controls.Add(lblSubMsg);
            Controls.Add(pgbProgress);
            Controls.Add(lblProgressMsg);
            Controls.Add(btnAbort);
            Font = gothic;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "FWaitDialog";
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            ResumeLayout(false);
        }
    }
}
