using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ClientWindowsApplication
{
    /// <summary>
    /// Borderless "please wait" box with a moving bar and a status text. ClientForm shows it
    /// modally on its own thread while the main window is being built, and ends it with that
    /// thread or with Close.
    /// </summary>
    public class LoadingDialog : Form
    {
        private Label labelStatus;
        private ProgressBar progressBarWaiting;
        private IContainer components = null;

        public LoadingDialog(ClientForm clientForm, string State)
        {
            InitializeComponent();
            labelStatus.Text = State;
        }

        /// <summary>
        /// ClientForm ends the dialog by interrupting and aborting its thread. Under Mono the
        /// window of a dead thread stays on screen, so it is disposed on the way out.
        /// </summary>
        public new DialogResult ShowDialog()
        {
            try
            {
                return base.ShowDialog();
            }
            finally
            {
                Dispose();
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
            this.labelStatus = new Label();
            this.progressBarWaiting = new ProgressBar();
            this.SuspendLayout();
            this.labelStatus.AutoSize = true;
            this.labelStatus.Font = new Font("Tahoma", 12F);
            this.labelStatus.ForeColor = Color.FromArgb(58, 87, 127);
            this.labelStatus.Location = new Point(30, 20);
            this.progressBarWaiting.Location = new Point(30, 55);
            this.progressBarWaiting.MarqueeAnimationSpeed = 30;
            this.progressBarWaiting.Size = new Size(290, 18);
            this.progressBarWaiting.Style = ProgressBarStyle.Marquee;
            this.BackColor = Color.FromArgb(211, 223, 238);
            this.ClientSize = new Size(350, 95);
            this.ControlBox = false;
            this.Controls.Add(this.labelStatus);
            this.Controls.Add(this.progressBarWaiting);
            this.FormBorderStyle = FormBorderStyle.None;
            this.Name = "LoadingDialog";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Loading Dialog";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
