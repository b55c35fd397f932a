/*
 * The view window works on ClientForm's shared state. The constructor registers it as an owned
 * form, raises myViewFormFlag and fills two lists: every symbol sorted by name, and every
 * market-watch column, all checked. Save validates the input, sends the NCUST message, and records
 * the message under the current outgoing sequence number before advancing that number. Only after
 * a successful send does Save update ClientForm's created-customization fields, its customization
 * table and its tabs. Load and FormClosing restore and save the window layout through
 * ClientForm.style, closing clears the flag, and mouse movement resets the session idle counter.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Telerik.WinControls.UI;
using windowsGenericDLL;

namespace ClientWindowsApplication
{
    /// <summary>
    /// Creates a market-watch view: a name, the symbols it shows and the market-watch columns it
    /// shows (kept as their indexes joined by ',', the form SetCustomization reads). The view is
    /// sent as a "NCUST" message built by WindowsGenericDLL.Customization_Message, added to
    /// customerCustomizationTable and shown as a new market-watch tab.
    /// </summary>
    public class MwView : Form
    {
        private ClientForm clientForm;
        /// <summary>
        /// Builds the message header and the customization message body sent on Save.
        /// </summary>
        private WindowsGenericDLL wGeneric;
        private Label labelName;
        private Label labelSymbols;
        private Label labelColumns;
        private RadTextBox radTextBoxName;
        private CheckedListBox checkedListBoxSymbols;
        private CheckedListBox checkedListBoxColumns;
        private CheckBox checkBoxDefault;
        private RadButton radButtonSave;
        private RadButton radButtonCancel;
        private IContainer components = null;

        public MwView(ClientForm clientForm)
        {
            clientForm.AddOwnedForm(this);
            clientForm.myViewFormFlag = true;
            this.clientForm = clientForm;
            wGeneric = new WindowsGenericDLL();
            InitializeComponent();
            // An empty filter selects every row, and the second argument sorts the rows by Symbol
            // ascending.
            foreach (DataRow row in clientForm.SymbolInfoTable.Select("", "Symbol"))
                checkedListBoxSymbols.Items.Add(row["Symbol"].ToString());
            foreach (DataColumn column in clientForm.MarketWatchGridTable.Columns)
                checkedListBoxColumns.Items.Add(column.ColumnName, true);
            SwitchView(clientForm.language);
            if (clientForm.ApplyTheme)
                clientForm.SetFormTheme(this);
        }

        private void SwitchView(string language)
        {
            // The English texts come from InitializeComponent; only Arabic replaces them.
            if (language == "Arabic")
            {
                this.RightToLeft = RightToLeft.Yes;
                this.RightToLeftLayout = true;
                this.Text = "إنشاء عرض";
                labelName.Text = "الاسم";
                labelSymbols.Text = "الأسهم";
                labelColumns.Text = "الأعمدة";
                checkBoxDefault.Text = "العرض الافتراضي";
                radButtonSave.Text = "حفظ";
                radButtonCancel.Text = "خروج";
            }
        }

        private void radButtonSave_Click(object sender, EventArgs e)
        {
            bool arabic = clientForm.language == "Arabic";
            string name = radTextBoxName.Text.Trim();
            string reason = "";
            // Names equal to "all" in any letter case, or to the Arabic word beside it, are
            // rejected just like an empty name.
            if (name == "" || name.ToLower() == "all" || name == "الكل")
                reason = arabic ? "الرجاء إدخال اسم العرض" : "Please Enter The View Name";
            else if (clientForm.customerCustomizationTable.Rows.Find(name) != null)
                reason = arabic ? "هذا الاسم موجود" : "This View Name Already Exists";
            else if (checkedListBoxSymbols.CheckedItems.Count == 0 || checkedListBoxColumns.CheckedItems.Count == 0)
                reason = arabic ? "الرجاء إختيار الأسهم والأعمدة" : "Please Choose Symbols And Columns";
            // The checks run in order, and only the first failure is reported.
            if (reason != "")
            {
                Message message = new Message(clientForm, this.Text, reason, false, clientForm.language, MessageTypes.Warning);
                message.ShowDialog();
                return;
            }
            string[] symbols = new string[checkedListBoxSymbols.CheckedItems.Count];
            checkedListBoxSymbols.CheckedItems.CopyTo(symbols, 0);
            ArrayList columns = new ArrayList();
            // CheckedIndices come in ascending order, so checking columns 5, 0 and 2 gives the
            // string "0,2,5".
            foreach (int index in checkedListBoxColumns.CheckedIndices)
                columns.Add(index.ToString());
            string customizationString = string.Join(",", (string[])columns.ToArray(typeof(string)));
            // Sent and stored as "True" or "False".
            string isDefault = checkBoxDefault.Checked.ToString();
            try
            {
                // The header carries the current sequence number, and the same number is stored
                // with the message before the counter advances. If building or sending throws,
                // nothing is recorded and the number is not used up.
                string header = wGeneric.GenerateStandardHeader((int)ClientForm.OutGowingSequenceNumber, "NCUST", ClientForm.serverSocket, ClientForm.AccountNumber);
                string customizationMessage = wGeneric.Customization_Message(header, name, customizationString, symbols, isDefault);
                clientForm.SendToServer(customizationMessage, ClientForm.serverSocket);
                messagesStructure item = new messagesStructure();
                item.outcomeSequenceNumber = ClientForm.OutGowingSequenceNumber.ToString();
                item.message = customizationMessage;
                ClientForm.OutGowingMessages.Add(item);
                ClientForm.OutGowingSequenceNumber += 1;
            }
            catch (Exception ex)
            {
                // The window stays open with its entries, so the user can try again.
                clientForm.WriteToLogFile("MwView:radButtonSave_Click", ex.ToString());
                Message message = new Message(clientForm, "", "Connection with MW Server Fail", false, clientForm.language, MessageTypes.Error);
                message.ShowDialog();
                return;
            }
            clientForm.createdCustomizationName = name;
            clientForm.createdCustomizationString = customizationString;
            // Symbols are joined with '|' (for example "AAA|BBB"), while column indexes use ','.
            clientForm.createdCustomizationSymbols = string.Join("|", symbols);
            // OverwriteChanges updates the row with the same key or adds a new one; the values
            // follow the table's column order of name, columns, symbols and default flag.
            clientForm.customerCustomizationTable.LoadDataRow(new object[] { name, customizationString, clientForm.createdCustomizationSymbols, isDefault }, LoadOption.OverwriteChanges);
            clientForm.FillCustomizationTabs();
            Close();
        }

        private void radButtonCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void MwView_Load(object sender, EventArgs e)
        {
            ClientForm.style.DeSerialisation(this);
        }

        private void MwView_FormClosing(object sender, FormClosingEventArgs e)
        {
            ClientForm.style.Serialisation(this);
            clientForm.myViewFormFlag = false;
        }

        private void MwView_MouseMove(object sender, MouseEventArgs e)
        {
            // Any mouse movement over the window counts as activity for the session timeout.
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

        private void InitializeComponent()
        {
            this.labelName = new Label();
            this.labelSymbols = new Label();
            this.labelColumns = new Label();
            this.radTextBoxName = new RadTextBox();
            this.checkedListBoxSymbols = new CheckedListBox();
            this.checkedListBoxColumns = new CheckedListBox();
            this.checkBoxDefault = new CheckBox();
            this.radButtonSave = new RadButton();
            this.radButtonCancel = new RadButton();
            this.SuspendLayout();
            this.labelName.AutoSize = true;
            this.labelName.Location = new Point(15, 18);
            this.labelName.Text = "Name";
            this.labelSymbols.AutoSize = true;
            this.labelSymbols.Location = new Point(15, 50);
            this.labelSymbols.Text = "Symbols";
            this.labelColumns.AutoSize = true;
            this.labelColumns.Location = new Point(230, 50);
            this.labelColumns.Text = "Columns";
            this.radTextBoxName.Location = new Point(80, 15);
            this.radTextBoxName.Size = new Size(200, 20);
            this.radTextBoxName.TabIndex = 0;
            this.checkedListBoxSymbols.CheckOnClick = true;
            this.checkedListBoxSymbols.Location = new Point(15, 70);
            this.checkedListBoxSymbols.Size = new Size(200, 244);
            this.checkedListBoxSymbols.TabIndex = 1;
            this.checkedListBoxColumns.CheckOnClick = true;
            this.checkedListBoxColumns.Location = new Point(230, 70);
            this.checkedListBoxColumns.Size = new Size(200, 244);
            this.checkedListBoxColumns.TabIndex = 2;
            this.checkBoxDefault.AutoSize = true;
            this.checkBoxDefault.Location = new Point(300, 17);
            this.checkBoxDefault.TabIndex = 3;
            this.checkBoxDefault.Text = "Default View";
            this.radButtonSave.Location = new Point(240, 325);
            this.radButtonSave.Size = new Size(90, 26);
            this.radButtonSave.TabIndex = 4;
            this.radButtonSave.Text = "Save";
            this.radButtonSave.Click += new EventHandler(this.radButtonSave_Click);
            this.radButtonCancel.Location = new Point(340, 325);
            this.radButtonCancel.Size = new Size(90, 26);
            this.radButtonCancel.TabIndex = 5;
            this.radButtonCancel.Text = "Exit";
            this.radButtonCancel.Click += new EventHandler(this.radButtonCancel_Click);
            this.BackColor = Color.FromArgb(211, 223, 238);
            this.CancelButton = this.radButtonCancel;
            this.ClientSize = new Size(445, 365);
            this.Controls.Add(this.labelName);
            this.Controls.Add(this.labelSymbols);
            this.Controls.Add(this.labelColumns);
            this.Controls.Add(this.radTextBoxName);
            this.Controls.Add(this.checkedListBoxSymbols);
            this.Controls.Add(this.checkedListBoxColumns);
            this.Controls.Add(this.checkBoxDefault);
            this.Controls.Add(this.radButtonSave);
            this.Controls.Add(this.radButtonCancel);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "MwView";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Market Watch View";
            this.FormClosing += new FormClosingEventHandler(this.MwView_FormClosing);
            this.Load += new EventHandler(this.MwView_Load);
            this.MouseMove += new MouseEventHandler(this.MwView_MouseMove);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
