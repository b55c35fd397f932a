/*
 * Shows the trade history of one symbol between two dates in a GridForm-based window, with a
 * filter panel docked above the grid. The symbol list comes from the main form's symbol table, and
 * the From date defaults to the first day of the current month. Show clears the shared history
 * table and sends a "THR" request whose reply rows fill that table. The main form's
 * TradesHistoricalFormFlag is set in the constructor and cleared once the window has closed.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace ClientWindowsApplication
{
    /// <summary>
    /// The trades of one symbol over a period: Show sends "THR" (Client.TradesHistoryRequest) and
    /// the reply rows land in ClientForm.TradesHistoricalTable, which the grid shows. One window
    /// at a time: TradesHistoricalFormFlag is set while it is open.
    /// </summary>
    public class TradesHist : GridForm
    {
        private ComboBox comboBoxSymbol = new ComboBox();
        private DateTimePicker dateTimePickerFrom = new DateTimePicker();
        private DateTimePicker dateTimePickerTo = new DateTimePicker();
        private Button buttonShow = new Button();

        /// <summary>
        /// The base class receives the shared history table, the form name and the English and
        /// Arabic titles.
        /// </summary>
        public TradesHist(ClientForm clientForm)
            : base(clientForm, clientForm.TradesHistoricalTable, "TradesHistorical", "Trades Historical", "عرض جميع الصفقات")
        {
            clientForm.TradesHistoricalFormFlag = true;
            Panel panelFilter = new Panel();
            panelFilter.Dock = DockStyle.Top;
            panelFilter.Height = 36;
            comboBoxSymbol.DropDownStyle = ComboBoxStyle.DropDownList;
            comboBoxSymbol.Location = new Point(8, 8);
            comboBoxSymbol.Width = 110;
            // If the symbol table has no rows, nothing is selected and Show returns without
            // sending anything.
            foreach (DataRow row in clientForm.SymbolInfoTable.Rows)
                comboBoxSymbol.Items.Add(row["Symbol"].ToString());
            if (comboBoxSymbol.Items.Count > 0)
                comboBoxSymbol.SelectedIndex = 0;
            dateTimePickerFrom.Format = dateTimePickerTo.Format = DateTimePickerFormat.Short;
            dateTimePickerFrom.Location = new Point(128, 8);
            dateTimePickerFrom.Width = dateTimePickerTo.Width = 110;
            // Subtracting (day - 1) days gives the first of the month; on the 17th, AddDays(-16)
            // gives the 1st. The To date keeps the picker's default value.
            dateTimePickerFrom.Value = DateTime.Today.AddDays(1 - DateTime.Today.Day);
            dateTimePickerTo.Location = new Point(248, 8);
            buttonShow.Location = new Point(368, 6);
            // IsArabic comes from GridForm and decides the button caption.
            buttonShow.Text = IsArabic ? "عرض" : "Show";
            buttonShow.Click += buttonShow_Click;
            panelFilter.Controls.AddRange(new Control[] { comboBoxSymbol, dateTimePickerFrom, dateTimePickerTo, buttonShow });
            Controls.Add(panelFilter);
        }

        /// <summary>
        /// Gives each of the four columns its English and Arabic caption.
        /// </summary>
        protected override void SetColumns()
        {
            SetCaption("Symbol", "Symbol", "الرمز");
            SetCaption("Date", "Date", "التاريخ");
            SetCaption("Price", "Price", "السعر");
            SetCaption("Quantity", "Quantity", "الكمية");
        }

        /// <summary>
        /// Day first with no zero padding: day 5 of month 3 gives "5/3/" followed by the four-digit
        /// year.
        /// </summary>
        private static string DayFirst(DateTime date)
        {
            return date.Day + "/" + date.Month + "/" + date.Year;
        }

        /// <summary>
        /// Empties the table and asks for the selected symbol's trades, dates sent day first as
        /// the other history requests send them.
        /// </summary>
        private void buttonShow_Click(object sender, EventArgs e)
        {
            if (comboBoxSymbol.SelectedItem == null)
                return;
            // Rows from an earlier request are removed first, so the reply for the new symbol and
            // period is not mixed with them.
            clientForm.TradesHistoricalTable.Clear();
            string symbol = comboBoxSymbol.SelectedItem.ToString();
            string fromDate = DayFirst(dateTimePickerFrom.Value);
            string toDate = DayFirst(dateTimePickerTo.Value);
            Client.Client client = new Client.Client();
            // SendRequest supplies the header; the lambda builds the request text from it, using
            // the symbol and dates captured above.
            SendRequest("THR", header => client.TradesHistoryRequest(header, symbol, fromDate, toDate));
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            // The base close handling runs first, then the flag is cleared so another history
            // window may be opened.
            base.OnFormClosed(e);
            clientForm.TradesHistoricalFormFlag = false;
        }
    }
}
