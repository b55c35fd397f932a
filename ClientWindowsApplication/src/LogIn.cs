/*
 * The login window keeps its state on the shared ClientForm: the constructor seeds the user name
 * and language from it, and Login writes the chosen language and cancelLogin back before handing
 * the credentials to ClientForm.ConnectToServer. Changing the language combo relabels and mirrors
 * the window through SwitchView. Each time the window becomes visible it resets the password and
 * the Login button. Exit marks the login as cancelled and ends the process.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Telerik.WinControls.UI;

namespace ClientWindowsApplication
{
    /// <summary>
    /// The login window: user name, password and interface language. Login checks the input with
    /// Client.ValidateLogin and connects through ClientForm.ConnectToServer, which sends the logon
    /// message. The window stays open until the server's reply closes it; on a failed connection
    /// ClientForm clears the password and enables the Login button again. Exit ends the program.
    /// </summary>
    public class LogIn : Form
    {
        /// <summary>
        /// Owner whose userName, language and cancelLogin fields this window reads and writes.
        /// </summary>
        private ClientForm clientForm;
        private Client.Client client;
        private Label labelTitle;
        private Label labelUserName;
        private Label labelPassword;
        private Label labelLanguage;
        private RadTextBox radTextBoxUserName;
        public RadTextBox radTextBoxPassword;
        private RadComboBox radComboBoxLanguage;
        public RadButton radButtonLogin;
        private RadButton radButtonExit;
        private IContainer components = null;

        public LogIn(ClientForm clientForm)
        {
            this.clientForm = clientForm;
            client = new Client.Client();
            InitializeComponent();
            radTextBoxUserName.Text = clientForm.userName;
            // Index 1 is the second combo item, the Arabic entry; any other stored language
            // selects English.
            radComboBoxLanguage.SelectedIndex = clientForm.language == "Arabic" ? 1 : 0;
        }

        private string SelectedLanguage
        {
            // Reverses the constructor's mapping, so no selection (-1) counts as English.
            get { return radComboBoxLanguage.SelectedIndex == 1 ? "Arabic" : "English"; }
        }

        private void SwitchView(string language)
        {
            bool arabic = language == "Arabic";
            // For Arabic the whole form is mirrored, not only its text direction.
            this.RightToLeft = arabic ? RightToLeft.Yes : RightToLeft.No;
            this.RightToLeftLayout = arabic;
            labelTitle.Text = arabic ? "تسجيل الدخول" : "Log In";
            labelUserName.Text = arabic ? "اسم المستخدم" : "User Name";
            labelPassword.Text = arabic ? "كلمة المرور" : "Password";
            labelLanguage.Text = arabic ? "اللغة" : "Language";
            radButtonLogin.Text = arabic ? "دخول" : "Login";
            radButtonExit.Text = arabic ? "خروج" : "Exit";
        }

        private void radComboBoxLanguage_SelectedIndexChanged(object sender, EventArgs e)
        {
            SwitchView(SelectedLanguage);
        }

        /// <summary>
        /// The same window is shown again after a log out or a lost connection, so each showing
        /// starts with an empty password and an enabled Login button.
        /// </summary>
        private void LogIn_VisibleChanged(object sender, EventArgs e)
        {
            if (Visible)
            {
                radTextBoxPassword.Text = "";
                radButtonLogin.Enabled = true;
                if (radTextBoxUserName.Text == "")
                    radTextBoxUserName.Focus();
                else
                    radTextBoxPassword.Focus();
            }
        }

        private void radButtonLogin_Click(object sender, EventArgs e)
        {
            // Only the user name is trimmed; the password is validated and sent exactly as typed,
            // spaces included.
            string userName = radTextBoxUserName.Text.Trim();
            string rejectReason;
            // When validation fails, rejectReason holds the text shown in the error box, in the
            // language picked on this window.
            if (!client.ValidateLogin(userName, radTextBoxPassword.Text, out rejectReason))
            {
                Message message = new Message(clientForm, "", rejectReason, false, SelectedLanguage, MessageTypes.Error);
                message.ShowDialog();
                radTextBoxPassword.Focus();
                return;
            }
            // The language is stored on ClientForm before connecting, and cancelLogin is reset
            // because Exit sets it to true.
            clientForm.language = SelectedLanguage;
            clientForm.cancelLogin = false;
            // Disabled until ConnectToServer fails or the server answers the logon.
            radButtonLogin.Enabled = false;
            clientForm.ConnectToServer(userName, radTextBoxPassword.Text, SelectedLanguage, true);
        }

        private void radButtonExit_Click(object sender, EventArgs e)
        {
            // The login runs inside ClientForm's Load or a nested modal loop, where closing the
            // forms does not end the program under Mono, so the process exits directly.
            clientForm.cancelLogin = true;
            Environment.Exit(0);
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
            this.labelTitle = new Label();
            this.labelUserName = new Label();
            this.labelPassword = new Label();
            this.labelLanguage = new Label();
            this.radTextBoxUserName = new RadTextBox();
            this.radTextBoxPassword = new RadTextBox();
            this.radComboBoxLanguage = new RadComboBox();
            this.radButtonLogin = new RadButton();
            this.radButtonExit = new RadButton();
            this.SuspendLayout();
            this.labelTitle.AutoSize = true;
            this.labelTitle.Font = new Font("Tahoma", 14F, FontStyle.Bold);
            this.labelTitle.ForeColor = Color.FromArgb(58, 87, 127);
            this.labelTitle.Location = new Point(20, 15);
            this.labelUserName.AutoSize = true;
            this.labelUserName.Location = new Point(20, 63);
            this.labelPassword.AutoSize = true;
            this.labelPassword.Location = new Point(20, 98);
            this.labelLanguage.AutoSize = true;
            this.labelLanguage.Location = new Point(20, 133);
            this.radTextBoxUserName.Location = new Point(130, 60);
            this.radTextBoxUserName.Size = new Size(190, 20);
            this.radTextBoxUserName.TabIndex = 0;
            this.radTextBoxPassword.Location = new Point(130, 95);
            this.radTextBoxPassword.PasswordChar = '*';
            this.radTextBoxPassword.Size = new Size(190, 20);
            this.radTextBoxPassword.TabIndex = 1;
            this.radComboBoxLanguage.DropDownStyle = RadDropDownStyle.DropDownList;
            this.radComboBoxLanguage.Items.AddRange(new Telerik.WinControls.RadItem[] { new RadComboBoxItem("English"), new RadComboBoxItem("العربية") });
            this.radComboBoxLanguage.Location = new Point(130, 130);
            this.radComboBoxLanguage.Size = new Size(190, 21);
            this.radComboBoxLanguage.TabIndex = 2;
            this.radComboBoxLanguage.SelectedIndexChanged += new EventHandler(this.radComboBoxLanguage_SelectedIndexChanged);
            this.radButtonLogin.Location = new Point(130, 175);
            this.radButtonLogin.Size = new Size(90, 26);
            this.radButtonLogin.TabIndex = 3;
            this.radButtonLogin.Click += new EventHandler(this.radButtonLogin_Click);
            this.radButtonExit.Location = new Point(230, 175);
            this.radButtonExit.Size = new Size(90, 26);
            this.radButtonExit.TabIndex = 4;
            this.radButtonExit.Click += new EventHandler(this.radButtonExit_Click);
            this.AcceptButton = this.radButtonLogin;
            this.BackColor = Color.FromArgb(211, 223, 238);
            this.ClientSize = new Size(345, 230);
            this.ControlBox = false;
            this.Controls.Add(this.labelTitle);
            this.Controls.Add(this.labelUserName);
            this.Controls.Add(this.labelPassword);
            this.Controls.Add(this.labelLanguage);
            this.Controls.Add(this.radTextBoxUserName);
            this.Controls.Add(this.radTextBoxPassword);
            this.Controls.Add(this.radComboBoxLanguage);
            this.Controls.Add(this.radButtonLogin);
            this.Controls.Add(this.radButtonExit);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.Name = "LogIn";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Log In";
            this.VisibleChanged += new EventHandler(this.LogIn_VisibleChanged);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
