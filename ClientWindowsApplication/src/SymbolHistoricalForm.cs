/*
 * Lets the user pick a symbol and a date range, sends a symbol-history request to the server
 * through the shared ClientForm, and shows the returned rows in a grid and an area chart. The Show
 * button and each preset range button fill the FromDate and ToDate strings as d/M/yyyy and set
 * searchDate. SendRequest then clears clientForm.SymbolHistoricalTable, sends the message under
 * the next outgoing sequence number and records it among the outgoing messages. DrawChart is
 * public and binds the grid to that same table, so it has to run after the table has been
 * refilled. The form is borderless: it clips itself to a rounded region, lets the top panel drag
 * it, draws its own minimize and close images, and loads and saves its layout through
 * ClientForm.style. For Arabic it mirrors its layout and captions, and F4 and F5 open or activate
 * the owner's buy and sell order forms.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using windowsGenericDLL;
using ClientWindowsApplication.Properties;

namespace ClientWindowsApplication
{
    public partial class SymbolHistoricalForm : Form
    {
        /// <summary>
        /// The owning main form. It holds the state this form shares with the rest of the client:
        /// the symbol rows, the history table, the outgoing sequence number and the open-form
        /// flags.
        /// </summary>
        ClientForm clientForm;
        /// <summary>
        /// Used only to turn d/M/yyyy strings into the client's configured date format before they
        /// are parsed into the pickers. SendRequest builds its message with its own new instance.
        /// </summary>
        Client.Client client;
        /// <summary>
        /// FromDate and ToDate hold the range sent to the server as day/month/year with no zero
        /// padding. searchDate names the kind of range last chosen, and DrawChart reads it to pick
        /// the axis label format.
        /// </summary>
        string FromDate, ToDate,searchDate;
        /// <summary>
        /// Set by the Today button. While it is true, DrawChart keeps the Quantity column visible.
        /// </summary>
        private bool ISToday = false;
        /// <summary>
        /// GDI call that returns a handle to a rectangular region with rounded corners. The form
        /// passes 20 by 20 ellipses to clip its borderless window.
        /// </summary>
        [DllImport("Gdi32.dll")]
        private static extern IntPtr CreateRoundRectRgn
        (
          int nLeftRect,
          int nTopRect,
          int nRightRect,
          int nBottomRect,
          int nWidthEllipse,
          int nHeightEllipse
        );
        /// <summary>
        /// Frees a GDI object handle, such as the region handle returned above.
        /// </summary>
        [DllImport("Gdi32.dll")]
        private static extern bool DeleteObject(IntPtr hObject);
        /// <summary>
        /// Makes this form owned by the main form, so it minimizes and closes along with its owner,
        /// and keeps the link that every request and shared table goes through.
        /// </summary>
        public SymbolHistoricalForm(ClientForm clientForm)
        {
            TopMost = false;
            clientForm.AddOwnedForm(this);
            this.clientForm = clientForm;
            client = new Client.Client();
            // The controls must exist before SwitchView moves and relabels them and before the
            // theme is applied, so this call comes before both.
            InitializeComponent();
            SwitchView(clientForm.language);
            if(clientForm.ApplyTheme)
            {
                clientForm.SetFormTheme(this);
            }
        }

        /// <summary>
        /// For Arabic, replaces captions and fonts and rebuilds the top row from right to left. The
        /// symbol label starts 15 pixels from the right edge, each input sits 5 pixels left of its
        /// label, and each following label sits 15 pixels left of the previous input. Any other
        /// language keeps the designer layout.
        /// </summary>
        private void SwitchView(string language)
        {
            if (language.ToLower() == "arabic")
            {
                labelTitle.Text = "قراءات الأسهم";
                labelTitle.Font = new System.Drawing.Font("Tahoma", 12, System.Drawing.FontStyle.Bold);
                labelSymbol.Text = "السهم";
                labelSymbol.Font = new System.Drawing.Font("Tahoma", 10, System.Drawing.FontStyle.Regular);
                // Positions depend on widths read after the font change, so each control must be
                // placed after the one to its right.
                labelSymbol.Location = new Point(this.Width - labelSymbol.Width - 15, labelSymbol.Location.Y);
                radComboBoxSymbolsHist.Location = new Point(labelSymbol.Location.X - radComboBoxSymbolsHist.Width - 5, radComboBoxSymbolsHist.Location.Y);
                labelFromDate.Text = "من تاريخ";
                labelFromDate.Font = new System.Drawing.Font("Tahoma", 10, System.Drawing.FontStyle.Regular);
                labelFromDate.Location = new Point(radComboBoxSymbolsHist.Location.X - labelFromDate.Width - 15, labelFromDate.Location.Y);
                radDateTimePickerFromDate.Location = new Point(labelFromDate.Location.X - radDateTimePickerFromDate.Width - 5, radDateTimePickerFromDate.Location.Y);
                labelToDate.Text = "إلى تاريخ";
                labelToDate.Font = new System.Drawing.Font("Tahoma", 10, System.Drawing.FontStyle.Regular);
                labelToDate.Location = new Point(radDateTimePickerFromDate.Location.X - labelToDate.Width - 15, labelToDate.Location.Y);
                radDateTimePickerToDate.Location = new Point(labelToDate.Location.X - radDateTimePickerToDate.Width - 5, radDateTimePickerToDate.Location.Y);
                // The grid and the chart swap sides: the grid goes 9 pixels in from the right edge
                // and the chart 9 pixels in from the left.
                SymbolHistoricalGrid.Location = new Point(this.Width - SymbolHistoricalGrid.Width - 9, SymbolHistoricalGrid.Location.Y);
                chartDisplayerSymbolHistorical.Location = new Point(9, chartDisplayerSymbolHistorical.Location.Y);
                
                radButtonShow.Text = "أظهر";
                radButtonShow.Font = new System.Drawing.Font("Tahoma", 8, System.Drawing.FontStyle.Regular);
                radButtonShow.Location = new Point(15, radButtonShow.Location.Y);
                // Each button takes its preferred width for the new text but keeps its designer
                // height. The dropdown buttons below repeat this pattern.
                radButtonShow.Size = new Size(radButtonShow.PreferredSize.Width, radButtonShow.Height);


                radButtonYear.Text = "هذه السنة";
                radButtonYear.Font = new System.Drawing.Font("Tahoma", 8, System.Drawing.FontStyle.Regular);
                radButtonYear.Size = new Size(radButtonYear.PreferredSize.Width, radButtonYear.Height);


                radButtonMonth.Text = "هذا الشهر";
                radButtonMonth.Font = new System.Drawing.Font("Tahoma", 8, System.Drawing.FontStyle.Regular);
                radButtonMonth.Size = new Size(radButtonMonth.PreferredSize.Width, radButtonMonth.Height);


                radButtonWeek.Text = "هذا الأسبوع";
                radButtonWeek.Font = new System.Drawing.Font("Tahoma", 8, System.Drawing.FontStyle.Regular);
                radButtonWeek.Size = new Size(radButtonWeek.PreferredSize.Width, radButtonWeek.Height);

              
                radButtonToday.Text = "هذا اليوم";
                radButtonToday.Font = new System.Drawing.Font("Tahoma", 8, System.Drawing.FontStyle.Regular);
                radButtonToday.Size = new Size(radButtonToday.PreferredSize.Width, radButtonToday.Height);


                radButtonLastMonth.Text = "قبل شهر";
                radButtonLastMonth.Font = new System.Drawing.Font("Tahoma", 8, System.Drawing.FontStyle.Regular);
                radButtonLastMonth.Size = new Size(radButtonLastMonth.PreferredSize.Width, radButtonLastMonth.Height);

                
                radButtonLast2Month.Text = "قبل شهرين";
                radButtonLast2Month.Font = new System.Drawing.Font("Tahoma", 8, System.Drawing.FontStyle.Regular);
                radButtonLast2Month.Size = new Size(radButtonLast2Month.PreferredSize.Width, radButtonLast2Month.Height);


                radButton2.Text = "قبل 3 أشهر";
                radButton2.Font = new System.Drawing.Font("Tahoma", 8, System.Drawing.FontStyle.Regular);
                radButton2.Size = new Size(radButton2.PreferredSize.Width, radButton2.Height);

              
                radButton1Quarter.Text = "الربع الأول";
                radButton1Quarter.Font = new System.Drawing.Font("Tahoma", 8, System.Drawing.FontStyle.Regular);
                radButton1Quarter.Size = new Size(radButton1Quarter.PreferredSize.Width, radButton1Quarter.Height);

              
                radButton2Quarter.Text = "الربع الثاني";
                radButton2Quarter.Font = new System.Drawing.Font("Tahoma", 8, System.Drawing.FontStyle.Regular);
                radButton2Quarter.Size = new Size(radButton2Quarter.PreferredSize.Width, radButton2Quarter.Height);

              
                radButton3Quarter.Text = "الربع الثالث";
                radButton3Quarter.Font = new System.Drawing.Font("Tahoma", 8, System.Drawing.FontStyle.Regular);
                radButton3Quarter.Size = new Size(radButton3Quarter.PreferredSize.Width, radButton3Quarter.Height);

              
                radButtonYearAgo.Text = "قبل سنة";
                radButtonYearAgo.Font = new System.Drawing.Font("Tahoma", 8, System.Drawing.FontStyle.Regular);
                radButtonYearAgo.Size = new Size(radButtonYearAgo.PreferredSize.Width, radButtonYearAgo.Height);

                // Turns on right-to-left text for the form and for child controls that inherit the
                // setting.
                this.RightToLeft = RightToLeft.Yes;


            }
        }

        /// <summary>
        /// Load handler: restores the layout, sets up resizing and the rounded shape, fills the
        /// symbol list and sets a default range of this month.
        /// </summary>
        private void SymbolHistoricalForm_Load(object sender, EventArgs e)
        {
            // Restores this form's saved style. FormClosing saves it again with Serialisation.
            ClientForm.style.DeSerialisation(this);

            // Passes the form and its right, bottom, left, top-strip and corner panels to
            // ResizeClass. The designer gives the top strip and the corner panel resize cursors.
            ResizeClass resizeClass = new ResizeClass(this, panelRight, panelDown, panelLeft, panelRUp, panelCorner);
            // Clips the window at its loaded size. The Resize handler rebuilds the region whenever
            // the size changes.
            this.Region = Region.FromHrgn(CreateRoundRectRgn(0, 0, Width, Height, 20, 20)); 
            FillSymbolsCombos();
            // Drops any rows left from an earlier request, so the grid and chart start empty.
            clientForm.SymbolHistoricalTable.Clear();
            try
            {
                // Sets the pickers to the first day of the current month through today. If the
                // conversion or parsing fails, the empty catch leaves the designer's values in
                // place.
                radDateTimePickerFromDate.DateTime = DateTime.Parse(client.ConvertToDateTimeFormat("1/" + DateTime.Now.Month.ToString() + "/" + DateTime.Now.Year.ToString(),clientForm.dateTimeFormat));
                radDateTimePickerToDate.DateTime = DateTime.Today;
            }
            catch { }

            // Makes the form open in the normal state if it is minimized at this point.
            if (WindowState == FormWindowState.Minimized)
            {
                WindowState = FormWindowState.Normal;
            }
        }

        /// <summary>
        /// Copies the Symbol field of each row of clientForm.readySymbolRows into a list, binds it
        /// to the combo box and selects the first entry.
        /// </summary>
        private void FillSymbolsCombos()
        {
            ArrayList arrayListOfSymbols = new ArrayList();
            for (int i = 0; i < clientForm.readySymbolRows.Length; i++)
			{
                arrayListOfSymbols.Add(clientForm.readySymbolRows[i]["Symbol"].ToString());
			}
            radComboBoxSymbolsHist.DataSource = arrayListOfSymbols;
            radComboBoxSymbolsHist.SelectedIndex = 0;
        }

        /// <summary>
        /// Sends one history request for the selected symbol over the current FromDate and ToDate.
        /// The caller must set those two strings first.
        /// </summary>
        private void SendRequest()
        {
            // Marks the history form as active on the main form. FormClosing clears the flag
            // again.
            clientForm.SymbolHistoricalFormFlag = true;
            // Clears the shared table and detaches the grid, so nothing is shown until DrawChart
            // rebinds it to the new reply.
            clientForm.SymbolHistoricalTable.Clear();
            SymbolHistoricalGrid.DataSource = null;
            WindowsGenericDLL windowsGenericDLL = new WindowsGenericDLL();
            Client.Client client = new Client.Client();
            // The selected combo item is read as a RadComboBoxItem, and its Text is the symbol
            // sent.
            string symbol = ((Telerik.WinControls.UI.RadComboBoxItem)radComboBoxSymbolsHist.SelectedItem).Text;
            try
            {
                // The header carries the current outgoing sequence number, the "SHR" message code,
                // the server socket and the account number.
                string Header = windowsGenericDLL.GenerateStandardHeader((int)ClientForm.OutGowingSequenceNumber, "SHR", ClientForm.serverSocket, ClientForm.AccountNumber);
                string message = client.SymbolHistoryRequest(Header, symbol, FromDate, ToDate);
                clientForm.SendToServer(message, ClientForm.serverSocket);
               
                //Add Message to Outgoing Messages
                messagesStructure msgStru = new messagesStructure() { message = message, outcomeSequenceNumber = ClientForm.OutGowingSequenceNumber.ToString() };
                // The message is recorded under the same sequence number its header used, and the
                // counter advances only after that. If building or sending throws, neither step
                // runs and the number is used again by the next request.
                ClientForm.OutGowingMessages.Add(msgStru);
                ClientForm.OutGowingSequenceNumber++;
            }
            catch (Exception ex)
            {
                // Any failure is logged under this method's tag and shown to the user in a modal
                // message box instead of being rethrown.
                clientForm.WriteToLogFile("symbolHit:sendRequest", ex.ToString());
                Message msg = new Message(clientForm, "", "Connection with MW Server Fail", false, clientForm.language);
                msg.ShowDialog();

            }
        }

        /// <summary>
        /// Show button: takes the range from the two pickers as d/M/yyyy and sends it. Unlike the
        /// preset buttons, it does not change the pickers.
        /// </summary>
        private void radButtonShow_Click(object sender, EventArgs e)
        {
            FromDate = radDateTimePickerFromDate.DateTime.Day.ToString() + "/" + radDateTimePickerFromDate.DateTime.Month.ToString() + "/" + radDateTimePickerFromDate.DateTime.Year.ToString();
            ToDate = radDateTimePickerToDate.DateTime.Day.ToString() + "/" + radDateTimePickerToDate.DateTime.Month.ToString() + "/" + radDateTimePickerToDate.DateTime.Year.ToString();
            searchDate = "Range";
            SendRequest();
        }

        /// <summary>
        /// This Week: sends the range from the most recent Sunday to today. On a Sunday both ends
        /// are today.
        /// </summary>
        private void radButtonWeek_Click(object sender, EventArgs e)
        {
            ToDate = DateTime.Now.Day.ToString() + "/" + DateTime.Now.Month.ToString() + "/" + DateTime.Now.Year.ToString();
            int day = DateTime.Now.Day;
            int month = DateTime.Now.Month;
            int year = DateTime.Now.Year;
            string d =DateTime.Now.DayOfWeek.ToString();
            int daysFromSunday=0;
            // Maps the day name to the number of days since Sunday. DayOfWeek.ToString returns the
            // English enum names whatever the culture, so the seven cases cover every value.
            switch (d)
            {
                case "Sunday":
                    daysFromSunday = 0;
                    break;
                case "Monday":
                    daysFromSunday = 1;
                    break;
                case "Tuesday":
                    daysFromSunday = 2;
                    break;
                case "Wednesday":
                    daysFromSunday = 3;
                    break;
                case "Thursday":
                    daysFromSunday = 4;
                    break;
                case "Friday":
                    daysFromSunday = 5;
                    break;
                case "Saturday":
                    daysFromSunday = 6;
                    break;
                default:
                    break;
            }
            // daysFromSunday counts days back to Sunday. A day of 0 or less means the week began
            // in the previous month. Example: Wednesday the 2nd gives daysFromSunday 3 and day -1.
            day -= daysFromSunday;
            if(day>0)
            {
                FromDate = day.ToString()+"/"+month.ToString()+"/"+year.ToString();
            }
            else
            {
                // Steps back one month, wrapping January to December of the previous year.
                if (month > 1)
                {
                    month = month -1;
                }
                else
                {
                    year = year - 1;
                    month = 12;
                }
                // Adds the non-positive day to the previous month's length. For a 31-day month,
                // day 0 gives the 31st and day -4 gives the 27th.
                switch (month)
			    {
                    case 1:
                    case 3:
                    case 5:
                    case 7:
                    case 8:
                    case 10:
                    case 12:
                        day = 31 - (day * -1);
                    break;
                     case 4:
                     case 6:
                    case 9:
                    case 11:
                        day = 30 - (day * -1);
                        break;
                    default:
                        // For February, uses 29 days when the year divides by 4 and 28 days
                        // otherwise.
                        if (year % 4 == 0)
                            day = 29 - (day * -1);
                        else
                            day = 28 - (day * -1);
                        break;
			    }
            }
            FromDate = day.ToString() + "/" + month.ToString() + "/" + year.ToString();
            searchDate = "Week";
            // The request is sent from the strings before the pickers are updated. Here the
            // pickers only mirror the range.
            SendRequest();
            try
            {
                radDateTimePickerFromDate.DateTime = DateTime.Parse(client.ConvertToDateTimeFormat(FromDate, clientForm.dateTimeFormat));
                radDateTimePickerToDate.DateTime = DateTime.Today;

            }
            catch { }
            // Closes the dropdown panel of range buttons.
            PopUpContainerSymHisResult.Close();
        }

        /// <summary>
        /// Today: sends today as both ends and sets ISToday, so DrawChart shows the Quantity
        /// column.
        /// </summary>
        private void radButtonToday_Click(object sender, EventArgs e)
        {
            ISToday = true;
            ToDate = FromDate = DateTime.Now.Day.ToString() + "/" + DateTime.Now.Month.ToString() + "/" + DateTime.Now.Year.ToString();
            searchDate = "Today";
            SendRequest();

            try
            {
                radDateTimePickerFromDate.DateTime = DateTime.Today;
                radDateTimePickerToDate.DateTime = DateTime.Today;

            }
            catch { }
            PopUpContainerSymHisResult.Close();
        }

        /// <summary>
        /// This Month: from the first day of the current month to today.
        /// </summary>
        private void radButtonMonth_Click(object sender, EventArgs e)
        {
            FromDate = "1/" + DateTime.Now.Month.ToString() + "/" + DateTime.Now.Year.ToString();
            ToDate = DateTime.Now.Day.ToString() + "/" + DateTime.Now.Month.ToString() + "/" + DateTime.Now.Year.ToString();
            searchDate = "Month";
            SendRequest();
            try
            {
                radDateTimePickerFromDate.DateTime = DateTime.Parse(client.ConvertToDateTimeFormat(FromDate, clientForm.dateTimeFormat));
                radDateTimePickerToDate.DateTime = DateTime.Today;

            }
            catch { }
            PopUpContainerSymHisResult.Close();
        }

        /// <summary>
        /// This Year: from the first of January to today. Both pickers are set from the strings.
        /// </summary>
        private void radButtonYear_Click(object sender, EventArgs e)
        {
            FromDate = "1/1/" + DateTime.Now.Year.ToString();
            ToDate = DateTime.Now.Day.ToString() + "/" + DateTime.Now.Month.ToString() + "/" + DateTime.Now.Year.ToString();
            searchDate = "Year";
            SendRequest();
            try
            {
                radDateTimePickerFromDate.DateTime = DateTime.Parse(client.ConvertToDateTimeFormat(FromDate, clientForm.dateTimeFormat));
                radDateTimePickerToDate.DateTime = DateTime.Parse(client.ConvertToDateTimeFormat(ToDate, clientForm.dateTimeFormat));

            }
            catch { }
            PopUpContainerSymHisResult.Close();
        }

        /// <summary>
        /// First quarter of the current year, with fixed ends. Unlike the other presets, the
        /// quarter buttons update the pickers before sending, and they tag the range as "Year".
        /// </summary>
        private void radButton1Quarter_Click(object sender, EventArgs e)
        {
            FromDate = "1/1/" + DateTime.Now.Year.ToString();
            ToDate = "31/3/" + DateTime.Now.Year.ToString();
            searchDate = "Year";
            try
            {
                radDateTimePickerFromDate.DateTime = DateTime.Parse(client.ConvertToDateTimeFormat(FromDate, clientForm.dateTimeFormat));
                radDateTimePickerToDate.DateTime = DateTime.Parse(client.ConvertToDateTimeFormat(ToDate, clientForm.dateTimeFormat));

            }
            catch { }
            SendRequest();
            PopUpContainerSymHisResult.Close();
        }

        /// <summary>
        /// Second quarter, from the first of April to the 30th of June of the current year.
        /// </summary>
        private void radButton2Quarter_Click(object sender, EventArgs e)
        {
            FromDate = "1/4/" + DateTime.Now.Year.ToString();
            ToDate = "30/6/" + DateTime.Now.Year.ToString();
            searchDate = "Year";
            try
            {
                radDateTimePickerFromDate.DateTime = DateTime.Parse(client.ConvertToDateTimeFormat(FromDate, clientForm.dateTimeFormat));
                radDateTimePickerToDate.DateTime = DateTime.Parse(client.ConvertToDateTimeFormat(ToDate, clientForm.dateTimeFormat));

            }
            catch { }
            SendRequest();
            PopUpContainerSymHisResult.Close();
        }

        /// <summary>
        /// Third quarter, from the first of July to the 30th of September of the current year.
        /// </summary>
        private void radButton3Quarter_Click(object sender, EventArgs e)
        {
            FromDate = "1/7/" + DateTime.Now.Year.ToString();
            ToDate = "30/9/" + DateTime.Now.Year.ToString();
            searchDate = "Year";
            try
            {
                radDateTimePickerFromDate.DateTime = DateTime.Parse(client.ConvertToDateTimeFormat(FromDate, clientForm.dateTimeFormat));
                radDateTimePickerToDate.DateTime = DateTime.Parse(client.ConvertToDateTimeFormat(ToDate, clientForm.dateTimeFormat));

            }
            catch { }
            SendRequest();
            PopUpContainerSymHisResult.Close();
        }

        /// <summary>
        /// Year Ago: from today's day and month in the previous year to today.
        /// </summary>
        private void radButtonYearAgo_Click(object sender, EventArgs e)
        {
            FromDate = DateTime.Now.Day.ToString() + "/" + DateTime.Now.Month.ToString() + "/" + (DateTime.Now.Year - 1).ToString();
            ToDate = DateTime.Now.Day.ToString() + "/" + DateTime.Now.Month.ToString() + "/" + DateTime.Now.Year.ToString();
            searchDate = "Year";
            try
            {
                radDateTimePickerFromDate.DateTime = DateTime.Parse(client.ConvertToDateTimeFormat(FromDate, clientForm.dateTimeFormat));
                radDateTimePickerToDate.DateTime = DateTime.Parse(client.ConvertToDateTimeFormat(ToDate, clientForm.dateTimeFormat));

            }
            catch { }
            SendRequest();
            PopUpContainerSymHisResult.Close();
        }

        /// <summary>
        /// Binds the grid to the shared history table and plots its rows as an area chart. It reads
        /// columns by position: the second holds the date text and the third holds the value.
        /// </summary>
        public void DrawChart()
        {
            SymbolHistoricalGrid.DataSource = clientForm.SymbolHistoricalTable;
            // The Symbol column is always hidden, since every row belongs to the selected symbol.
            SymbolHistoricalGrid.DisplayLayout.Bands[0].Columns["Symbol"].Hidden = true;
            if (ISToday)
            {
                SymbolHistoricalGrid.DisplayLayout.Bands[0].Columns["Quantity"].Hidden = false;
            }
            else
            {
                SymbolHistoricalGrid.DisplayLayout.Bands[0].Columns["Quantity"].Hidden = true;
            }
            if (clientForm.language.ToLower() == "arabic")
            {
                // Mirrors the column order by swapping from both ends toward the middle. With 4
                // columns, 0 swaps with 3 and 1 with 2. With an odd count, the middle column stays
                // put.
                int colscount = SymbolHistoricalGrid.DisplayLayout.Bands[0].Columns.Count;
                int lastColIndex = colscount - 1;
                for (int i = 0; i < colscount / 2; i++)
                {
                    SymbolHistoricalGrid.DisplayLayout.Bands[0].Columns[i].Swap(SymbolHistoricalGrid.DisplayLayout.Bands[0].Columns[lastColIndex--]);
                }
                SymbolHistoricalGrid.DisplayLayout.Bands[0].Columns["Quantity"].Header.Caption = "الكمية";
                SymbolHistoricalGrid.DisplayLayout.Bands[0].Columns["Symbol"].Header.Caption = "السهم";
                SymbolHistoricalGrid.DisplayLayout.Bands[0].Columns["Date"].Header.Caption = "التاريخ";
                SymbolHistoricalGrid.DisplayLayout.Bands[0].Columns["Price"].Header.Caption = "السعر";
                SymbolHistoricalGrid.Font = new System.Drawing.Font("Tahoma", 10, System.Drawing.FontStyle.Regular);
            }
            // With no rows, the else branch clears the chart instead of plotting.
            int size = clientForm.SymbolHistoricalTable.Rows.Count;
            if(size > 0)
            {
                // Starting at the opposite extremes lets the first value become both the minimum
                // and the maximum.
                double max = double.MinValue, min = double.MaxValue;
                double[] value = new double[size];
                double[] time = new double[size];
                string[] scaleTitle = new string[size];

                for (int i = 0; i < size; i++)
			    {
                    // Each point's y is the parsed third field and its x is the row index, so
                    // points are evenly spaced whatever the gaps between dates.
                    double tmp = double.Parse(clientForm.SymbolHistoricalTable.Rows[i][2].ToString());
                    time[i] = i;
                    // Splits the date field on the space into a date part and a time part.
                    string[] dateAndTime = clientForm.SymbolHistoricalTable.Rows[i][1].ToString().Split(' ');

                    if (tmp < min)
                        min = tmp;
                    if (tmp > max)
                        max = tmp;

                    value[i] = tmp;
                    // When searchDate is "Day", the label is the time part. Otherwise a dd/mm/yyyy
                    // date becomes mm/dd/yy using the last two year characters, which needs a
                    // four-character year.
                    if (searchDate == "Day")
                    {
                        scaleTitle[i] = dateAndTime[1];
                    }
                    else
                    {
                        string[] tmpDate = dateAndTime[0].Split('/');
                        char[] Tmpyear = tmpDate[2].ToCharArray();
                        scaleTitle[i] = tmpDate[1] + "/" + tmpDate[0] + "/" + Tmpyear[2] + Tmpyear[3];
                    }
			    }
                // Label step is one tenth of the row count, clamped to 1 through 255 so it fits in
                // a byte. For example, 45 rows give 4, 5 rows give 1 and 3000 rows give 255.
                int interval = size / 10;
                if (interval > 255)
                    interval = 255;
                else if (interval == 0)
                    interval = 1;

                byte intervalbyte = 0;
                // For 13 to 19 rows the plain rule would give 1, so 2 is used instead.
                if (size > 12 && size < 20)
                    intervalbyte = 2;
                else
                    intervalbyte = (byte)interval;

                // The value range passed runs from one below the minimum to one above the maximum,
                // and the x labels are then tilted to 315 degrees.
                chartDisplayerSymbolHistorical.DrawChartXY(time, value, scaleTitle, time, "", min - 1, max + 1, intervalbyte, 1, true, Telerik.Charting.ChartSeriesType.Area);
                chartDisplayerSymbolHistorical.ChartDisplayer_SeriesLabels = false;
                chartDisplayerSymbolHistorical.ChartDisplayer_SetXaxisLabelsAngle(315);
            }
            else
            {
                try
                {
                    // Removes the first curve. Any exception, for example when no curve is
                    // present, is ignored.
                    chartDisplayerSymbolHistorical.ChartDisplayer_RemoveCurve(0);
                }
                catch (Exception)
                {
                }
            }
        }

        private void button1_Click(object sender, EventArgs e)
        {
        }

        private void radButtonRange_Click(object sender, EventArgs e)
        {
            
        }

        private void SymbolHistoricalForm_MouseMove(object sender, MouseEventArgs e)
        {
            // Any mouse movement resets the owner's idle counter.
            clientForm.SessionExpiredCounter = 0;
        }

        private void chartDisplayer1_MouseMove(object sender, MouseEventArgs e)
        {
            // Resets the same idle counter for mouse movement over the chart.
            clientForm.SessionExpiredCounter = 0;
        }

        private void SymbolHistoricalForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Saves the layout for the next Load, clears the active flag and detaches the grid
            // from the shared table.
            ClientForm.style.Serialisation(this);
            clientForm.SymbolHistoricalFormFlag = false;
            SymbolHistoricalGrid.DataSource = null;
        }

        private void panelUp_Resize(object sender, EventArgs e)
        {
            // Rebuilds the rounded region for the current size. Region.FromHrgn builds its own
            // region, so the GDI handle is freed right after.
            IntPtr hRgn = CreateRoundRectRgn(0, 0, Width, Height, 20, 20);
            this.Region = Region.FromHrgn(hRgn);
            DeleteObject(hRgn);
        }

        private void pictureBoxClose_Click(object sender, EventArgs e)
        {
            // Shows the pressed image before closing.
            pictureBoxClose.Image = Resources.Close_dowm;
            Close();
        }

        private void pictureBoxClose_MouseEnter(object sender, EventArgs e)
        {
            pictureBoxClose.Image = Resources.Close_dowm;
        }

        private void pictureBoxClose_MouseLeave(object sender, EventArgs e)
        {
            pictureBoxClose.Image = Resources.Close_Normal;
        }
        /// <summary>
        /// Win32 message for a left-button press in the non-client area, and the hit-test code for
        /// the caption.
        /// </summary>
        public const int WM_NCLBUTTONDOWN = 0xA1;
        public const int HT_CAPTION = 0x2;

        [DllImportAttribute("user32.dll")]
        public static extern int SendMessage
        (
              IntPtr hWnd, // handle to window
              int Msg, // message
              int wParam, // first message parameter
              int lParam // second message parameter
         );
        [DllImportAttribute("user32.dll")]
        public static extern bool ReleaseCapture();

        /// <summary>
        /// Releasing mouse capture and posting a caption click lets Windows drag the borderless
        /// form. The title label uses this handler too.
        /// </summary>
        private void panelUp_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == System.Windows.Forms.MouseButtons.Left)
            {
                ReleaseCapture();
                SendMessage(this.Handle, WM_NCLBUTTONDOWN, HT_CAPTION, 0);
            }
        }

        private void radButtonLastMonth_Click(object sender, EventArgs e)
        {
            // Last Month: from the first of the previous month to the first of this month. January
            // wraps to December of the previous year.
            if (DateTime.Now.Month - 1 == 0)
            {
                FromDate = "1/12/" + (DateTime.Now.Year - 1).ToString();
                ToDate = "1/" + DateTime.Now.Month.ToString() + "/" + DateTime.Now.Year.ToString();
            }
            else
            {
                FromDate = "1/" + (DateTime.Now.Month - 1).ToString() + "/" + DateTime.Now.Year.ToString();
                ToDate = "1/" + DateTime.Now.Month.ToString() + "/" + DateTime.Now.Year.ToString();
            }
            searchDate = "Month";
            try
            {
                radDateTimePickerFromDate.DateTime = DateTime.Parse(client.ConvertToDateTimeFormat(FromDate, clientForm.dateTimeFormat));
                radDateTimePickerToDate.DateTime = DateTime.Parse(client.ConvertToDateTimeFormat(ToDate, clientForm.dateTimeFormat));

            }
            catch { }
            SendRequest();
            PopUpContainerSymHisResult.Close();
        }

        private void radButtonLast2Month_Click(object sender, EventArgs e)
        {
            // Two months back: February starts at December and January at November of the previous
            // year, both ending on the first of this month.
            if (DateTime.Now.Month - 2 == 0)
            {
                FromDate = "1/12/" + (DateTime.Now.Year - 1).ToString();
                ToDate = "1/" + DateTime.Now.Month.ToString() + "/" + DateTime.Now.Year.ToString();
            }
            else if (DateTime.Now.Month - 2 == -1)
            {
                FromDate = "1/11/" + (DateTime.Now.Year - 1).ToString();
                ToDate = "1/" + DateTime.Now.Month.ToString() + "/" + DateTime.Now.Year.ToString();
            }
            else
            {
                FromDate = "1/" + (DateTime.Now.Month - 2).ToString() + "/" + DateTime.Now.Year.ToString();
                ToDate = "1/" + DateTime.Now.Month.ToString() + "/" + DateTime.Now.Year.ToString();
            }
            searchDate = "Month";
            try
            {
                radDateTimePickerFromDate.DateTime = DateTime.Parse(client.ConvertToDateTimeFormat(FromDate, clientForm.dateTimeFormat));
                radDateTimePickerToDate.DateTime = DateTime.Parse(client.ConvertToDateTimeFormat(ToDate, clientForm.dateTimeFormat));
            }
            catch { }
            SendRequest();
            PopUpContainerSymHisResult.Close();
        }

        private void radButtonLast3Month_Click(object sender, EventArgs e)
        {
            // Three months back: March, February and January start at December, November and
            // October of the previous year.
            if (DateTime.Now.Month - 3 == 0)
            {
                FromDate = "1/12/" + (DateTime.Now.Year - 1).ToString();
                ToDate = "1/" + DateTime.Now.Month.ToString() + "/" + DateTime.Now.Year.ToString();
            }
            else if (DateTime.Now.Month - 3 == -1)
            {
                FromDate = "1/11/" + (DateTime.Now.Year - 1).ToString();
                ToDate = "1/" + DateTime.Now.Month.ToString() + "/" + DateTime.Now.Year.ToString();
            }
            else if (DateTime.Now.Month - 3 == -2)
            {
                FromDate = "1/10/" + (DateTime.Now.Year - 1).ToString();
                ToDate = "1/" + DateTime.Now.Month.ToString() + "/" + DateTime.Now.Year.ToString();
            }
            else
            {
                FromDate = "1/" + (DateTime.Now.Month - 3).ToString() + "/" + DateTime.Now.Year.ToString();
                ToDate = "1/" + DateTime.Now.Month.ToString() + "/" + DateTime.Now.Year.ToString();
            }
            searchDate = "Month";
            try
            {
                radDateTimePickerFromDate.DateTime = DateTime.Parse(client.ConvertToDateTimeFormat(FromDate, clientForm.dateTimeFormat));
                radDateTimePickerToDate.DateTime = DateTime.Parse(client.ConvertToDateTimeFormat(ToDate, clientForm.dateTimeFormat));

            }
            catch { }
            SendRequest();
            PopUpContainerSymHisResult.Close();
        }

        /// <summary>
        /// The form gets keys before its controls because KeyPreview is set. Escape closes it, and
        /// F4 and F5 open or activate buy and sell order forms.
        /// </summary>
        private void SymbolHistoricalForm_KeyDown(object sender, KeyEventArgs e)
        {
             if (e.KeyCode == Keys.Escape)
             {
                  Close();
             }
             else if (e.KeyCode == Keys.F4)
             {
                 // The owner's flag tells whether the buy form already exists. If it does, it is
                 // activated; if not, a new one is created, shown and flagged.
                 if (clientForm.buyFormFlag)
                 {
                     clientForm.FormActivation(clientForm.buyOrder);
                 }
                 else
                 {
                     clientForm.buyFormFlag = true;
                     clientForm.buyOrder = new BuyOrder(clientForm,clientForm.allowGTD);
                     clientForm.buyOrder.Show();
        
                 }
             }
             else if (e.KeyCode == Keys.F5)
             {
                 // Same pattern for the sell form, using the owner's sellFromFlag.
                 if (clientForm.sellFromFlag)
                 {
                     clientForm.FormActivation(clientForm.sellOrder);
                 }
                 else
                 {
                     clientForm.sellFromFlag = true;
                     clientForm.sellOrder = new SellOrder(clientForm, clientForm.allowGTD);
                     clientForm.sellOrder.Show();
        
                 }
             }
        }

        private void pictureBoxMinimize_Click(object sender, EventArgs e)
        {
           pictureBoxMinimize.Image = Resources.Minimize_down;
           // Shows the pressed image, then minimizes. The hover handlers swap the image on enter
           // and leave.
           WindowState = FormWindowState.Minimized; 
        }
        private void pictureBoxMinimize_MouseLeave(object sender, EventArgs e)
        {
            pictureBoxMinimize.Image = Resources.Minimize_Normal;
        }

        private void pictureBoxMinimize_MouseEnter(object sender, EventArgs e)
        {
            pictureBoxMinimize.Image = Resources.Minimize_down;
        }

        private void SymbolHistoricalForm_Resize(object sender, EventArgs e)
        {
            // Same region rebuild as panelUp_Resize, run whenever the form's size changes.
            IntPtr hRgn = CreateRoundRectRgn(0, 0, Width, Height, 20, 20);
            this.Region = Region.FromHrgn(hRgn);
            DeleteObject(hRgn);

        }
    }
}
