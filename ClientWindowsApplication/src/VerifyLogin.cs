/*
 * Re-asks the logged-in user for the password in a modal dialog. The user name comes from
 * ClientForm and cannot be edited, and when ClientForm.language is Arabic the texts change to
 * Arabic and the layout mirrors right to left. A wrong password shows an error Message and lets
 * the user try again until the password matches or the user logs out.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Telerik.WinControls.UI;

namespace ClientWindowsApplication
{
    /// <summary>
    /// Asks the logged-in user for the password again, for example after the session has been
    /// idle. ShowDialog returns OK when the password matches the one used to log in (the idle
    /// counters are then reset), and Cancel when the user chooses Log Out; the caller logs out.
    /// </summary>
    public class VerifyLogin : Form
    {
        private ClientForm clientForm;
        private Label labelText;
        private Label labelUserName;
        private Label labelPassword;
        private RadTextBox radTextBoxUserName;
        private RadTextBox radTextBoxPassword;
        private RadButton radButtonVerify;
        private RadButton radButtonLogOut;
        private IContainer components = null;

        public VerifyLogin(ClientForm clientForm)
        {
            this.clientForm = clientForm;
            // InitializeComponent creates the controls, so it has to run before any of them is
            // touched below.
            InitializeComponent();
            radTextBoxUserName.Text = clientForm.userName;
            if (clientForm.language == "Arabic")
            {
                this.RightToLeft = RightToLeft.Yes;
                this.RightToLeftLayout = true;
                this.Text = "تأكيد الدخول";
                labelText.Text = "انتهت مدة الجلسة، أدخل كلمة المرور للمتابعة";
                labelUserName.Text = "اسم المستخدم";
                labelPassword.Text = "كلمة المرور";
                radButtonVerify.Text = "متابعة";
                radButtonLogOut.Text = "خروج";
            }
            if (clientForm.ApplyTheme)
                clientForm.SetFormTheme(this);
        }

        private void radButtonVerify_Click(object sender, EventArgs e)
        {
            // An exact, case-sensitive string comparison with the password kept on ClientForm.
            if (radTextBoxPassword.Text == clientForm.Password)
            {
                clientForm.SessionExpiredCounter = 0;
                clientForm.SessionWaitCounter = 0;
                // Setting DialogResult closes a dialog shown with ShowDialog. The Verify button
                // has no DialogResult of its own, so after a wrong password the dialog stays open.
                this.DialogResult = DialogResult.OK;
            }
            else
            {
                Message message;
                if (clientForm.language == "Arabic")
                    message = new Message(clientForm, "", "كلمة المرور غير صحيحة", false, clientForm.language, MessageTypes.Error);
                else
                    message = new Message(clientForm, "", "Wrong Password", false, clientForm.language, MessageTypes.Error);
                // The error box is modal, so the password box is cleared and focused only after
                // the user dismisses it.
                message.ShowDialog();
                radTextBoxPassword.Text = "";
                radTextBoxPassword.Focus();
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

        /// <summary>
        /// With ControlBox off there is no close box. Enter presses Continue (AcceptButton) and
        /// Escape presses Log Out (CancelButton), so the two buttons are the only ways out.
        /// </summary>
        private void InitializeComponent()
        {
            this.labelText = new Label();
            this.labelUserName = new Label();
            this.labelPassword = new Label();
            this.radTextBoxUserName = new RadTextBox();
            this.radTextBoxPassword = new RadTextBox();
            this.radButtonVerify = new RadButton();
            this.radButtonLogOut = new RadButton();
            this.SuspendLayout();
            this.labelText.AutoSize = true;
            this.labelText.Location = new Point(20, 15);
            this.labelText.Text = "Your session has expired, enter your password to continue";
            this.labelUserName.AutoSize = true;
            this.labelUserName.Location = new Point(20, 48);
            this.labelUserName.Text = "User Name";
            this.labelPassword.AutoSize = true;
            this.labelPassword.Location = new Point(20, 83);
            this.labelPassword.Text = "Password";
            this.radTextBoxUserName.Location = new Point(130, 45);
            this.radTextBoxUserName.ReadOnly = true;
            this.radTextBoxUserName.Size = new Size(190, 20);
            this.radTextBoxUserName.TabStop = false;
            this.radTextBoxPassword.Location = new Point(130, 80);
            this.radTextBoxPassword.PasswordChar = '*';
            this.radTextBoxPassword.Size = new Size(190, 20);
            this.radTextBoxPassword.TabIndex = 0;
            this.radButtonVerify.Location = new Point(130, 120);
            this.radButtonVerify.Size = new Size(90, 26);
            this.radButtonVerify.TabIndex = 1;
            this.radButtonVerify.Text = "Continue";
            this.radButtonVerify.Click += new EventHandler(this.radButtonVerify_Click);
            this.radButtonLogOut.DialogResult = DialogResult.Cancel;
            this.radButtonLogOut.Location = new Point(230, 120);
            this.radButtonLogOut.Size = new Size(90, 26);
            this.radButtonLogOut.TabIndex = 2;
            this.radButtonLogOut.Text = "Log Out";
            this.AcceptButton = this.radButtonVerify;
            this.BackColor = Color.FromArgb(211, 223, 238);
            this.CancelButton = this.radButtonLogOut;
            this.ClientSize = new Size(360, 175);
            this.ControlBox = false;
            this.Controls.Add(this.labelText);
            this.Controls.Add(this.labelUserName);
            this.Controls.Add(this.labelPassword);
            this.Controls.Add(this.radTextBoxUserName);
            this.Controls.Add(this.radTextBoxPassword);
            this.Controls.Add(this.radButtonVerify);
            this.Controls.Add(this.radButtonLogOut);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.Name = "VerifyLogin";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Verify Login";
            this.TopMost = true;
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
