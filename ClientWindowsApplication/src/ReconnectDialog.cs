/*
 * Shows a borderless, rounded dialog that keeps retrying a server connection while showing
 * progress. On load it starts a waiting bar and two timers. One timer toggles a status icon every
 * 700 ms. The other calls the owning ClientForm's ConnectToServer every 10 seconds with that
 * form's stored credentials. A successful attempt closes the dialog; after the fifth failure, or
 * when Cancel is clicked, it tells ClientForm to disconnect and closes. Window style is read from
 * ClientForm.style on load and written back on closing.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using Telerik.WinControls.UI;

namespace ClientWindowsApplication
{
    public class ReconnectDialog : Form
    {
        /// <summary>
        /// Refrence to the ClientForm.
        /// </summary>
        private ClientForm clientForm;

        private RadWaitingBar radWaitingBar1;
        private Panel panel1;
        public Label labelCancel;
        private PictureBox picBoxConnectionStatus;
        private PictureBox pictureBox2;
        private PictureBox pictureBox1;
        private Label label1;
        public Label labelStatus;
        private Timer timerBlinking;
        private Timer timerReconnect;

        /// <summary>
        /// Method which is used to create round rectangle region.
        /// </summary>
        [DllImport("Gdi32.dll", EntryPoint = "CreateRoundRectRgn")]
        private static extern IntPtr CreateRoundRectRgn
        (
            int nLeftRect, // x-coordinate of upper-left corner
            int nTopRect, // y-coordinate of upper-left corner
            int nRightRect, // x-coordinate of lower-right corner
            int nBottomRect, // y-coordinate of lower-right corner
            int nWidthEllipse, // width of ellipse
            int nHeightEllipse // height of ellipse
         );

        /// <summary>
        /// Counter for how many times the reconnect is tried before giving up.
        /// </summary>
        private int counter = 0;

        private IContainer components = null;

        /// <summary>
        /// Keeps the owning form so the reconnect timer can read its credentials and call its
        /// connect and disconnect methods.
        /// </summary>
        public ReconnectDialog(ClientForm clientForm,string State)
        {
            InitializeComponent();

            this.clientForm = clientForm;
        }

        private void LoadingDialog_Load(object sender, EventArgs e)
        {
            this.TopMost = false;
            
            ClientForm.style.DeSerialisation(this);
            // Built after DeSerialisation so the clip uses the size in effect at that point;
            // corners are rounded by a 20 by 20 ellipse.
            this.Region = System.Drawing.Region.FromHrgn(CreateRoundRectRgn(0, 0, this.Width, this.Height, 20, 20));
            radWaitingBar1.StartWaiting();
            timerBlinking.Enabled = true;
            timerBlinking.Start();
            timerReconnect.Enabled = true;
            timerReconnect.Start();
        }
        private void LoadingDialog_FormClosing(object sender, FormClosingEventArgs e)
        {
            ClientForm.style.Serialisation(this);
        }
        /// <summary>
        /// Flips visibility on every 700 ms tick, so the icon blinks while retries run.
        /// </summary>
        private void timerBlinking_Tick(object sender, EventArgs e)
        {
            if (picBoxConnectionStatus.Visible == true)
            {
                picBoxConnectionStatus.Visible = false;
            }
            else
            {
                picBoxConnectionStatus.Visible = true;
            }

        }
        /// <summary>
        /// The first attempt runs 10 s after load; the label shows "(1)", then "(2)" and so on. A
        /// fifth failure ends retries at about 50 s.
        /// </summary>
        private void timerReconnect_Tick(object sender, EventArgs e)
        {
            counter++;
            labelStatus.Text = "Reconnecting To Server" + " (" + counter.ToString() + ")";
            if (clientForm.ConnectToServer(clientForm.userName, clientForm.Password, clientForm.language, false))
            {
                timerReconnect.Stop();
               this.Close();
            }
            else
            {
                // Checked with equality because the timer stops here, so the count never passes 5.
                if (counter == 5)
                {
                    timerReconnect.Stop();
                    Message msg;
                    // Any language value other than "Arabic" gets the English message.
                    if (clientForm.language == "Arabic")
                    {
                        msg = new Message(clientForm, "خطأ في الإتصال", "تعذر معاودة الإتصال ، يرجى  المحاولة لاحقا ", false, clientForm.language, MessageTypes.Error);

                    }
                    else
                    {
                        msg = new Message(clientForm, "Connection Error", "Connection Fail,Service not Available try to log in again later!!", false, clientForm.language, MessageTypes.Error);


                    }
                    // ShowDialog blocks until the user dismisses the message, so disconnect and
                    // close follow it.
                    msg.ShowDialog();
                    clientForm.DoOnDisconnect();
                    this.Close();
                }

            }
        }

        private void labelCancel_Click(object sender, EventArgs e)
        {
            // Stops retries first so no later tick starts another attempt after the disconnect.
            timerReconnect.Stop();
            clientForm.DoOnDisconnect();
         
            this.Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                // Both timers were created with this container, so disposing it also disposes
                // them.
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(ReconnectDialog));
            this.radWaitingBar1 = new RadWaitingBar();
            this.labelCancel = new Label();
            this.label1 = new Label();
            this.labelStatus = new Label();
            this.picBoxConnectionStatus = new PictureBox();
            this.pictureBox2 = new PictureBox();
            this.pictureBox1 = new PictureBox();
            this.panel1 = new Panel();
            this.timerBlinking = new Timer(this.components);
            this.timerReconnect = new Timer(this.components);
            ((ISupportInitialize)(this.radWaitingBar1)).BeginInit();
            ((ISupportInitialize)(this.picBoxConnectionStatus)).BeginInit();
            ((ISupportInitialize)(this.pictureBox2)).BeginInit();
            ((ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // radWaitingBar1
            // 
            this.radWaitingBar1.Location = new Point(86, 110);
            this.radWaitingBar1.Name = "radWaitingBar1";
            this.radWaitingBar1.Size = new Size(207, 20);
            this.radWaitingBar1.TabIndex = 2;
            this.radWaitingBar1.Text = "radWaitingBar1";
            this.radWaitingBar1.ThemeName = "OliveXp";
            this.radWaitingBar1.WaitingSpeed = 10;
            // 
            // labelCancel
            // 
            this.labelCancel.AutoSize = true;
            this.labelCancel.Cursor = Cursors.Hand;
            this.labelCancel.Font = new Font("Tahoma", 10F);
            this.labelCancel.Location = new Point(318, 201);
            this.labelCancel.Name = "labelCancel";
            this.labelCancel.Size = new Size(48, 17);
            this.labelCancel.TabIndex = 87;
            this.labelCancel.Text = "Cancel";
            this.labelCancel.Click += new EventHandler(this.labelCancel_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new Font("Tahoma", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new Point(131, 181);
            this.label1.Name = "label1";
            this.label1.Size = new Size(118, 16);
            this.label1.TabIndex = 86;
            this.label1.Text = "----------------------";
            // 
            // labelStatus
            // 
            this.labelStatus.AutoSize = true;
            this.labelStatus.Font = new Font("Tahoma", 10F);
            this.labelStatus.Location = new Point(112, 137);
            this.labelStatus.Name = "labelStatus";
            this.labelStatus.Size = new Size(156, 17);
            this.labelStatus.TabIndex = 88;
            this.labelStatus.Text = "Reconnecting To Server";
            // 
            // picBoxConnectionStatus
            // 
            this.picBoxConnectionStatus.Image = global::ClientWindowsApplication.Properties.Resources.ConnectionOff2;
            this.picBoxConnectionStatus.Location = new Point(176, 177);
            this.picBoxConnectionStatus.Name = "picBoxConnectionStatus";
            this.picBoxConnectionStatus.Size = new Size(20, 20);
            this.picBoxConnectionStatus.SizeMode = PictureBoxSizeMode.AutoSize;
            this.picBoxConnectionStatus.TabIndex = 85;
            this.picBoxConnectionStatus.TabStop = false;
            // 
            // pictureBox2
            // 
            this.pictureBox2.Image = global::ClientWindowsApplication.Properties.Resources.Logo;
            this.pictureBox2.Location = new Point(92, 165);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new Size(46, 42);
            this.pictureBox2.SizeMode = PictureBoxSizeMode.StretchImage;
            this.pictureBox2.TabIndex = 84;
            this.pictureBox2.TabStop = false;
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = global::ClientWindowsApplication.Properties.Resources.connection_settings0021;
            this.pictureBox1.Location = new Point(246, 165);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new Size(46, 42);
            this.pictureBox1.SizeMode = PictureBoxSizeMode.StretchImage;
            this.pictureBox1.TabIndex = 83;
            this.pictureBox1.TabStop = false;
            // 
            // panel1
            // 
            this.panel1.BackgroundImage = global::ClientWindowsApplication.Properties.Resources.alvaroLogoOld;
            this.panel1.Location = new Point(92, 3);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(200, 100);
            this.panel1.TabIndex = 3;
            // 
            // timerBlinking
            // 
            this.timerBlinking.Interval = 700;
            this.timerBlinking.Tick += new EventHandler(this.timerBlinking_Tick);
            // 
            // timerReconnect
            // 
            this.timerReconnect.Interval = 10000;
            this.timerReconnect.Tick += new EventHandler(this.timerReconnect_Tick);
            // 
            // ReconnectDialog
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.WhiteSmoke;
            this.ClientSize = new Size(379, 220);
            this.Controls.Add(this.labelStatus);
            this.Controls.Add(this.labelCancel);
            this.Controls.Add(this.picBoxConnectionStatus);
            this.Controls.Add(this.pictureBox2);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.radWaitingBar1);
            this.FormBorderStyle = FormBorderStyle.None;
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.Name = "ReconnectDialog";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Loading Dialog";
            this.FormClosing += new FormClosingEventHandler(this.LoadingDialog_FormClosing);
            this.Load += new EventHandler(this.LoadingDialog_Load);
            ((ISupportInitialize)(this.radWaitingBar1)).EndInit();
            ((ISupportInitialize)(this.picBoxConnectionStatus)).EndInit();
            ((ISupportInitialize)(this.pictureBox2)).EndInit();
            ((ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
