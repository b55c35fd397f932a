using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Telerik.WinControls.UI;

namespace ClientWindowsApplication
{
    /// <summary>
    /// The project's message box. It shows a caption, a text and the icon of its MessageTypes,
    /// with an OK button, or Yes and No buttons when yesNo is set. ShowDialog returns
    /// DialogResult.OK, Yes or No. In Arabic the layout runs right to left.
    /// </summary>
    public class Message : Form
    {
        private PictureBox pictureBoxIcon;
        private Label labelText;
        private RadButton buttonOK;
        private RadButton buttonYes;
        private RadButton buttonNo;
        private IContainer components = null;

        /// <summary>
        /// Without a type the box shows the warning icon, the default MessageTypes value.
        /// </summary>
        public Message(Form owner, string caption, string text, bool yesNo, string language)
            : this(owner, caption, text, yesNo, language, MessageTypes.Warning)
        {
        }

        public Message(Form owner, string caption, string text, bool yesNo, string language, MessageTypes type)
        {
            InitializeComponent();
            this.Text = caption;
            labelText.Text = text;
            // Only Error and Information pick their own icons; every other type shows the warning
            // icon.
            if (type == MessageTypes.Error)
                pictureBoxIcon.Image = SystemIcons.Error.ToBitmap();
            else if (type == MessageTypes.Information)
                pictureBoxIcon.Image = SystemIcons.Information.ToBitmap();
            else
                pictureBoxIcon.Image = SystemIcons.Warning.ToBitmap();
            // Exactly one button set is visible: Yes and No, or OK alone.
            buttonYes.Visible = yesNo;
            buttonNo.Visible = yesNo;
            buttonOK.Visible = !yesNo;
            // Enter accepts and Escape cancels: in a yes/no box Escape returns No, and in an OK
            // box both keys return OK.
            this.AcceptButton = yesNo ? buttonYes : buttonOK;
            this.CancelButton = yesNo ? buttonNo : buttonOK;
            // The text wraps at the label's maximum width, the label takes the height of its lines
            // and the buttons go below them.
            labelText.AutoSize = false;
            // A proposed height of 0 leaves the height unconstrained, so the label gets the full
            // 320-pixel width and as many lines as the text needs.
            labelText.Size = new Size(labelText.MaximumSize.Width, labelText.GetPreferredSize(new Size(labelText.MaximumSize.Width, 0)).Height);
            // Buttons sit 15 pixels below whichever is lower, text or icon; for example, text 51
            // pixels high starting at y 20 ends at 71, which is below the icon's 47, giving a top
            // of 86.
            int top = Math.Max(labelText.Bottom, pictureBoxIcon.Bottom) + 15;
            buttonOK.Top = buttonYes.Top = buttonNo.Top = top;
            // The 40 extra pixels hold the 26-pixel buttons plus a margin; in the example above
            // the client height becomes 126.
            this.ClientSize = new Size(this.ClientSize.Width, top + 40);
            // Any language other than Arabic keeps the English button texts set in
            // InitializeComponent.
            if (language == "Arabic")
            {
                this.RightToLeft = RightToLeft.Yes;
                this.RightToLeftLayout = true;
                buttonOK.Text = "موافق";
                buttonYes.Text = "نعم";
                buttonNo.Text = "لا";
            }
            // The owner is used only here, for theming; a null owner or one that is not a
            // ClientForm leaves the default colours.
            ClientForm clientForm = owner as ClientForm;
            if (clientForm != null && clientForm.ApplyTheme)
                clientForm.SetFormTheme(this);
        }

        /// <summary>OK closes a box opened with Show too; a dialog closes through DialogResult.</summary>
        private void buttonOK_Click(object sender, EventArgs e)
        {
            if (!Modal)
                Close();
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
            this.pictureBoxIcon = new PictureBox();
            this.labelText = new Label();
            this.buttonOK = new RadButton();
            this.buttonYes = new RadButton();
            this.buttonNo = new RadButton();
            this.SuspendLayout();
            this.pictureBoxIcon.Location = new Point(15, 15);
            this.pictureBoxIcon.Size = new Size(32, 32);
            this.pictureBoxIcon.TabStop = false;
            this.labelText.AutoSize = true;
            this.labelText.Font = new Font("Tahoma", 10F);
            this.labelText.Location = new Point(60, 20);
            this.labelText.MaximumSize = new Size(320, 0);
            this.buttonOK.DialogResult = DialogResult.OK;
            this.buttonOK.Location = new Point(160, 60);
            this.buttonOK.Size = new Size(80, 26);
            this.buttonOK.TabIndex = 0;
            this.buttonOK.Text = "OK";
            this.buttonOK.Click += new EventHandler(this.buttonOK_Click);
            this.buttonYes.DialogResult = DialogResult.Yes;
            this.buttonYes.Location = new Point(110, 60);
            this.buttonYes.Size = new Size(80, 26);
            this.buttonYes.TabIndex = 1;
            this.buttonYes.Text = "Yes";
            this.buttonNo.DialogResult = DialogResult.No;
            this.buttonNo.Location = new Point(210, 60);
            this.buttonNo.Size = new Size(80, 26);
            this.buttonNo.TabIndex = 2;
            this.buttonNo.Text = "No";
            this.BackColor = Color.FromArgb(211, 223, 238);
            this.ClientSize = new Size(400, 100);
            this.Controls.Add(this.pictureBoxIcon);
            this.Controls.Add(this.labelText);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.buttonYes);
            this.Controls.Add(this.buttonNo);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Message";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.TopMost = true;
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
