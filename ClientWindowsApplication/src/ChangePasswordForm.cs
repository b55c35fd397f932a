/*
 * Lets a logged-in user change their password from a small dialog owned by the main ClientForm.
 * The constructor sets the main form's changePassFormFlag, and FormClosing clears it, so the flag
 * marks the dialog as open until it closes. Pressing Change checks old, new and confirmation
 * locally. It then stamps a header with the shared outgoing sequence number, sends the message on
 * ClientForm.serverSocket and records it in ClientForm.OutGowingMessages. The main form later
 * hands the server's reply to ConfirmMessage, which closes the dialog.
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
    /// Changes the user's password: old, new and confirmation are checked by
    /// Client.ValidatePasswordChange and sent as a "CP" message built by Client.ChangePassword.
    /// The window closes when the server's answer reaches ConfirmMessage.
    /// </summary>
    public class ChangePasswordForm : Form
    {
        /// <summary>
        /// Owner form that supplies the language, theme, logging, the send routine and the idle
        /// counter.
        /// </summary>
        private ClientForm clientForm;
        private Client.Client client;
        private WindowsGenericDLL wGeneric;
        private Label LabelOld;
        private Label labelNew;
        private Label LabelConfirm;
        private RadTextBox radTextBoxOld;
        private RadTextBox radTextBoxNew;
        private RadTextBox radTextBoxConfirm;
        private RadButton radButtonSave;
        private RadButton radButtonCancel;
        private IContainer components = null;

        public ChangePasswordForm(ClientForm clientForm)
        {
            // Registered as owned so the dialog stays above the main window.
            clientForm.AddOwnedForm(this);
            clientForm.changePassFormFlag = true;
            this.clientForm = clientForm;
            client = new Client.Client();
            wGeneric = new WindowsGenericDLL();
            // SwitchView and the theme touch controls that exist only after this call.
            InitializeComponent();
            SwitchView(clientForm.language);
            if (clientForm.ApplyTheme)
                clientForm.SetFormTheme(this);
        }

        private void SwitchView(string language)
        {
            // Other languages leave the English texts from InitializeComponent in place.
            if (language == "Arabic")
            {
                this.RightToLeft = RightToLeft.Yes;
                this.RightToLeftLayout = true;
                this.Text = "تغيير كلمة المرور";
                LabelOld.Text = "كلمة المرور القديمة";
                labelNew.Text = "كلمة المرور الجديدة";
                LabelConfirm.Text = "تأكيد كلمة المرور";
                radButtonSave.Text = "تغيير";
                radButtonCancel.Text = "خروج";
            }
        }

        private void radButtonSave_Click(object sender, EventArgs e)
        {
            string reason;
            // If validation fails, the handler returns before any header is built, so the shared
            // sequence number is not consumed.
            if (!client.ValidatePasswordChange(radTextBoxOld.Text, radTextBoxNew.Text, radTextBoxConfirm.Text, out reason))
            {
                Message message = new Message(clientForm, this.Text, reason, false, clientForm.language, MessageTypes.Warning);
                message.ShowDialog();
                return;
            }
            try
            {
                // With the counter at 7, the header carries 7, the stored item gets "7", and the
                // counter becomes 8 only once the send has returned.
                string header = wGeneric.GenerateStandardHeader((int)ClientForm.OutGowingSequenceNumber, "CP", ClientForm.serverSocket, ClientForm.AccountNumber);
                string changeMessage = client.ChangePassword(header, radTextBoxOld.Text, radTextBoxNew.Text, "Customer");
                clientForm.SendToServer(changeMessage, ClientForm.serverSocket);
                messagesStructure item = new messagesStructure();
                item.outcomeSequenceNumber = ClientForm.OutGowingSequenceNumber.ToString();
                item.message = changeMessage;
                // Records the sent text together with its sequence number in the list shared with
                // other outgoing messages.
                ClientForm.OutGowingMessages.Add(item);
                ClientForm.OutGowingSequenceNumber += 1;
            }
            catch (Exception ex)
            {
                // Any exception while building or sending leaves the counter and the list
                // untouched, logs the details and shows a fixed connection error.
                clientForm.WriteToLogFile("ChangePasswordForm:radButtonSave_Click", ex.ToString());
                Message message = new Message(clientForm, "", "Connection with MW Server Fail", false, clientForm.language, MessageTypes.Error);
                message.ShowDialog();
            }
        }

        /// <summary>The value sent, which the next login uses once the server accepts it.</summary>
        public string NewValue { get { return radTextBoxNew.Text; } }

        /// <summary>
        /// Shows the server's answer and closes the window.
        /// </summary>
        public void ConfirmMessage(string message)
        {
            Message messageObj = new Message(clientForm, "", message, false, clientForm.language, MessageTypes.Information);
            // The modal reply must be dismissed before Close runs and FormClosing clears the flag.
            messageObj.ShowDialog();
            Close();
        }

        private void radButtonCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void ChangePasswordForm_Load(object sender, EventArgs e)
        {
            // Pairs with the Serialisation call made in FormClosing.
            ClientForm.style.DeSerialisation(this);
        }

        private void ChangePasswordForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            ClientForm.style.Serialisation(this);
            clientForm.changePassFormFlag = false;
        }

        private void ChangePasswordForm_MouseMove(object sender, MouseEventArgs e)
        {
            // Mouse activity in this dialog counts as activity for the main form's idle counter.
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
        /// All three boxes are masked. Enter presses Change through AcceptButton, and Esc presses
        /// Exit through CancelButton.
        /// </summary>
        private void InitializeComponent()
        {
            this.LabelOld = new Label();
            this.labelNew = new Label();
            this.LabelConfirm = new Label();
            this.radTextBoxOld = new RadTextBox();
            this.radTextBoxNew = new RadTextBox();
            this.radTextBoxConfirm = new RadTextBox();
            this.radButtonSave = new RadButton();
            this.radButtonCancel = new RadButton();
            this.SuspendLayout();
            this.LabelOld.AutoSize = true;
            this.LabelOld.Location = new Point(20, 23);
            this.LabelOld.Text = "Old Password";
            this.labelNew.AutoSize = true;
            this.labelNew.Location = new Point(20, 58);
            this.labelNew.Text = "New Password";
            this.LabelConfirm.AutoSize = true;
            this.LabelConfirm.Location = new Point(20, 93);
            this.LabelConfirm.Text = "Confirm Password";
            this.radTextBoxOld.Location = new Point(150, 20);
            this.radTextBoxOld.PasswordChar = '*';
            this.radTextBoxOld.Size = new Size(190, 20);
            this.radTextBoxOld.TabIndex = 0;
            this.radTextBoxNew.Location = new Point(150, 55);
            this.radTextBoxNew.PasswordChar = '*';
            this.radTextBoxNew.Size = new Size(190, 20);
            this.radTextBoxNew.TabIndex = 1;
            this.radTextBoxConfirm.Location = new Point(150, 90);
            this.radTextBoxConfirm.PasswordChar = '*';
            this.radTextBoxConfirm.Size = new Size(190, 20);
            this.radTextBoxConfirm.TabIndex = 2;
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
            this.Controls.Add(this.LabelOld);
            this.Controls.Add(this.labelNew);
            this.Controls.Add(this.LabelConfirm);
            this.Controls.Add(this.radTextBoxOld);
            this.Controls.Add(this.radTextBoxNew);
            this.Controls.Add(this.radTextBoxConfirm);
            this.Controls.Add(this.radButtonSave);
            this.Controls.Add(this.radButtonCancel);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ChangePasswordForm";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Change Password";
            this.FormClosing += new FormClosingEventHandler(this.ChangePasswordForm_FormClosing);
            this.Load += new EventHandler(this.ChangePasswordForm_Load);
            this.MouseMove += new MouseEventHandler(this.ChangePasswordForm_MouseMove);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
