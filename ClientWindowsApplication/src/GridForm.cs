/*
 * The window takes a ClientForm and one of its tables. The constructor reads the language once and
 * binds the table. OnLoad restores the place and columns, and OnFormClosed saves them and unbinds
 * the table. Subclasses supply only SetColumns, which OnLoad runs before the saved XML. Requests
 * sent by these windows share ClientForm's static sequence counter and outgoing list. Mouse
 * movement resets ClientForm's session expiry counter.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;

namespace ClientWindowsApplication
{
    /// <summary>
    /// Base of the list windows ShareBalance, TradesHist, Notifications and News: a window owned by
    /// ClientForm that shows one of its tables in a grid, with the grid menu of the other forms
    /// (auto fit, column chooser, export to Excel, print, properties). Like MarketDepth it keeps
    /// the normal window frame. Its place (FormStayle) and the grid layout
    /// (xml\&lt;language&gt;\&lt;name&gt;.xml) are saved on close and restored on load. Esc closes, F4 and
    /// F5 open or bring up the buy and sell windows.
    /// </summary>
    public class GridForm : Form
    {
        protected ClientForm clientForm;
        protected string language;
        protected UltraGrid grid = new UltraGrid();
        private ToolStripMenuItem autoFitColumnToolStripMenuItem;

        /// <summary>
        /// The language is copied once here, so changing ClientForm.language later does not change
        /// the texts of a window that is already open.
        /// </summary>
        protected GridForm(ClientForm clientForm, DataTable table, string name, string englishTitle, string arabicTitle)
        {
            this.clientForm = clientForm;
            language = clientForm.language;
            TopMost = false;
            // As an owned form, the window minimizes and closes together with ClientForm.
            clientForm.AddOwnedForm(this);
            ((ISupportInitialize)grid).BeginInit();
            grid.Dock = DockStyle.Fill;
            grid.Name = name + "Grid";
            grid.ContextMenuStrip = new ContextMenuStrip();
            // Only this item is kept, because its Checked state is the toggle that
            // autoFitColumnsToolStripMenuItem_Click reads.
            autoFitColumnToolStripMenuItem = AddMenuItem("Auto Fit Column", "ملائمة تلقائية", autoFitColumnsToolStripMenuItem_Click);
            AddMenuItem("Column Chooser", "إختيار أعمدة", (s, e) => clientForm.ShowColumnChooser(grid));
            AddMenuItem("Export To Excel", "تصدير إلى إكسل", (s, e) => clientForm.ExportToExcel(grid, name + ".xls"));
            AddMenuItem("Print", "طباعة", printToolStripMenuItem_Click);
            AddMenuItem("Properties", "خصائص", (s, e) => new GridStyle(clientForm, grid, name + ".xml").ShowDialog());
            // Mouse movement over the grid is delivered to the grid, not the form, so the session
            // reset in OnMouseMove would miss it without this handler.
            grid.MouseMove += (s, e) => clientForm.SessionExpiredCounter = 0;
            ((ISupportInitialize)grid).EndInit();
            Controls.Add(grid);
            BackColor = Color.FromArgb(211, 223, 238);
            ClientSize = new Size(640, 360);
            // With KeyPreview set, the form sees Esc, F4 and F5 before the focused grid does.
            KeyPreview = true;
            Name = name;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterScreen;
            Text = IsArabic ? arabicTitle : englishTitle;
            if (IsArabic)
                RightToLeft = grid.ContextMenuStrip.RightToLeft = RightToLeft.Yes;
            // The table is bound last, after the grid and menu are set up.
            grid.DataSource = table;
        }

        /// <summary>
        /// This test ignores case, but LayoutPath matches "Arabic" exactly, so "arabic" gets Arabic
        /// texts and the English layout folder.
        /// </summary>
        protected bool IsArabic
        {
            get { return language.ToLower() == "arabic"; }
        }

        private ToolStripMenuItem AddMenuItem(string text, string arabicText, EventHandler click)
        {
            ToolStripMenuItem item = new ToolStripMenuItem(IsArabic ? arabicText : text, null, click);
            grid.ContextMenuStrip.Items.Add(item);
            return item;
        }

        /// <summary>
        /// The default captions and hidden columns; a saved layout loaded after this wins.
        /// </summary>
        protected virtual void SetColumns()
        {
        }

        protected void SetCaption(string column, string english, string arabic)
        {
            // Only the top band is touched. A column name missing from the table makes the indexer
            // fail.
            grid.DisplayLayout.Bands[0].Columns[column].Header.Caption = IsArabic ? arabic : english;
        }

        protected void HideColumn(string column)
        {
            grid.DisplayLayout.Bands[0].Columns[column].Hidden = true;
        }

        private string LayoutPath()
        {
            // For language "Arabic" and Name "DailyTrades" this gives FolderPath +
            // "\Arabic\DailyTrades.xml". Every other language uses the English folder.
            return clientForm.FolderPath + (language == "Arabic" ? "\\Arabic\\" : "\\English\\") + Name + ".xml";
        }

        protected override void OnLoad(EventArgs e)
        {
            ClientForm.style.DeSerialisation(this);
            try
            {
                // SetColumns runs first so that the saved layout can override it. The empty catch
                // covers a missing layout file on first use, but an exception in SetColumns also
                // skips loading the layout.
                SetColumns();
                grid.DisplayLayout.LoadFromXml(LayoutPath());
            }
            catch
            {
            }
            if (clientForm.ApplyTheme)
                clientForm.SetFormTheme(this);
            // Whatever state was restored above, a minimized window is opened as Normal so it is
            // visible.
            if (WindowState == FormWindowState.Minimized)
                WindowState = FormWindowState.Normal;
            base.OnLoad(e);
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            ClientForm.style.Serialisation(this);
            try
            {
                // The layout is saved before the table is unbound, while the columns still exist.
                // Write errors are ignored.
                grid.DisplayLayout.SaveAsXml(LayoutPath());
            }
            catch
            {
            }
            // Unbinding detaches the grid from the ClientForm table, which outlives this window.
            grid.DataSource = null;
            base.OnFormClosed(e);
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            clientForm.SessionExpiredCounter = 0;
            base.OnMouseMove(e);
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                Close();
            }
            else if (e.KeyCode == Keys.F4)
            {
                // buyFormFlag means a buy window is already open, so that window is brought
                // forward instead of a second one being created. The F5 branch does the same with
                // sellFromFlag.
                if (clientForm.buyFormFlag)
                    clientForm.FormActivation(clientForm.buyOrder);
                else
                {
                    clientForm.buyFormFlag = true;
                    clientForm.buyOrder = new BuyOrder(clientForm, clientForm.allowGTD);
                    clientForm.buyOrder.Show();
                }
            }
            else if (e.KeyCode == Keys.F5)
            {
                if (clientForm.sellFromFlag)
                    clientForm.FormActivation(clientForm.sellOrder);
                else
                {
                    clientForm.sellFromFlag = true;
                    clientForm.sellOrder = new SellOrder(clientForm, clientForm.allowGTD);
                    clientForm.sellOrder.Show();
                }
            }
            base.OnKeyDown(e);
        }

        /// <summary>
        /// Sends a request on a standard header of the given message type and records it in
        /// OutGowingMessages under the sequence number it went out with, as the other forms do.
        /// </summary>
        protected void SendRequest(string messageType, Func<string, string> build)
        {
            try
            {
                // OutGowingSequenceNumber is read for the header and again for the record before
                // it is incremented, so both carry the same number. For example, 7 goes into the
                // header and the record as "7", and the counter becomes 8.
                windowsGenericDLL.WindowsGenericDLL generic = new windowsGenericDLL.WindowsGenericDLL();
                string header = generic.GenerateStandardHeader((int)ClientForm.OutGowingSequenceNumber, messageType, ClientForm.serverSocket, ClientForm.AccountNumber);
                // build receives the standard header and must return the complete message to send.
                string message = build(header);
                clientForm.SendToServer(message, ClientForm.serverSocket);
                windowsGenericDLL.messagesStructure sent = new windowsGenericDLL.messagesStructure();
                sent.message = message;
                sent.outcomeSequenceNumber = ClientForm.OutGowingSequenceNumber.ToString();
                // Recording and incrementing happen only after SendToServer returns. If it throws,
                // the number is not used up, no record is added, and a modal connection message is
                // shown.
                ClientForm.OutGowingMessages.Add(sent);
                ClientForm.OutGowingSequenceNumber++;
            }
            catch (Exception error)
            {
                clientForm.WriteToLogFile(Name + ":SendRequest", error.ToString());
                Message messageForm = new Message(clientForm, "", "Connection with MW Server Fail", false, language);
                messageForm.ShowDialog();
            }
        }

        private void autoFitColumnsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Checked is read here and flipped only at the end, so an unchecked item switches auto
            // fit on and a checked one switches it off.
            if (!autoFitColumnToolStripMenuItem.Checked)
            {
                grid.DisplayLayout.AutoFitStyle = AutoFitStyle.ResizeAllColumns;
                UltraGridBand band = grid.DisplayLayout.Bands[0];
                for (int i = 0; i < band.Columns.Count; i++)
                    band.Columns[i].Width = band.Columns[i].CalculateAutoResizeWidth(PerformAutoSizeType.None, true);
            }
            else
            {
                grid.DisplayLayout.AutoFitStyle = AutoFitStyle.None;
            }
            autoFitColumnToolStripMenuItem.Checked = !autoFitColumnToolStripMenuItem.Checked;
        }

        private void printToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Both branches print the window title as the report heading together with the
            // customer name and account number. The Arabic branch places its labels after the
            // values.
            if (IsArabic)
                clientForm.PrintUltraGrid(grid, "تقرير " + Text + "\n", " أسم الزبون:" + clientForm.ArabicCusomerName + "\n" + ClientForm.AccountNumber + ":رقم الزبون", "", false);
            else
                clientForm.PrintUltraGrid(grid, Text + " Report\n", "", "Customer Name:" + clientForm.EnglishCustomerName + "\nCustomer ID:" + ClientForm.AccountNumber, false);
        }
    }
}
