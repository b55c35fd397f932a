/*
 * Lets a logged-in user change their login name from a small dialog owned by the main ClientForm.
 * The constructor sets the main form's userSettingsFormFlag, and FormClosing clears it, so the
 * flag is set from construction until the dialog closes. Pressing Change first checks the three
 * fields locally. It then builds a header from the shared outgoing sequence number, sends the
 * message on ClientForm.serverSocket and records it in ClientForm.OutGowingMessages. The dialog
 * stays open until the main form passes the server's reply to ConfirmMessage.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Telerik.WinControls.UI;
using windowsGenericDLL;

namespace ClientWindowsApplication
{
    /// <summary>
    /// Changes the user's login name: the current password, the new login and its confirmation
    /// are checked by Client.ValidateLoginChange and sent as a "CL" message built by
    /// Client.ChangeLogin.
    /// The window closes when the server's answer reaches ConfirmMessage.
    /// </summary>
    public class ChangeLoginForm : Form
    {
        /// <summary>
        /// Owner form that supplies the language, theme, logging, the send routine and the idle
        /// counter used below.
        /// </summary>
        private ClientForm clientForm;
        private Client.Client client;
        private WindowsGenericDLL wGeneric;
        private Label labelPassword;
        private Label labelNewLogin;
        private Label labelConfirmLogin;
        private RadTextBox radTextBoxPassword;
        private RadTextBox radTextBoxNewLogin;
        private RadTextBox radTextBoxConfirmLogin;
        private RadButton radButtonSave;
        private RadButton radButtonCancel;
        private IContainer components = null;

        public ChangeLoginForm(ClientForm clientForm)
        {
            // As an owned form, the dialog stays above the main window.
            clientForm.AddOwnedForm(this);
            clientForm.userSettingsFormFlag = true;
            this.clientForm = clientForm;
            client = new Client.Client();
            wGeneric = new WindowsGenericDLL();
            // Controls exist only after InitializeComponent, so SwitchView and the theme must run
            // after it.
            InitializeComponent();
            SwitchView(clientForm.language);
            if (clientForm.ApplyTheme)
                clientForm.SetFormTheme(this);
        }

        private void SwitchView(string language)
        {
            // Any value other than "Arabic" keeps the English texts set in InitializeComponent.
            if (language == "Arabic")
            {
                this.RightToLeft = RightToLeft.Yes;
                this.RightToLeftLayout = true;
                this.Text = "تغيير اسم المستخدم";
                labelPassword.Text = "كلمة المرور";
                labelNewLogin.Text = "اسم المستخدم الجديد";
                labelConfirmLogin.Text = "تأكيد اسم المستخدم";
                radButtonSave.Text = "تغيير";
                radButtonCancel.Text = "خروج";
            }
        }

        private void radButtonSave_Click(object sender, EventArgs e)
        {
            string reason;
            // If validation fails, nothing is sent and the sequence number is left unchanged;
            // reason holds the warning text, shown under the dialog's title.
            if (!client.ValidateLoginChange(radTextBoxPassword.Text, radTextBoxNewLogin.Text, radTextBoxConfirmLogin.Text, out reason))
            {
                Message message = new Message(clientForm, this.Text, reason, false, clientForm.language, MessageTypes.Warning);
                message.ShowDialog();
                return;
            }
            try
            {
                // The header takes the current number, for example 41. The stored item gets "41",
                // and the counter moves to 42 only after the send has returned.
                string header = wGeneric.GenerateStandardHeader((int)ClientForm.OutGowingSequenceNumber, "CL", ClientForm.serverSocket, ClientForm.AccountNumber);
                string changeMessage = client.ChangeLogin(header, radTextBoxPassword.Text, radTextBoxNewLogin.Text, "Customer");
                clientForm.SendToServer(changeMessage, ClientForm.serverSocket);
                messagesStructure item = new messagesStructure();
                item.outcomeSequenceNumber = ClientForm.OutGowingSequenceNumber.ToString();
                item.message = changeMessage;
                // Keeps the sent text beside its sequence number in the list shared by all
                // outgoing messages.
                ClientForm.OutGowingMessages.Add(item);
                ClientForm.OutGowingSequenceNumber += 1;
            }
            catch (Exception ex)
            {
                // If building or sending throws, the counter is not advanced and nothing is
                // recorded; the user only sees a fixed connection error.
                clientForm.WriteToLogFile("ChangeLoginForm:radButtonSave_Click", ex.ToString());
                Message message = new Message(clientForm, "", "Connection with MW Server Fail", false, clientForm.language, MessageTypes.Error);
                message.ShowDialog();
            }
        }

        /// <summary>The value sent, which the next login uses once the server accepts it.</summary>
        public string NewValue { get { return radTextBoxNewLogin.Text; } }

        /// <summary>
        /// Shows the server's answer and closes the window.
        /// </summary>
        public void ConfirmMessage(string message)
        {
            // ShowDialog blocks until the reply is dismissed. Only then does Close run, which
            // fires FormClosing.
            Message messageObj = new Message(clientForm, "", message, false, clientForm.language, MessageTypes.Information);
            messageObj.ShowDialog();
            Close();
        }

        private void radButtonCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void ChangeLoginForm_Load(object sender, EventArgs e)
        {
            // Hands the form to the shared ClientForm.style object; the matching Serialisation
            // call runs on closing.
            ClientForm.style.DeSerialisation(this);
        }

        private void ChangeLoginForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            ClientForm.style.Serialisation(this);
            clientForm.userSettingsFormFlag = false;
        }

        private void ChangeLoginForm_MouseMove(object sender, MouseEventArgs e)
        {
            // Any mouse movement over the dialog resets the main form's idle counter.
            clientForm.SessionExpiredCounter = 0;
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
        /// Only the password box is masked; the two login boxes show plain text. Enter triggers
        /// Change through AcceptButton, and Esc triggers Exit through CancelButton.
        /// </summary>
        private void InitializeComponent()
        {
            this.labelPassword = new Label();
            this.labelNewLogin = new Label();
            this.labelConfirmLogin = new Label();
            this.radTextBoxPassword = new RadTextBox();
            this.radTextBoxNewLogin = new RadTextBox();
            this.radTextBoxConfirmLogin = new RadTextBox();
            this.radButtonSave = new RadButton();
            this.radButtonCancel = new RadButton();
            this.SuspendLayout();
            this.labelPassword.AutoSize = true;
            this.labelPassword.Location = new Point(20, 23);
            this.labelPassword.Text = "Password";
            this.labelNewLogin.AutoSize = true;
            this.labelNewLogin.Location = new Point(20, 58);
            this.labelNewLogin.Text = "New Login";
            this.labelConfirmLogin.AutoSize = true;
            this.labelConfirmLogin.Location = new Point(20, 93);
            this.labelConfirmLogin.Text = "Confirm Login";
            this.radTextBoxPassword.Location = new Point(150, 20);
            this.radTextBoxPassword.PasswordChar = '*';
            this.radTextBoxPassword.Size = new Size(190, 20);
            this.radTextBoxPassword.TabIndex = 0;
            this.radTextBoxNewLogin.Location = new Point(150, 55);
            this.radTextBoxNewLogin.Size = new Size(190, 20);
            this.radTextBoxNewLogin.TabIndex = 1;
            this.radTextBoxConfirmLogin.Location = new Point(150, 90);
            this.radTextBoxConfirmLogin.Size = new Size(190, 20);
            this.radTextBoxConfirmLogin.TabIndex = 2;
            this.radButtonSave.Location = new Point(150, 130);
            this.radButtonSave.Size = new Size(90, 26);
            this.radButtonSave.TabIndex = 3;
            this.radButtonSave.Text = "Change";
            this.radButtonSave.Click += new EventHandler(this.radButtonSave_Click);
            this.radButtonCancel.Location = new Point(250, 130);
            this.radButtonCancel.Size = new Size(90, 26);
            this.radButtonCancel.TabIndex = 4;
            this.radButtonCancel.Text = "Exit";
            this.radButtonCancel.Click += new EventHandler(this.radButtonCancel_Click);
            this.AcceptButton = this.radButtonSave;
            this.BackColor = Color.FromArgb(211, 223, 238);
            this.CancelButton = this.radButtonCancel;
            this.ClientSize = new Size(365, 175);
            this.Controls.Add(this.labelPassword);
            this.Controls.Add(this.labelNewLogin);
            this.Controls.Add(this.labelConfirmLogin);
            this.Controls.Add(this.radTextBoxPassword);
            this.Controls.Add(this.radTextBoxNewLogin);
            this.Controls.Add(this.radTextBoxConfirmLogin);
            this.Controls.Add(this.radButtonSave);
            this.Controls.Add(this.radButtonCancel);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ChangeLoginForm";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Change Login";
            this.FormClosing += new FormClosingEventHandler(this.ChangeLoginForm_FormClosing);
            this.Load += new EventHandler(this.ChangeLoginForm_Load);
            this.MouseMove += new MouseEventHandler(this.ChangeLoginForm_MouseMove);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
