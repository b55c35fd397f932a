/*
 * Shows the order book of one symbol in two grids, one row per order and one row per price level,
 * and lets the user switch symbols from a sorted combo box. Load fills the combo from the keys of
 * the hash given to the constructor and then selects the starting symbol. The combo's change
 * handler, wired in the designer, is the only caller of BuildDataTable shown; BuildDataTable reads
 * the owner's OrderBookTable and binds two new tables to the grids. Grid layouts are loaded from
 * per-language XML files when the form opens and saved back when it closes, and header captions
 * and column order are set in code only when loading fails. The owning ClientForm supplies the
 * language, theme, session counter and the buy and sell order windows opened with F4 and F5.
 */
using System;
using System.Collections;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using ClientWindowsApplication.Properties;
using Telerik.WinControls.UI;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win;
using System.Runtime.InteropServices;

namespace ClientWindowsApplication
{
    public partial class MarketDepth : Form
    {
        /// <summary>
        /// Owner window; it supplies the order book, language, folder path, theme and the flags
        /// this form reads and writes.
        /// </summary>
        private ClientForm clientForm;

        /// <summary>
        /// Win32 message for a non-client left button press and the hit-test code for the caption;
        /// panelUp_MouseDown sends them together to start a native window drag.
        /// </summary>
        public const int WM_NCLBUTTONDOWN = 0xA1;
        public const int HT_CAPTION = 0x2;

        /// <summary>
        /// Symbol the form was opened for; it stays the style serialisation key on load and close
        /// even after the user picks another symbol in the combo.
        /// </summary>
        string Symbol;
        /// <summary>
        /// Both tables are rebuilt from scratch on every symbol change. Their columns are added by
        /// name only, so every cell holds a string.
        /// </summary>
        DataTable dtByOrder = null;
        DataTable dtByPrice = null;
        /// <summary>
        /// Only the keys are read as the symbol list, plus a lookup by the selected text in the
        /// combo handler.
        /// </summary>
        System.Collections.Hashtable marketDepthHash;
        /// <summary>
        /// Guards the caption and column-order setup in Load so it runs at most once per instance.
        /// </summary>
        bool firstTime = true;
        /// <summary>
        /// Set to false when Load fails, which stops FormClosing from overwriting the saved layout
        /// files.
        /// </summary>
        bool openokey = true;

        /// <summary>
        /// Gdi32 function that returns a handle to a rounded-rectangle region built from corner
        /// coordinates and ellipse size.
        /// </summary>
        [DllImport("Gdi32.dll", EntryPoint = "CreateRoundRectRgn")]
        private static extern IntPtr CreateRoundRectRgn
        (
            int nLeftRect,     // x-coordinate of upper-left corner
            int nTopRect,      // y-coordinate of upper-left corner
            int nRightRect,    // x-coordinate of lower-right corner
            int nBottomRect,   // y-coordinate of lower-right corner
            int nWidthEllipse, // width of ellipse
            int nHeightEllipse // height of ellipse
        );

        [DllImport("user32.dll")]
        //The return value specifies the result of the message processing; 
        //it depends on the message sent.
        //Send the message to the window
        //Wait for the message to be processed
        public static extern int SendMessage(IntPtr hWnd,// handle to destination window
                 int Msg, // message
                 int wParam, // first message parameter
             int lParam // second message parameter
             );

        /// <summary>
        /// Releases mouse capture so Windows can take over the drag started by the caption message.
        /// </summary>
        [DllImport("user32.dll")]
        public static extern bool ReleaseCapture();

        /// <summary>
        /// Registers the form as owned by clientForm before its controls are built, so under
        /// standard WinForms rules it stays above the owner and minimizes with it. SwitchView must
        /// run after InitializeComponent, because it moves and relabels designer controls.
        /// </summary>
        public MarketDepth(Hashtable hashTable, ClientForm clientForm,string Symbol)
        {
            this.TopMost = false;
            clientForm.AddOwnedForm(this);

            InitializeComponent();
            marketDepthHash = hashTable;
            this.clientForm = clientForm;
            this.Symbol = Symbol;
            SwitchView(clientForm.language);
            if (clientForm.ApplyTheme)
            {
                clientForm.SetFormTheme(this);
            }
        }

        /// <summary>
        /// Builds both depth tables for one symbol and binds them, replacing the previous tables.
        /// If anything throws before the last two assignments, for example int.Parse on a quantity
        /// that is not integer text, the grids keep showing the old data.
        /// </summary>
        private void BuildDataTable(string Symbol)
        {

            dtByOrder = new DataTable();
            dtByOrder.Columns.Add("AskOrdersPrice");
            dtByOrder.Columns.Add("AskOrdersVolume");
            dtByOrder.Columns.Add("BidOrdersPrice");
            dtByOrder.Columns.Add("BidOrdersVolume");

            dtByPrice = new DataTable();
            dtByPrice.Columns.Add("BidPrice");
            dtByPrice.Columns.Add("BidOrders");
            dtByPrice.Columns.Add("BidVolume");
            dtByPrice.Columns.Add("AskPrice");
            dtByPrice.Columns.Add("AskOrders");
            dtByPrice.Columns.Add("AskVolume");

            //sorting the book
            DataView orderBookView = clientForm.OrderBookTable.DefaultView;
            // Replaces the shared OrderBookTable with a new sorted copy; any code still holding
            // the old table reference keeps the unsorted one.
            orderBookView.Sort = " OrderVerb,Price,OrderNumber ";
            clientForm.OrderBookTable = orderBookView.ToTable();

            // Bid ends up counting the rows created in the table for both sides; count is the next
            // row for a bid and Ask the next row for an offer.
            int Bid = 0;
            int Ask = 0;
            int count = 0;
            //Orders Table
            DataRow[] buyOrders = clientForm.OrderBookTable.Select("Symbol='" + Symbol + "' AND OrderVerb='B'", "Price DESC");
            if (buyOrders != null && buyOrders.Count() > 0)
            {
                foreach (DataRow row in buyOrders)
                {
                    // A row is added only when the next index has no row yet; in this loop that
                    // happens every time, since count and Bid advance together.
                    if (!(count < Bid))
                    {
                        DataRow newRow = dtByOrder.NewRow();
                        dtByOrder.Rows.Add(newRow);
                        Bid++;
                    }
                    dtByOrder.Rows[count]["BidOrdersVolume"] = row["Quantity"] != null ? row["Quantity"].ToString() : "";
                    dtByOrder.Rows[count]["BidOrdersPrice"] = row["Price"] != null ? row["Price"].ToString() : "";
                    count++;
                }
            }
            DataRow[] sellOrders = clientForm.OrderBookTable.Select(" Symbol='" + Symbol + "' AND OrderVerb='S'", "Price ASC");
            if (sellOrders != null && sellOrders.Count() > 0)
            {
                foreach (DataRow row1 in sellOrders)
                {
                    // Offers reuse the rows the bids created and add rows only past them. Example:
                    // 3 buys and 1 sell give 3 rows with an offer only in row 0; 1 buy and 3 sells
                    // give 3 rows with a bid only in row 0.
                    if (!(Ask < Bid))
                    {
                        DataRow newRow = dtByOrder.NewRow();
                        dtByOrder.Rows.Add(newRow);
                        Bid++;
                    }
                    dtByOrder.Rows[Ask]["AskOrdersPrice"] = row1["Price"] != null ? row1["Price"].ToString() : "";
                    dtByOrder.Rows[Ask]["AskOrdersVolume"] = row1["Quantity"] != null ? row1["Quantity"].ToString() : "";
                    Ask++;
                }
            }

            //filling depth table
            count = 0;
            // Counters reset for the price table, where a row holds one price level per side
            // instead of one order.
            Bid = 0;
            Ask = 0;
            if (buyOrders != null && buyOrders.Count() > 0)
            {
                foreach (DataRow buyRow in buyOrders)
                {
                    string priceBid = buyRow["price"] != null ? buyRow["price"].ToString() : "";

                    // The level lookup compares the price as text, so two prices share a level
                    // only if their strings are equal.
                    DataRow[] dataRowsbid = dtByPrice.Select(" BidPrice ='" + priceBid + "'");
                    if (dataRowsbid != null && dataRowsbid.Length != 0)
                    {
                        // For an existing level, the order count rises by one and the order's
                        // quantity is added to the level volume, both through int.Parse. Example:
                        // buys 10x100, 10x50 and 9x20 give row 0 = price 10, 2 orders, volume 150
                        // and row 1 = price 9, 1 order, volume 20.
                        int indexOf = dtByPrice.Rows.IndexOf(dataRowsbid[0]);
                        dtByPrice.Rows[indexOf]["BidOrders"] = (int.Parse(dtByPrice.Rows[indexOf]["BidOrders"] != null ? dtByPrice.Rows[indexOf]["BidOrders"].ToString() : "") + 1).ToString();
                        dtByPrice.Rows[indexOf]["BidVolume"] = (int.Parse(dtByPrice.Rows[indexOf]["BidVolume"] != null ? dtByPrice.Rows[indexOf]["BidVolume"].ToString() : "") + int.Parse(buyRow["Quantity"] != null ? buyRow["Quantity"].ToString() : "")).ToString();
                    }
                    else
                    {
                        // A new bid level gets the next row, with 1 order and this order's
                        // quantity as its volume.
                        if (!(count < Bid))
                        {
                            DataRow newRow = dtByPrice.NewRow();
                            dtByPrice.Rows.Add(newRow);
                            Bid++;
                        }
                        dtByPrice.Rows[count]["BidOrders"] = "1";
                        dtByPrice.Rows[count]["BidVolume"] = buyRow["Quantity"] != null ? buyRow["Quantity"].ToString() : "";
                        dtByPrice.Rows[count]["BidPrice"] = buyRow["Price"] != null ? buyRow["Price"].ToString() : "";
                        count++;
                    }
                }
            }
            if (sellOrders != null && sellOrders.Count() > 0)
            {
                foreach (DataRow sellRow in sellOrders)
                {
                    string priceAsk = sellRow["price"] != null ? sellRow["price"].ToString() : "";
                    // Offer levels are matched against AskPrice only, so an offer at a bid's price
                    // still starts its own level.
                    DataRow[] dataRowsask = dtByPrice.Select(" AskPrice ='" + priceAsk + "'");
                    if (dataRowsask != null && dataRowsask.Length != 0)
                    {
                        int indexOf = dtByPrice.Rows.IndexOf(dataRowsask[0]);
                        dtByPrice.Rows[indexOf]["AskOrders"] = (int.Parse(dtByPrice.Rows[indexOf]["AskOrders"] != null ? dtByPrice.Rows[indexOf]["AskOrders"].ToString() : "") + 1).ToString();
                        dtByPrice.Rows[indexOf]["AskVolume"] = (int.Parse(dtByPrice.Rows[indexOf]["AskVolume"] != null ? dtByPrice.Rows[indexOf]["AskVolume"].ToString() : "") + int.Parse(sellRow["Quantity"] != null ? sellRow["Quantity"].ToString() : "")).ToString();
                    }
                    else
                    {
                        // Offer levels fill rows from 0 beside the bid levels and add rows only
                        // when there are more offer levels than rows.
                        if (!(Ask < Bid))
                        {
                            DataRow newRow = dtByPrice.NewRow();
                            dtByPrice.Rows.Add(newRow);
                            Bid++;
                        }
                        dtByPrice.Rows[Ask]["AskOrders"] = "1";
                        dtByPrice.Rows[Ask]["AskPrice"] = sellRow["Price"] != null ? sellRow["Price"].ToString() : "";
                        dtByPrice.Rows[Ask]["AskVolume"] = sellRow["Quantity"] != null ? sellRow["Quantity"].ToString() : "";
                        Ask++;
                    }
                }
            }
            // Binding comes last, after both tables are complete.
            DepthOrdersGrid.DataSource = dtByOrder;
            DepthPriceGrid.DataSource = dtByPrice;
        }
        /// <summary>
        /// Mirrors the layout for Arabic: the label is placed 30 pixels in from the form's right
        /// edge, the combo 5 pixels to its left, texts are replaced and painting turns
        /// right-to-left. This check ignores case, unlike the exact "Arabic" checks in Load and
        /// FormClosing; any other language keeps the designer layout.
        /// </summary>
        private void SwitchView(string language)
        {
            if (language.ToLower() == "arabic")
            {
                //Change Price Label Position
                labelSymbol.Location = new Point(this.Width - 30 - labelSymbol.Width, labelSymbol.Location.Y);
                //Change Symbol Combo Box Position
                radComboBoxDepthSymbols.Location = new Point(labelSymbol.Location.X - 5 - radComboBoxDepthSymbols.Width, radComboBoxDepthSymbols.Location.Y);
                //Change Labels                
                labelSymbol.Text = "السهم";
                labelSymbol.Font = new Font("Tahoma", float.Parse("10"), FontStyle.Regular);
                //trades tab
                tabItem1.Text = "السوق حسب السعر";
                tabItem2.Text = "السوق حسب الطلب";
                //Painting Direction
                radComboBoxDepthSymbols.RightToLeft = RightToLeft.Yes;
                this.RightToLeft = RightToLeft.Yes;
            }
        }

        /// <summary>
        /// Any exception not caught by the inner blocks reaches the outer catch, which shows an
        /// error and closes the form.
        /// </summary>
        private void MarketDepth_Load(object sender, EventArgs e)
        {
            try
            {
                openokey = true;
                ArrayList sortList = new ArrayList();

                // Reads each key once: MoveNext moves to the first entry, and the loop runs Count
                // times, advancing after each read. The keys are sorted as strings before binding.
                IDictionaryEnumerator myEnumerator = marketDepthHash.GetEnumerator();
                myEnumerator.MoveNext();
                for (int i = 0; i < marketDepthHash.Count; i++)
                {
                    DictionaryEntry entr = myEnumerator.Entry;
                    sortList.Add(entr.Key.ToString());
                    myEnumerator.MoveNext();
                }
                sortList.Sort();
                radComboBoxDepthSymbols.DataSource = sortList;
                try
                {
                    // Selecting the starting symbol runs the change handler and so BuildDataTable;
                    // the summary lines below index band columns, so they need the tables bound
                    // first. If Symbol is not in the list, IndexOf gives -1, and any failure in
                    // this block is swallowed.
                    radComboBoxDepthSymbols.SelectedIndex = sortList.IndexOf(Symbol);
                    // Sum summaries go on the volume columns: AskOrdersVolume and BidOrdersVolume
                    // by order, BidVolume and AskVolume by price.
                    DepthOrdersGrid.DisplayLayout.Bands[0].Summaries.Add(SummaryType.Sum, DepthOrdersGrid.DisplayLayout.Bands[0].Columns[1]);
                    DepthOrdersGrid.DisplayLayout.Bands[0].Summaries.Add(SummaryType.Sum, DepthOrdersGrid.DisplayLayout.Bands[0].Columns[3]);
                    DepthPriceGrid.DisplayLayout.Bands[0].Summaries.Add(SummaryType.Sum, DepthPriceGrid.DisplayLayout.Bands[0].Columns[2]);
                    DepthPriceGrid.DisplayLayout.Bands[0].Summaries.Add(SummaryType.Sum, DepthPriceGrid.DisplayLayout.Bands[0].Columns[5]);
                    ClientForm.style.DeSerialisation(this, Symbol.Trim());

                }

                catch { }
                #region style
                // The layout files live in a per-language subfolder, the same paths FormClosing
                // writes to.
                string pathOrders = "";
                if (clientForm.language == "Arabic")
                {
                    propertiesToolStripMenuItem.Text = "خصائص";
                    this.Text = "عمق السوق";
                    pathOrders = clientForm.FolderPath + "\\Arabic";
                }
                else
                {
                    pathOrders = clientForm.FolderPath + "\\English";
                }
                try
                {

                    DepthOrdersGrid.DisplayLayout.LoadFromXml(pathOrders + "\\DepthOrders.xml");
                    DepthPriceGrid.DisplayLayout.LoadFromXml(pathOrders + "\\DepthPrice.xml");

                }
                catch
                {

                    // Reached when either layout file cannot be loaded, such as before any layout
                    // has been saved.
                    if (firstTime)
                    {

                        // Two header lines let the captions below break at their newline.
                        DepthOrdersGrid.DisplayLayout.Bands[0].ColHeaderLines = 2;
                        DepthPriceGrid.DisplayLayout.Bands[0].ColHeaderLines = 2;

                        if (clientForm.language == "Arabic")
                        {
                            DepthOrdersGrid.DisplayLayout.Bands[0].Columns[0].Header.Caption = "سعر العرض";
                            DepthOrdersGrid.DisplayLayout.Bands[0].Columns[1].Header.Caption = "حجم العرض";
                            DepthOrdersGrid.DisplayLayout.Bands[0].Columns[2].Header.Caption = "سعر الطلب";
                            DepthOrdersGrid.DisplayLayout.Bands[0].Columns[3].Header.Caption = "حجم الطلب";
                            DepthOrdersGrid.Font = new Font("Tahoma", float.Parse("10"), FontStyle.Regular);

                            DepthPriceGrid.DisplayLayout.Bands[0].Columns[0].Header.Caption = "سعر الطلب";
                            DepthPriceGrid.DisplayLayout.Bands[0].Columns[1].Header.Caption = "الطلب";
                            DepthPriceGrid.DisplayLayout.Bands[0].Columns[2].Header.Caption = "حجم الطلب";
                            DepthPriceGrid.DisplayLayout.Bands[0].Columns[3].Header.Caption = "سعر العرض";
                            DepthPriceGrid.DisplayLayout.Bands[0].Columns[4].Header.Caption = "العرض";
                            DepthPriceGrid.DisplayLayout.Bands[0].Columns[5].Header.Caption = "حجم العرض";
                            DepthPriceGrid.Font = new Font("Tahoma", float.Parse("10"), FontStyle.Regular);
                        }
                        else
                        {
                            DepthOrdersGrid.DisplayLayout.Bands[0].Columns[0].Header.Caption = "Offer Orders\n   Price";
                            DepthOrdersGrid.DisplayLayout.Bands[0].Columns[1].Header.Caption = "Offer orders\n  Volume";
                            DepthOrdersGrid.DisplayLayout.Bands[0].Columns[2].Header.Caption = "Bid Orders \n  Price";
                            DepthOrdersGrid.DisplayLayout.Bands[0].Columns[3].Header.Caption = "Bid Orders\n  Volume";

                            DepthPriceGrid.DisplayLayout.Bands[0].Columns[0].Header.Caption = "Best\n Bid";
                            DepthPriceGrid.DisplayLayout.Bands[0].Columns[1].Header.Caption = " Bid \nOrders";
                            DepthPriceGrid.DisplayLayout.Bands[0].Columns[2].Header.Caption = "  Bid\nVolume";
                            DepthPriceGrid.DisplayLayout.Bands[0].Columns[3].Header.Caption = " Best\n Offer";
                            DepthPriceGrid.DisplayLayout.Bands[0].Columns[4].Header.Caption = " Offer\n Orders";
                            DepthPriceGrid.DisplayLayout.Bands[0].Columns[5].Header.Caption = " Offer\n Volume";
                        }
                        //set the grid column order, first time only

                        int numColumns = DepthOrdersGrid.DisplayLayout.Bands[0].Columns.Count;
                        // With the four order columns the loop runs twice, swapping column 0 with
                        // 3 and column 1 with 2; the line after the loop then swaps 0 with 1.
                        int last = numColumns - 1;
                        for (int i = 0; i < numColumns / 2; i++)
                        {
                            DepthOrdersGrid.DisplayLayout.Bands[0].Columns[i].Swap(DepthOrdersGrid.DisplayLayout.Bands[0].Columns[last--]);
                        }
                        DepthOrdersGrid.DisplayLayout.Bands[0].Columns[0].Swap(DepthOrdersGrid.DisplayLayout.Bands[0].Columns[1]);
                        // The price grid order comes from three fixed swaps: 2 with 0, 2 with 1,
                        // then 4 with 5.
                        DepthPriceGrid.DisplayLayout.Bands[0].Columns[2].Swap(DepthPriceGrid.DisplayLayout.Bands[0].Columns[0]);
                        DepthPriceGrid.DisplayLayout.Bands[0].Columns[2].Swap(DepthPriceGrid.DisplayLayout.Bands[0].Columns[1]);
                        DepthPriceGrid.DisplayLayout.Bands[0].Columns[4].Swap(DepthPriceGrid.DisplayLayout.Bands[0].Columns[5]);


                        firstTime = false;
                    }
                }
                #endregion
                try
                {
                    // Volume columns and their summaries use thousands separators and up to five
                    // decimals, so 1234.5 shows as 1,234.5. Failures are ignored, so a missing
                    // column does not abort the load.
                    DepthOrdersGrid.DisplayLayout.Bands[0].Columns[1].Format = "0,0.#####";
                    DepthOrdersGrid.DisplayLayout.Bands[0].Columns[3].Format = "0,0.#####";


                    DepthPriceGrid.DisplayLayout.Bands[0].Columns[2].Format = "0,0.#####";
                    DepthPriceGrid.DisplayLayout.Bands[0].Columns[5].Format = "0,0.#####";

                }
                catch { }
                try
                {
                    for (int i = 0; i < DepthOrdersGrid.DisplayLayout.Bands[0].Summaries.Count; i++)
                    {
                        DepthOrdersGrid.DisplayLayout.Bands[0].Summaries[i].DisplayFormat = "{0:0,0.#####}";

                    }
                    for (int i = 0; i < DepthPriceGrid.DisplayLayout.Bands[0].Summaries.Count; i++)
                    {
                        DepthPriceGrid.DisplayLayout.Bands[0].Summaries[i].DisplayFormat = "{0:0,0.#####}";

                    }
                }
                catch { }

            }
            catch (Exception)
            {
                // Marks the load as failed, so FormClosing, reached through Close below, leaves
                // the saved layout files untouched. Only an English setting, in any letter case,
                // gets the English text; every other language gets the Arabic one.
                openokey = false;
                Message msg;
                if (clientForm.language.ToUpper() == "ENGLISH")
                {
                    msg = new Message(clientForm, "", "No depth is available for this symbol", false, clientForm.language, MessageTypes.Error);
                }
                else
                {
                    msg = new Message(clientForm, "", "لا يوجد بيانات يمكن عرضها لهذا السهم", false, clientForm.language, MessageTypes.Error);
                }
                msg.ShowDialog();
                this.Close();
            }
            // Restores a minimized window; this runs on both the success and the failure path.
            if (this.WindowState == FormWindowState.Minimized)
            {
                this.WindowState = FormWindowState.Normal;
            }
        }

        /// <summary>
        /// Looks up the selected symbol's entry in the hash, then rebuilds both tables for that
        /// symbol. A missing key gives null, which the cast accepts; a value of another type, or no
        /// selected item, throws. The exception is logged, not shown, and the grids keep their
        /// data.
        /// </summary>
        public void radComboBox1_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                Client.MarketDepth md = new Client.MarketDepth();
                md = (Client.MarketDepth)marketDepthHash[(((Telerik.WinControls.UI.RadComboBoxItem)(radComboBoxDepthSymbols.SelectedItem)).Text)];
                BuildDataTable((((Telerik.WinControls.UI.RadComboBoxItem)(radComboBoxDepthSymbols.SelectedItem)).Text));
            }
            catch (Exception ex)
            {
                clientForm.WriteToLogFile("MarketDepth:radComboBox1_SelectedIndexChanged", ex.ToString());
            }
        }
        /// <summary>
        /// Mouse activity over the form resets the owner's session expiry counter.
        /// </summary>
        private void MarketDepth_MouseMove(object sender, MouseEventArgs e)
        {
            clientForm.SessionExpiredCounter = 0;
        }

        private void radGridViewDepthPrice_MouseMove(object sender, MouseEventArgs e)
        {
            clientForm.SessionExpiredCounter = 0;
        }

        private void radGridViewDepthOrders_MouseMove(object sender, MouseEventArgs e)
        {
            clientForm.SessionExpiredCounter = 0;
        }

        private void MarketDepth_Resize(object sender, EventArgs e)
        {
        }

        private void pictureBoxClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void pictureBoxClose_MouseEnter(object sender, EventArgs e)
        {
        }

        private void pictureBoxClose_MouseLeave(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// A left-button press hands the move to Windows: once capture is released, the caption
        /// hit-test message makes the system drag the window as if its title bar were pressed.
        /// </summary>
        private void panelUp_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                MarketDepth.ReleaseCapture();
                MarketDepth.SendMessage(Handle, WM_NCLBUTTONDOWN, HT_CAPTION, 0);
            }
        }

        /// <summary>
        /// Clears the owner's flag for this window once the window has closed.
        /// </summary>
        private void MarketDepth_FormClosed(object sender, FormClosedEventArgs e)
        {
            clientForm.marketDepthFormFlag = false;
        }

        /// <summary>
        /// KeyPreview is set in the designer, so these keys reach the form even while a grid has
        /// focus. F4 and F5 reuse the owner's buy or sell order window when its flag is set;
        /// otherwise they create one, set the flag and show it.
        /// </summary>
        private void MarketDepth_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                this.Close();
            }
            else if (e.KeyCode == Keys.F4)
            {
                if (clientForm.buyFormFlag == true)
                {
                    clientForm.FormActivation(clientForm.buyOrder);
                }
                else
                {
                    clientForm.buyFormFlag = true;
                    clientForm.buyOrder = new BuyOrder(clientForm, clientForm.allowGTD);
                    clientForm.buyOrder.Show();
                }
            }
            else if (e.KeyCode == Keys.F5)
            {
                if (clientForm.sellFromFlag == true)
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

        /// <summary>
        /// Selects in the combo the symbol of the first selected row in the owner's market watch
        /// grid, falling back to index 0. Example: with no selected row, s stays an empty string,
        /// which is not in the list, so the first symbol is selected.
        /// </summary>
        public void SetSymbol()
        {
            string s;
            s = "";
            if (((Infragistics.Shared.SparseCollectionBase)(clientForm.MarketWatchGrid.Selected.Rows)).Count > 0)
            {
                s = clientForm.MarketWatchGrid.Selected.Rows[0].Cells["Symbol"].Value.ToString();
            }
            int index = 0;
            ArrayList sortedSymbols = radComboBoxDepthSymbols.DataSource as ArrayList;
            if (sortedSymbols != null && sortedSymbols.IndexOf(s) >= 0)
            {
                index = sortedSymbols.IndexOf(s);
            }
            radComboBoxDepthSymbols.SelectedIndex = index;
        }

        private void pictureBoxMinimize_Click(object sender, EventArgs e)
        {
            this.WindowState = FormWindowState.Minimized;
        }

        private void pictureBoxMinimize_MouseLeave(object sender, EventArgs e)
        {
        }

        private void pictureBoxMinimize_MouseEnter(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Style is serialised under the starting Symbol before the layouts are saved. That call is
        /// outside the try, so its exceptions propagate, while errors from saving the layouts are
        /// ignored.
        /// </summary>
        private void MarketDepth_FormClosing(object sender, FormClosingEventArgs e)
        {
            ClientForm.style.Serialisation(this, Symbol.Trim());
            string pathOrders = "";
            if (clientForm.language == "Arabic")
            {

                pathOrders = clientForm.FolderPath + "\\Arabic";

            }
            else
            {

                pathOrders = clientForm.FolderPath + "\\English";
            }
            try
            {
                if (openokey)
                {
                    DepthOrdersGrid.DisplayLayout.SaveAsXml(pathOrders + "\\DepthOrders.xml");
                    DepthPriceGrid.DisplayLayout.SaveAsXml(pathOrders + "\\DepthPrice.xml");
                }
            }
            catch
            {
            }

        }

        /// <summary>
        /// Both grids share this context menu, so the grid to style is picked by the selected tab,
        /// not by the grid that was clicked. The file name passed is the one Load reads.
        /// </summary>
        private void propertiesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (tabItem1.IsSelected == true)
            {
                GridStyle gridStyle1 = new GridStyle(clientForm, DepthPriceGrid, "DepthPrice.xml");
                gridStyle1.ShowDialog();
            }
            else
            {


                GridStyle gridStyle = new GridStyle(clientForm, DepthOrdersGrid, "DepthOrders.xml");
                gridStyle.ShowDialog();
            }
        }
    }
}
