/*
 * Shows a borderless, rounded "System Is Logging Out..." notice centered on its parent. On load it
 * passes itself to the shared ClientForm.style and clips its shape; on closing it passes itself to
 * the same object again.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace ClientWindowsApplication
{
    public class ClosingDialog : Form
    {
        private Label label1;
        private IContainer components = null;

        [DllImport("Gdi32.dll")]
        private static extern IntPtr CreateRoundRectRgn(int nLeftRect, int nTopRect,
            int nRightRect, int nBottomRect, int nWidthEllipse, int nHeightEllipse);
        public ClosingDialog()
        {
            InitializeComponent();
        }

        private void ClosingDialog_Load(object sender, EventArgs e)
        {
            ClientForm.style.DeSerialisation(this);
            // Clips the window to a rectangle with corners rounded by 20-pixel ellipses, sized
            // from the current Width and Height, so it must run after the size is final.
            this.Region = Region.FromHrgn(CreateRoundRectRgn(0, 0, Width, Height, 20, 20));
        }

        private void ClosingDialog_FormClosing(object sender, FormClosingEventArgs e)
        {
            ClientForm.style.Serialisation((Form)this);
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
            this.label1 = new Label();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new Font("Tahoma", 16F);
            this.label1.ForeColor = Color.FromArgb(58, 87, 127);
            this.label1.Location = new Point(50, 35);
            this.label1.Name = "label1";
            this.label1.Size = new Size(253, 27);
            this.label1.TabIndex = 0;
            this.label1.Text = "System Is Logging Out...";
            // 
            // ClosingDialog
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.FromArgb(211, 223, 238);
            this.ClientSize = new Size(346, 101);
            this.ControlBox = false;
            this.Controls.Add(this.label1);
            this.FormBorderStyle = FormBorderStyle.None;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ClosingDialog";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "ClosingDialog";
            this.FormClosing += new FormClosingEventHandler(this.ClosingDialog_FormClosing);
            this.Load += new EventHandler(this.ClosingDialog_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
