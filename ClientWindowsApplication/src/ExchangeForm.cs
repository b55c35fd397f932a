/*
 * Lets the user convert an amount from one currency to another and sends a currency-exchange
 * request to the server through the owning ClientForm. The constructor registers the form as owned
 * by ClientForm and applies language and theme. Load fills the currency and direction combos, or
 * closes the form when CurrencyExchangeMode is 1. Each currency selection caches a rate through
 * client.GetRate, and the Change click uses those cached rates along with the balance row read
 * from ClientForm.FinancialBalanceTable. A request that gets sent takes its header from the shared
 * outgoing sequence number, is added to ClientForm.OutGowingMessages, and then advances that
 * counter; closing saves the form style and clears the owner's exchangeFormFlag.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Telerik.WinControls;
using Telerik.WinControls.UI;
using windowsGenericDLL;

namespace ClientWindowsApplication
{
    public partial class ExchangeForm : Form
    {
        /// <summary>
        /// Returns a GDI region handle for a rectangle with rounded corners; with 20x20 ellipses
        /// and Region.FromHrgn it gives the borderless window its rounded outline.
        /// </summary>
        [DllImport("Gdi32.dll", EntryPoint = "CreateRoundRectRgn")]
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
        /// Frees a GDI region handle; the Resize handler calls it once its Region has been built
        /// from the handle.
        /// </summary>
        [DllImport("Gdi32.dll")]
        private static extern bool DeleteObject(IntPtr hObject);

        /// <summary>
        /// Sending WM_NCLBUTTONDOWN with HT_CAPTION makes Windows treat a left press as a press on
        /// a title bar, so the borderless form can be dragged from panelUp or labelTitle.
        /// </summary>
        public const int WM_NCLBUTTONDOWN = 0xA1;
        public const int HT_CAPTION = 0x2;

        /// <summary>
        /// Used only by panelUp_MouseDown, right after ReleaseCapture frees the mouse from the
        /// clicked control so the system move loop can take over.
        /// </summary>
        [DllImport("user32.dll", EntryPoint = "SendMessage")]
        public static extern int SendMessage(IntPtr hWnd, int Msg, int wParam, int lParam);

        [DllImport("user32.dll", EntryPoint = "ReleaseCapture")]
        public static extern bool ReleaseCapture();

        /// <summary>
        /// Supplies rate lookup, base currency, conversion and the exchange request string; it
        /// holds no balances itself, since every table it reads is passed in from clientForm.
        /// </summary>
        private Client.Client client;
        private WindowsGenericDLL wGeneric;
        /// <summary>
        /// The owner supplies the shared currency, rate and balance tables, the language and
        /// confirmation settings, logging and the socket send.
        /// </summary>
        private ClientForm clientForm;
        /// <summary>
        /// FromRate and ToRate are filled only by the two SelectedIndexChanged handlers, so the
        /// Change click always uses the rate cached at the last selection; both stay 0 until the
        /// first selection.
        /// </summary>
        private double FromRate;
        private double ToRate;
        /// <summary>
        /// Set by the Change click to the balance rows for one currency just before
        /// BuyingPowerCalculate, which reads only row 0.
        /// </summary>
        private System.Data.DataRow[] FinancialInfo;
        Message m;

        /// <summary>
        /// Order matters here: SwitchView and SetFormTheme touch controls, so they can only run
        /// after InitializeComponent has created them.
        /// </summary>
        public ExchangeForm(ClientForm clientForm)
        {
            this.TopMost = false;
            clientForm.AddOwnedForm(this);
            this.clientForm = clientForm;
            client = new Client.Client();
            wGeneric = new WindowsGenericDLL();
            InitializeComponent();
            SwitchView(clientForm.language);
            if (clientForm.ApplyTheme == true)
                clientForm.SetFormTheme(this);
        }
        /// <summary>
        /// Only the Arabic setting changes anything: it translates the texts and mirrors the input
        /// row from right to left. For any other language the designer's English layout stays as it
        /// is.
        /// </summary>
        private void SwitchView(string language)
        {
            // This comparison ignores case, while the other language checks in this form compare
            // with "Arabic" exactly.
            if (language.ToLower() == "arabic")
            {
                labelTitle.Text = "تحويل العملات";
                labelTitle.Font = new Font("Tahoma", 12, FontStyle.Bold);
                // PreferredSize resizes the title to fit the larger Tahoma font.
                labelTitle.Size = labelTitle.PreferredSize;

                labelValue.Text = "تحويل";
                labelValue.Font = new Font("Tahoma", 10, FontStyle.Regular);
                // Each control is placed 15 px to the left of the one before it. With Width 472
                // and a 40 px label: label X = 472-9-40 = 423, text box 423-100-15 = 308,
                // from-combo 308-75-15 = 218, type 218-80-15 = 123, to-combo 123-74-15 = 34.
                labelValue.Location = new Point(this.Width - 9 - labelValue.Width, labelValue.Location.Y);
                radTextBoxCurrencyValue.Location = new Point(labelValue.Location.X - radTextBoxCurrencyValue.Width - 15, radTextBoxCurrencyValue.Location.Y);
                radComboBoxFomCurrency.Location = new Point(radTextBoxCurrencyValue.Location.X - radComboBoxFomCurrency.Width - 15, radComboBoxFomCurrency.Location.Y);
                radComboBoxType.Location = new Point(radComboBoxFomCurrency.Location.X - radComboBoxType.Width - 15, radComboBoxType.Location.Y);
                radComboBoxToCurrency.Location = new Point(radComboBoxType.Location.X - radComboBoxToCurrency.Width - 15, radComboBoxToCurrency.Location.Y);
                radTextBoxCurrencyValue.RightToLeft = RightToLeft.Yes;
                radComboBoxFomCurrency.RightToLeft = RightToLeft.Yes;
                radComboBoxType.RightToLeft = RightToLeft.Yes;
                radComboBoxToCurrency.RightToLeft = RightToLeft.Yes;

                radButtonChange.Text = "تحويل";
                radButtonCancel.Text = "إلغاء";
                // The bottom buttons swap sides: Cancel goes to X 9 and Change to 9+92+15 = 116.
                radButtonCancel.Location = new Point(9, radButtonCancel.Location.Y);
                radButtonChange.Location = new Point(radButtonCancel.Location.X + radButtonCancel.Width + 15, radButtonChange.Location.Y);
                radButtonCancel.Font = new Font("Tahoma", 10, FontStyle.Regular);
                radButtonChange.Font = new Font("Tahoma", 10, FontStyle.Regular);

                radButtonFinancialBalance.Text = "الرصيد المالي";
                // The balance button moves to the right edge: 472-136-15 = 321 at the designer
                // width.
                radButtonFinancialBalance.Location = new Point(this.Width - radButtonFinancialBalance.Width - 15, radButtonFinancialBalance.Location.Y);
            }
        }

        /// <summary>
        /// Fills both currency combos from the CurrencySymbol column of CurrenciesInfoTable. Each
        /// combo gets its own list object, with the same symbols in the same order.
        /// </summary>
        private void FillCurrencyCombo()
        {
            List<object> currencySymbols = new List<object>();
            List<object> currencySymbolsRight = new List<object>();

            for (int i = 0; i < clientForm.CurrenciesInfoTable.Rows.Count; i++)
            {
                currencySymbols.Add(clientForm.CurrenciesInfoTable.Rows[i]["CurrencySymbol"].ToString());
                currencySymbolsRight.Add(clientForm.CurrenciesInfoTable.Rows[i]["CurrencySymbol"].ToString());
            }
            radComboBoxFomCurrency.DataSource = currencySymbols;
            radComboBoxToCurrency.DataSource = currencySymbolsRight;
            // These assignments raise SelectedIndexChanged, which fills FromRate and ToRate. The
            // defaults pick two different currencies, so index 1 needs the table to hold at least
            // two rows.
            radComboBoxFomCurrency.SelectedIndex = 0;
            radComboBoxToCurrency.SelectedIndex = 1;
        }

        private void radButtonCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Keeps only digits, '.' and Backspace by turning any other key into '\0'. Several dots or
        /// pasted text can still get through, and the Change click copes with that by using
        /// TryParse.
        /// </summary>
        private void radTextBoxCurrencyValue_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (char.IsDigit(e.KeyChar) == false
                && e.KeyChar != '.'
                && e.KeyChar != (char)Keys.Back)
            {
                e.KeyChar = '\0';
            }
        }

        private void radComboBoxFomCurrency_SelectedIndexChanged(object sender, EventArgs e)
        {
            // SelectedItem is cast to RadComboBoxItem so its Text, the currency symbol, can be
            // looked up in CurrenciesRatesTable.
            FromRate = client.GetRate(((RadComboBoxItem)radComboBoxFomCurrency.SelectedItem).Text, clientForm.CurrenciesRatesTable);
        }

        private void radComboBoxToCurrency_SelectedIndexChanged(object sender, EventArgs e)
        {
            ToRate = client.GetRate(((RadComboBoxItem)radComboBoxToCurrency.SelectedItem).Text, clientForm.CurrenciesRatesTable);
        }

        /// <summary>
        /// Needs FinancialInfo to hold at least one row; both callers check Length first. Buying
        /// power = FinancialBalance - PendingBuy + FilledSell, e.g. 1000 - 200 + 50 = 850. If
        /// reading or parsing fails, it logs the error, shows an error box and returns 0.
        /// </summary>
        private double BuyingPowerCalculate()
        {
            double buyingPower = 0;
            try
            {
                string base_currency = FinancialInfo[0]["CurrencySymbol"].ToString();
                double FinancialBalance = double.Parse(FinancialInfo[0]["FinancialBalance"].ToString());
                double PendingBuy = double.Parse(FinancialInfo[0]["PendingBuy"].ToString());
                double FilledSell = double.Parse(FinancialInfo[0]["FilledSell"].ToString());
                buyingPower = FinancialBalance - PendingBuy + FilledSell;
            }
            catch (Exception ex)
            {
                clientForm.WriteToLogFile("exchange:BuyingPowerCalculate", ex.ToString());
                m = new Message(this.clientForm, "", "Connection with MW Server Fail", false, clientForm.language, MessageTypes.Error);
                m.ShowDialog();
            }

            // Returning 0 on failure means the caller's check then refuses any positive amount as
            // not enough money.
            return buyingPower;
        }

        /// <summary>
        /// Validates the amount and the two currencies, checks the balance for the chosen
        /// direction, then sends the request, either directly or after a Yes. Nothing is sent and
        /// the sequence number does not move when the currencies match, the balance row is missing,
        /// buying power is short, or the user declines.
        /// </summary>
        private void radButtonChange_Click(object sender, EventArgs e)
        {
            string message = "";
            string messageTitle = "";
            if (clientForm.language == "Arabic")
            {
                messageTitle = "تحويل عملة";
            }
            else
            {
                messageTitle = "Currency Exchange";
            }
            // With an empty or unreadable amount nothing is sent; focus just returns to the box.
            double currencyValue;
            if (radTextBoxCurrencyValue.Text != "" && double.TryParse(radTextBoxCurrencyValue.Text, out currencyValue))
            {
                string BaseCurrency = client.GetBaseCurrency(clientForm.CurrenciesInfoTable);
                // The direction text is compared below with both the English and the Arabic labels
                // that Load puts into the combo.
                string type = ((RadComboBoxItem)radComboBoxType.SelectedItem).Text;
                double convertedValue = 0;

                string leftCurrency = ((RadComboBoxItem)radComboBoxFomCurrency.SelectedItem).Text;
                string rightCurrency = ((RadComboBoxItem)radComboBoxToCurrency.SelectedItem).Text;
                double BuyingPower = 0;
                double rate = 0;

                // The rate is used only in the confirmation text: FromRate over ToRate, e.g. 3.75
                // over 1 gives 3.75, shown rounded to 3 decimals. The request itself carries the
                // two cached rates separately.
                if ((BaseCurrency == leftCurrency) || (BaseCurrency == rightCurrency))
                {
                    rate = FromRate / ToRate;
                }
                else
                {
                    rate = (FromRate) * (1 / ToRate);
                }
                // This check runs after the rate is computed but before any lookup or send, so the
                // same currency on both sides only shows a message.
                if (leftCurrency == rightCurrency)
                {
                    if (clientForm.language == "Arabic")
                    {
                        m = new Message(this.clientForm, "", "لا يمكن تحويل نفس العملة", false, clientForm.language);
                        m.ShowDialog();
                    }
                    else
                    {
                        m = new Message(this.clientForm, "", "Can not exchange same curency", false, clientForm.language);
                        m.ShowDialog();
                    }
                }
                else
                {
                    string InstringToBeSent = "";
                    // box left current - From Side
                    if (type == "From" || type == "من")
                    {
                        convertedValue = client.ConvertToCurrency(leftCurrency, currencyValue, rightCurrency, clientForm.CurrenciesInfoTable, clientForm.CurrenciesRatesTable);
                        // The filter is built by concatenating the selected symbol into a
                        // DataTable expression; no match gives an empty array, which is handled
                        // next.
                        FinancialInfo = clientForm.FinancialBalanceTable.Select("CurrencySymbol='" + rightCurrency + "'");
                        if (FinancialInfo.Length == 0)
                        {
                            if (clientForm.language == "Arabic")
                            {
                                m = new Message(this.clientForm, "", rightCurrency + " أنت لا تمتلك حساب ", false, clientForm.language);
                                m.ShowDialog();
                            }
                            else
                            {
                                m = new Message(this.clientForm, "", "You Dont have " + rightCurrency + " balance", false, clientForm.language);
                                m.ShowDialog();
                            }
                        }
                        else
                        {
                            BuyingPower = BuyingPowerCalculate();
                            // Example: buying power 850 and converted value 900 give -50, so the
                            // exchange is refused; with 800 it goes ahead.
                            if ((BuyingPower - convertedValue) < 0)
                            {
                                if (clientForm.language == "Arabic")
                                {
                                    m = new Message(this.clientForm, "", "لا يوجد رصيد كافي للتحويل", false, clientForm.language);
                                    m.ShowDialog();
                                }
                                else
                                {
                                    m = new Message(this.clientForm, "", "No Enough Money To Change", false, clientForm.language);
                                    m.ShowDialog();
                                }
                            }
                            else
                            {
                                if (clientForm.language == "Arabic")
                                {
                                    message = " هل أنت متأكد من تحويل";
                                    message += currencyValue.ToString();
                                    message += " " + leftCurrency;
                                    message += " من ";
                                    message += Math.Round(convertedValue, 2).ToString();
                                    message += " " + rightCurrency;
                                    message += " بسعر صرف ";
                                    message += Math.Round((rate), 3).ToString();
                                    message += "؟";
                                }
                                else
                                {
                                    message = ("Are You Sure you Want To Change " + leftCurrency + " " + currencyValue.ToString() + " From " + rightCurrency + " " + Math.Round(convertedValue, 2).ToString() + " In Rate of " + Math.Round((rate), 3).ToString() + "?");
                                }
                                m = new Message(this.clientForm, messageTitle, message, true, clientForm.language);
                                // With AllowConfirmation false the request is sent at once and the
                                // Message built above is never shown; with true it is sent only
                                // when the dialog returns Yes.
                                if (clientForm.AllowConfirmation == false)
                                {
                                    try
                                    {
                                        // The header carries the current sequence number. The
                                        // message is added to OutGowingMessages under that number
                                        // and the counter is advanced only after SendToServer
                                        // returns. If anything throws, nothing is recorded and the
                                        // next attempt reuses the same number.
                                        string Header = this.wGeneric.GenerateStandardHeader((int)ClientForm.OutGowingSequenceNumber, "CE", ClientForm.serverSocket, ClientForm.AccountNumber);
                                        // In the From direction the right-hand currency, ToRate
                                        // and convertedValue are passed first and the left-hand
                                        // currency, FromRate and the typed amount second; the To
                                        // branch uses the reverse order.
                                        InstringToBeSent = client.CurrencyExchange(Header, System.DateTime.Today, rightCurrency, leftCurrency, (float)ToRate, (float)FromRate, convertedValue, currencyValue);
                                        this.clientForm.SendToServer(InstringToBeSent, ClientForm.serverSocket);

                                        messagesStructure sentmessage = new messagesStructure();
                                        sentmessage.outcomeSequenceNumber = ClientForm.OutGowingSequenceNumber.ToString();
                                        sentmessage.message = InstringToBeSent;
                                        ClientForm.OutGowingMessages.Add(sentmessage);
                                        ClientForm.OutGowingSequenceNumber += 1;
                                    }
                                    catch (Exception ex)
                                    {
                                        clientForm.WriteToLogFile("exchange:change_Click", ex.ToString());
                                        m = new Message(this.clientForm, "", "Connection with MW Server Fail", false, clientForm.language, MessageTypes.Error);
                                        m.ShowDialog();
                                    }
                                }
                                else
                                {
                                    if (m.ShowDialog() == DialogResult.Yes)
                                    {
                                        try
                                        {
                                            string Header = this.wGeneric.GenerateStandardHeader((int)ClientForm.OutGowingSequenceNumber, "CE", ClientForm.serverSocket, ClientForm.AccountNumber);
                                            InstringToBeSent = client.CurrencyExchange(Header, System.DateTime.Today, rightCurrency, leftCurrency, (float)ToRate, (float)FromRate, convertedValue, currencyValue);
                                            this.clientForm.SendToServer(InstringToBeSent, ClientForm.serverSocket);

                                            messagesStructure sentmessage = new messagesStructure();
                                            sentmessage.outcomeSequenceNumber = ClientForm.OutGowingSequenceNumber.ToString();
                                            sentmessage.message = InstringToBeSent;
                                            ClientForm.OutGowingMessages.Add(sentmessage);
                                            ClientForm.OutGowingSequenceNumber += 1;
                                        }
                                        catch (Exception ex)
                                        {
                                            clientForm.WriteToLogFile("exchange:BuyingPowerCalculate", ex.ToString());
                                            m = new Message(this.clientForm, "", "Connection with MW Server Fail", false, clientForm.language, MessageTypes.Error);
                                            m.ShowDialog();
                                        }
                                    }
                                }
                            }
                        }
                    }
                    // box right current - To Side
                    else if (type == "To" || type == "إلى")
                    {
                        convertedValue = client.ConvertToCurrency(leftCurrency, currencyValue, rightCurrency, clientForm.CurrenciesInfoTable, clientForm.CurrenciesRatesTable);
                        FinancialInfo = clientForm.FinancialBalanceTable.Select("CurrencySymbol='" + leftCurrency + "'");
                        if (FinancialInfo.Length == 0)
                        {
                            if (clientForm.language == "Arabic")
                            {
                                m = new Message(this.clientForm, "", leftCurrency + " أنت لا تمتلك حساب ", false, clientForm.language);
                                m.ShowDialog();
                            }
                            else
                            {
                                m = new Message(this.clientForm, "", "You Dont have " + leftCurrency + " balance", false, clientForm.language);
                                m.ShowDialog();
                            }
                        }
                        else
                        {
                            BuyingPower = BuyingPowerCalculate();
                            // Example: buying power 850 with 500 typed leaves 350, so the
                            // confirmation follows; with 900 typed it is refused.
                            if ((BuyingPower - currencyValue) < 0)
                            {
                                if (clientForm.language == "Arabic")
                                {
                                    m = new Message(this.clientForm, "", "لا يوجد رصيد كافي للتحويل", false, clientForm.language);
                                    m.ShowDialog();
                                }
                                else
                                {
                                    m = new Message(this.clientForm, "", "No Enough Money To Change", false, clientForm.language);
                                    m.ShowDialog();
                                }
                            }
                            else
                            {
                                if (clientForm.language == "Arabic")
                                {
                                    message = " هل أنت متأكد من تحويل";
                                    message += currencyValue.ToString();
                                    message += " " + leftCurrency;
                                    message += " إلى ";
                                    message += Math.Round(convertedValue, 2).ToString();
                                    message += " " + rightCurrency;
                                    message += " بسعر صرف ";
                                    message += Math.Round((rate), 3).ToString();
                                    message += "؟";
                                }
                                else
                                {
                                    message = "Are You Sure you Want To Change " + leftCurrency + " " + currencyValue.ToString() + " To " + rightCurrency + " " + Math.Round(convertedValue, 2).ToString() + " In Rate " + Math.Round((rate), 3).ToString() + "?";
                                }
                                m = new Message(this.clientForm, messageTitle, message, true, clientForm.language);
                                if (clientForm.AllowConfirmation == false)
                                {
                                    try
                                    {
                                        string Header = this.wGeneric.GenerateStandardHeader((int)ClientForm.OutGowingSequenceNumber, "CE", ClientForm.serverSocket, ClientForm.AccountNumber);
                                        // Here the left-hand currency, FromRate and the typed
                                        // amount lead, followed by the right-hand currency, ToRate
                                        // and the converted amount.
                                        InstringToBeSent = client.CurrencyExchange(Header, System.DateTime.Today, leftCurrency, rightCurrency, (float)FromRate, (float)ToRate, currencyValue, convertedValue);
                                        this.clientForm.SendToServer(InstringToBeSent, ClientForm.serverSocket);

                                        messagesStructure sentmessage = new messagesStructure();
                                        sentmessage.outcomeSequenceNumber = ClientForm.OutGowingSequenceNumber.ToString();
                                        sentmessage.message = InstringToBeSent;
                                        ClientForm.OutGowingMessages.Add(sentmessage);
                                        ClientForm.OutGowingSequenceNumber += 1;
                                    }
                                    catch (Exception ex)
                                    {
                                        clientForm.WriteToLogFile("exchange:BuyingPowerCalculate", ex.ToString());
                                        m = new Message(this.clientForm, "", "Connection with MW Server Fail", false, clientForm.language, MessageTypes.Error);
                                        m.ShowDialog();
                                    }
                                }
                                else
                                {
                                    if (m.ShowDialog() == DialogResult.Yes)
                                    {
                                        try
                                        {
                                            string Header = this.wGeneric.GenerateStandardHeader((int)ClientForm.OutGowingSequenceNumber, "CE", ClientForm.serverSocket, ClientForm.AccountNumber);
                                            InstringToBeSent = client.CurrencyExchange(Header, System.DateTime.Today, leftCurrency, rightCurrency, (float)FromRate, (float)ToRate, currencyValue, convertedValue);
                                            this.clientForm.SendToServer(InstringToBeSent, ClientForm.serverSocket);

                                            messagesStructure sentmessage = new messagesStructure();
                                            sentmessage.outcomeSequenceNumber = ClientForm.OutGowingSequenceNumber.ToString();
                                            sentmessage.message = InstringToBeSent;
                                            ClientForm.OutGowingMessages.Add(sentmessage);
                                            ClientForm.OutGowingSequenceNumber += 1;

                                        }
                                        catch (Exception ex)
                                        {
                                            clientForm.WriteToLogFile("exchange:BuyingPowerCalculate", ex.ToString());
                                            m = new Message(this.clientForm, "", "Connection with MW Server Fail", false, clientForm.language, MessageTypes.Error);
                                            m.ShowDialog();
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            else
            {
                radTextBoxCurrencyValue.Focus();
            }
        }

        /// <summary>
        /// With CurrencyExchangeMode 1 it shows a warning and closes the form. Otherwise it
        /// restores the saved style, rounds the window, fills the currency combos and adds the two
        /// direction items in the current language. The Change click recognises those item texts,
        /// "From"/"To" or their Arabic forms.
        /// </summary>
        private void ExchangeForm_Load(object sender, EventArgs e)
        {
            if (clientForm.CurrencyExchangeMode == 1)
            {
                if (clientForm.language == "Arabic")
                {
                    m = new Message(this.clientForm, "", "خاصية تحويل العملة غير متوفرة في النظام", false, clientForm.language, MessageTypes.Warning);
                }
                else
                {
                    m = new Message(this.clientForm, "", "Money Exchange Not Available", false, clientForm.language, MessageTypes.Warning);
                }
                m.ShowDialog();
                this.Close();
            }
            else
            {
                ClientForm.style.DeSerialisation(this);

                // The rounded region is built from the current Width and Height, which may have
                // just been changed by the style restore above.
                this.Region = System.Drawing.Region.FromHrgn(CreateRoundRectRgn(0, 0, Width, Height, 20, 20));
                FillCurrencyCombo();
                if (clientForm.language == "Arabic")
                {
                    RadComboBoxItem item = new RadComboBoxItem("من");
                    radComboBoxType.Items.Add(item);
                    item = new RadComboBoxItem("إلى");
                    radComboBoxType.Items.Add(item);
                }
                else
                {
                    RadComboBoxItem item = new RadComboBoxItem("From");
                    radComboBoxType.Items.Add(item);
                    item = new RadComboBoxItem("To");
                    radComboBoxType.Items.Add(item);
                }
                // Index 0 selects the From direction by default.
                radComboBoxType.SelectedIndex = 0;
                // Puts a minimized form back to Normal so it shows when opened.
                if (this.WindowState == FormWindowState.Minimized)
                    this.WindowState = FormWindowState.Normal;
            }
        }

        /// <summary>
        /// Public entry that shows a message to the user and then closes this form.
        /// </summary>
        public void ConfirmMessage(string message)
        {
            m = new Message(this.clientForm, "", message, false, clientForm.language);
            m.ShowDialog();
            this.Close();
        }

        /// <summary>
        /// MouseMove on the form fires only over its own surface, not over child controls, so only
        /// that area resets the counter.
        /// </summary>
        private void ExchangeForm_MouseMove(object sender, MouseEventArgs e)
        {
            //Prevent Session From Expired
            clientForm.SessionExpiredCounter = 0;
        }

        /// <summary>
        /// The region is rebuilt on every resize so the rounded corners follow the new size, and
        /// the handle is released once the Region has been built from it.
        /// </summary>
        private void ExchangeForm_Resize(object sender, EventArgs e)
        {
            IntPtr hRgn = CreateRoundRectRgn(0, 0, Width, Height, 20, 20);
            this.Region = System.Drawing.Region.FromHrgn(hRgn);
            DeleteObject(hRgn);
        }

        private void panel1_Paint(object sender, PaintEventArgs e)
        {

        }

        /// <summary>
        /// Only a left press starts the drag; other buttons do nothing.
        /// </summary>
        private void panelUp_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                ReleaseCapture();
                SendMessage(Handle, WM_NCLBUTTONDOWN, HT_CAPTION, 0);
            }
        }

        /// <summary>
        /// The pressed image is set just before Close.
        /// </summary>
        private void pictureBoxClose_Click(object sender, EventArgs e)
        {
            pictureBoxClose.Image=Properties.Resources.Close_dowm;
            this.Close();
        }

        private void pictureBoxClose_MouseEnter(object sender, EventArgs e)
        {
            pictureBoxClose.Image = Properties.Resources.Close_dowm;
        }

        private void pictureBoxClose_MouseLeave(object sender, EventArgs e)
        {
            pictureBoxClose.Image = Properties.Resources.Close_Normal;
        }

        /// <summary>
        /// Opens a non-modal balance window over the shared FinancialBalanceTable; each click
        /// creates a new window.
        /// </summary>
        private void radButtonFinancialBalance_Click(object sender, EventArgs e)
        {
            FinancialBalance frm = new FinancialBalance(clientForm.FinancialBalanceTable, this.clientForm);
            frm.Show();
        }

        /// <summary>
        /// Clears the owner's flag on every close, whether from Cancel, the close box,
        /// ConfirmMessage or the unavailable-mode path in Load.
        /// </summary>
        private void ExchangeForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            this.clientForm.exchangeFormFlag = false;
        }

        /// <summary>
        /// The pressed image stays until MouseLeave puts back the normal one.
        /// </summary>
        private void pictureBoxMinimize_Click(object sender, EventArgs e)
        {
            pictureBoxMinimize.Image = Properties.Resources.Minimize_down;
            this.WindowState = FormWindowState.Minimized;
        }

        private void pictureBoxMinimize_MouseLeave(object sender, EventArgs e)
        {
            pictureBoxMinimize.Image = Properties.Resources.Minimize_Normal;
        }

        private void pictureBoxMinimize_MouseEnter(object sender, EventArgs e)
        {
            pictureBoxMinimize.Image = Properties.Resources.Minimize_down;
        }

        /// <summary>
        /// Saves the form's style on every close; it pairs with the DeSerialisation call in Load.
        /// </summary>
        private void ExchangeForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            ClientForm.style.Serialisation(this);
        }
    }
}
