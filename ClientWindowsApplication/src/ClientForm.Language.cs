/*
 * Switches the main trading form between Arabic and English by rewriting captions, reading
 * direction and control positions in one pass. SetLanguageInterface first refreshes the SymbolName
 * column of ShareBalanceTable from SymbolInfoTable. It then takes one of two branches based on the
 * language field. The Arabic branch turns the form right-to-left and moves controls to mirrored X
 * positions. The English branch restores fixed left-anchored positions. Both branches try to load
 * a saved MarketWatchGrid layout from XML, fall back to default widths and column order, reverse
 * the column order of several grids and set captions, and afterwards the method calls the ribbon
 * and combo helpers, restores the starting form size and shows PanelMain again.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Collections.Generic;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;
using GetNumberInChar;
using System.Runtime.InteropServices;
using System.Security.Authentication;
using System.Net.Security;
using ChartDisplayer;
using Telerik.WinControls;
using Telerik.WinControls.UI;
using Band = Infragistics.Win.UltraWinGrid.UltraGridBand;
using Infragistics.Win.UltraWinGrid.ExcelExport;
using Rotator;
using Infragistics.Win.Misc;
using System.Net.NetworkInformation;
using UserInactivityMonitoring;
using Telerik.Reporting;


namespace ClientWindowsApplication
{
    public partial class ClientForm : Form
    {

        /// <summary>
        /// Reads language, isDemoAccount, switchToEng, FullScreen, FolderPath and customizationName
        /// and writes captions, positions and directions; it returns nothing. A language value
        /// other than "Arabic" or "English" skips both branches, so only the English symbol names,
        /// the trailing helper calls and the size restore take effect. Column reversal and the
        /// mirrored X formula both flip from the current state, so the result depends on the state
        /// the grids and controls were in before the call.
        /// </summary>
        public void SetLanguageInterface()
        {
            // This is set before the language check and neither branch resets it, so the explorer
            // bar stays right-to-left whatever language is chosen.
            ultraExplorerBar1.RightToLeft = RightToLeft.Yes;
            // These are scratch values reused by every column reversal below. MKkMinWidth holds a
            // grid's column count, and sectionCount holds the index of the right-hand column still
            // to swap, counting down from count minus one.
            int MKkMinWidth = 0;
            int sectionCount = 0;
            // Walks every share balance row and fills SymbolName from SymbolInfoTable in the
            // current language. This runs before the branch, so for any language other than
            // "Arabic" the English name column is used. With no rows the loop does nothing.
            for (int i = 0; i < ShareBalanceTable.Rows.Count; i++)
            {
                // The try sits inside the loop, so a failing row is logged and the remaining rows
                // are still processed.
                try
                {
                    if (language == "Arabic")
                    {
                        // Builds a DataTable.Select filter with single quotes doubled, so a symbol
                        // containing a quote stays a valid string literal: O'K becomes
                        // Symbol='O''K'. If no row matches, arrowSymbol is empty and
                        // arrowSymbol[0] throws. The catch below then logs it and SymbolName keeps
                        // its previous value.
                        DataRow[] arrowSymbol = SymbolInfoTable.Select("Symbol='" + ShareBalanceTable.Rows[i]["Symbol"].ToString().Replace("'", "''") + "'");
                        ShareBalanceTable.Rows[i]["SymbolName"] = arrowSymbol[0]["SymbolArabicName"].ToString();
                    }
                    else
                    {
                        // Same lookup as the Arabic path, but it reads SymbolEnglishName. If
                        // SymbolInfoTable holds the symbol more than once, only the first row
                        // returned by Select is used.
                        DataRow[] arrowSymbol = SymbolInfoTable.Select("Symbol='" + ShareBalanceTable.Rows[i]["Symbol"].ToString().Replace("'", "''") + "'");
                        ShareBalanceTable.Rows[i]["SymbolName"] = arrowSymbol[0]["SymbolEnglishName"].ToString();
                    }
                }
                catch (Exception ex)
                {
                    // Logs under the method name with the full exception text, after which the
                    // loop moves on to the next row.
                    WriteToLogFile("SetLanguageInterface()", ex.ToString());
                }
            }
            // PanelMain is hidden while captions and positions change and is made visible again at
            // the end of the method.
            PanelMain.Visible = false;
            // The form size is captured here and reassigned near the end, so the form ends at the
            // size it had on entry whatever the direction and layout changes do to it.
            int curWidth = this.Width;
            int curHight = this.Height;
            if (language == "Arabic")
            {
                // Demo accounts show only the Arabic name. Other accounts get the account number
                // first, as in 1234/name.
                labelName.Text = ArabicCusomerName;
                if (!isDemoAccount)
                {
                    labelName.Text = AccountNumber+"/"+ ArabicCusomerName;
                }
                // The whole form turns right-to-left. labelName is set back to left-to-right, so
                // its combined number and name text keeps left-to-right direction inside the
                // mirrored form.
                this.RightToLeft = RightToLeft.Yes;
                this.labelName.RightToLeft = RightToLeft.No;
                this.labelTitle.Text = CompanyArabicName;
                // Arabic captions for the buy and sell order form labels. The positions of these
                // labels are set further down, once the combos beside them have been placed.
                ordersPanelBuyLblDate.Text = "التاريخ";
                ordersPanelBuyLblPrice.Text = "السعر";
                ordersPanelBuyLblQuantity.Text = "الكمية";
                ordersPanelBuyLblSymbol.Text = "السهم";
                ordersPanelBuyLblValidity.Text = "الصلاحية";
                ordersPanelBuyLblValue.Text = "القيمة";
                ordersPanelSellLblDate.Text = "التاريخ";
                ordersPanelSellLblPrice.Text = "السعر";
                ordersPanelSellLblQuantity.Text = "الكمية";
                ordersPanelSellLblSymbol.Text = "السهم";
                ordersPanelSellLblValidity.Text = "الصلاحية";
                ordersPanelSellLblValue.Text = "القيمة";
        
                // Tabs move to the right edge with item offset 5, and the buy and sell content
                // panels dock left. The English branch sets the opposite values: tabs left, offset
                // 50, dock right.
                this.ordersPanel.RightToLeft = RightToLeft.Yes;
                this.ordersPanel.ItemsOffset = 5;
                this.ordersPanel.TabsPosition = Telerik.WinControls.UI.TabPositions.Right;
                ordersPanelBuy.ContentPanel.Dock = DockStyle.Left;
                this.ordersPanelBuy.ContentPanel.RightToLeft = RightToLeft.Yes;
                ordersPanelSell.ContentPanel.Dock = DockStyle.Left;
                this.ordersPanelSell.ContentPanel.RightToLeft = RightToLeft.Yes;
                    // Each caption label gets the mirrored X position parentWidth − (X + Width),
                    // which keeps its distance from the opposite edge. The value control beside it
                    // gets the same mirror minus 10. In a 200-wide parent, a label at X 3 with
                    // width 40 moves to 157, and a value label at X 46 with width 60 moves to 200
                    // − 106 − 10 = 84.
                    label14.Text = "القيمة:";
                    // Applying this formula twice returns the original X. The Arabic positions are
                    // therefore correct only if these controls are at their left-to-right places
                    // on entry. The English branch resets them to fixed X values 3, 46 and 71,
                    // which restores that starting point.
                    label14.Location = new Point(label14.Parent.Width - (label14.Location.X + label14.Width), label14.Location.Y);
                    marketValueLbl.Location = new Point(marketValueLbl.Parent.Width - (marketValueLbl.Location.X + marketValueLbl.Width) - 10, marketValueLbl.Location.Y);
                    label12.Text = "الكمية:";
                    label12.Location = new Point(label12.Parent.Width - (label12.Location.X + label12.Width), label12.Location.Y);
                    marketVolumeLbl.Location = new Point(marketVolumeLbl.Parent.Width - (marketVolumeLbl.Location.X + marketVolumeLbl.Width) - 10, marketVolumeLbl.Location.Y);
                    label10.Text = "الصفقات:";
                    label10.Location = new Point(label10.Parent.Width - (label10.Location.X + label10.Width), label10.Location.Y);
                    marketTradesLbl.Location = new Point(marketTradesLbl.Parent.Width - (marketTradesLbl.Location.X + marketTradesLbl.Width) - 10, marketTradesLbl.Location.Y);
                    label8.Text = "الحالة:";
                    label8.Location = new Point(label8.Parent.Width - (label8.Location.X + label8.Width), label8.Location.Y);
                    marketStatusLbl.Location = new Point(marketStatusLbl.Parent.Width - (marketStatusLbl.Location.X + marketStatusLbl.Width) - 10, marketStatusLbl.Location.Y);
                    label222.Text = "قيمة المؤشر:";
                    label222.Location = new Point(label222.Parent.Width - (label222.Location.X + label222.Width), label222.Location.Y);
                    indexValueLbl.Location = new Point(indexValueLbl.Parent.Width - (indexValueLbl.Location.X + indexValueLbl.Width) - 10, indexValueLbl.Location.Y);
                    label22.Text = "الإتجاه:";
                    label22.Location = new Point(label22.Parent.Width - (label22.Location.X + label22.Width), label22.Location.Y);
                    // The direction picture box is mirrored with the same formula and 10-pixel
                    // offset as the value labels.
                    indexDirpictureBox.Location = new Point(indexDirpictureBox.Parent.Width - (indexDirpictureBox.Location.X + indexDirpictureBox.Width) - 10, indexDirpictureBox.Location.Y);
                    label20.Text = "القيمة الإبتدائية:";
                    label20.Location = new Point(label20.Parent.Width - (label20.Location.X + label20.Width), label20.Location.Y);
                    indexInitialLbl.Location = new Point(indexInitialLbl.Parent.Width - (indexInitialLbl.Location.X + indexInitialLbl.Width) - 10, indexInitialLbl.Location.Y);
                    label24.Text = "التغير:";
                    label24.Location = new Point(label24.Parent.Width - (label24.Location.X + label24.Width), label24.Location.Y);
                    // Same mirror and 10-pixel offset as the other value labels.
                    indexNetChngLbl.Location = new Point(indexNetChngLbl.Parent.Width - (indexNetChngLbl.Location.X + indexNetChngLbl.Width)-10, indexNetChngLbl.Location.Y);

                    label26.Text = "نسبة التغير:";
                    label26.Location = new Point(label26.Parent.Width - (label26.Location.X + label26.Width), label26.Location.Y);
                    indexChngPercentLbl.Location = new Point(indexChngPercentLbl.Parent.Width - (indexChngPercentLbl.Location.X + indexChngPercentLbl.Width) - 10, indexChngPercentLbl.Location.Y);
                    
                    // The high and low index rows follow the same mirror pattern as the rows
                    // above.
                    label28.Text = "اعلى قيمة :";
                    label28.Location = new Point(label28.Parent.Width - (label28.Location.X + label28.Width), label28.Location.Y);
                    indexHighLbl.Location = new Point(indexHighLbl.Parent.Width - (indexHighLbl.Location.X + indexHighLbl.Width) - 10, indexHighLbl.Location.Y);
                    label1.Text = "أدنى قيمة :";
                    label1.Location = new Point(label1.Parent.Width - (label1.Location.X + label1.Width), label1.Location.Y);
                    indexLowLbl.Location = new Point(indexLowLbl.Parent.Width - (indexLowLbl.Location.X + indexLowLbl.Width) - 10, indexLowLbl.Location.Y);
                    // Explorer bar groups are addressed by position 0 to 2, so the bar needs at
                    // least three groups.
                    ultraExplorerBar1.Groups[0].Text = "معلومات السوق";
                    ultraExplorerBar1.Groups[1].Text = "معلومات المؤشر";
                    ultraExplorerBar1.Groups[2].Text = "أوامر خاصة";
                    ultraExpandableGroupBoxDashBoard.Text = "لوحة القراءات المالية";
                    groupBoxDashLeft.Text = "عمق السوق";
                    groupBoxDashRight.Text = "الإحصائيات";

                    // Expansion indicators and captions go to the far side here. The English
                    // branch sets Near for the same three group boxes.
                    groupBoxDashLeft.ExpansionIndicator = Infragistics.Win.Misc.GroupBoxExpansionIndicator.Far;
                    groupBoxDashRight.ExpansionIndicator = Infragistics.Win.Misc.GroupBoxExpansionIndicator.Far;
                    ultraExpandableGroupBoxDashBoard.ExpansionIndicator = Infragistics.Win.Misc.GroupBoxExpansionIndicator.Far;

                    // Market depth tab captions. The depth grids themselves are captioned further
                    // down by column position.
                    tabItem13.Text = "عمق السوق";
                    groupBoxDashLeft.CaptionAlignment = GroupBoxCaptionAlignment.Far;
                    groupBoxDashRight.CaptionAlignment = GroupBoxCaptionAlignment.Far;
                    ultraExpandableGroupBoxDashBoard.CaptionAlignment = GroupBoxCaptionAlignment.Far;
                    tabItem14.Text = "عمق الطلبات";
                    label19.Text = "السهم";
                    // label19 is pinned 10 pixels from its parent's right edge, and the symbol
                    // combo is placed 5 pixels to its left. A 300-wide parent and a 40-wide label
                    // give X 250, and a 120-wide combo then sits at 250 − 120 − 5 = 125.
                    label19.Location = new Point(label19.Parent.Width-10 - label19.Width, label19.Location.Y);
                    radComboBoxDepthPriceSymbols.Location = new Point(label19.Location.X - radComboBoxDepthPriceSymbols.Width-5, radComboBoxDepthPriceSymbols.Location.Y);
                    // Balance tabs are addressed by position, so BalancesTab needs at least two
                    // items.
                    BalancesTab.Items[0].Text = "الرصيد المالي";
                    BalancesTab.Items[1].Text = "رصيد الأسهم";
                    radButtonBuy.Text = "أمر شراء";
                    radButtonBuyReset.Text = "مسح";
                    radButtonSell.Text = "أمر بيع";
                    radButtonSellReset.Text = "مسح";
                    // Tries to restore a saved MarketWatchGrid layout for the current
                    // customization. Any exception, such as a missing or unreadable file, is
                    // swallowed without logging, and the catch applies the default column order
                    // and widths instead.
                    try
                    {
                        string layoutFile = "";

                        // Inside the Arabic branch this test always takes the Arabic folder. The
                        // final path is FolderPath\Arabic\<customizationName>.xml, for example
                        // Layouts\Arabic\Default.xml.
                        if (language == "Arabic")
                        {
                            layoutFile = FolderPath + "\\Arabic";
                        }
                        else
                        {
                            layoutFile = FolderPath + "\\English";
                        }
                        // PropertyCategories.All loads every saved category of layout settings. On
                        // success the catch is skipped, so column order and widths come from the
                        // file, but the captions set after the try still overwrite the captions
                        // from the file.
                        MarketWatchGrid.DisplayLayout.LoadFromXml(layoutFile + "\\" + customizationName + ".xml", PropertyCategories.All);
                    }
                    catch
                    {
                        // In the fallback, columns are reversed in place by swapping index i with
                        // count − 1 − i for each i below count / 2. With 5 columns it swaps 0↔4
                        // and 1↔3 and leaves 2 in place. With 0 or 1 column the loop does not run.
                        MKkMinWidth = MarketWatchGrid.DisplayLayout.Bands[0].Columns.Count;
                        sectionCount = MKkMinWidth - 1;
                        // Here the reversal happens only when switchToEng is false. The English
                        // branch reverses only when switchToEng is true.
                        if (!switchToEng)
                        {
                            for (int index = 0; index < MKkMinWidth / 2; index++)
                            {
                                MarketWatchGrid.DisplayLayout.Bands[0].Columns[index].Swap(MarketWatchGrid.DisplayLayout.Bands[0].Columns[sectionCount--]);
                            }
                        }

                        // These three captions are set only in this fallback. When a layout file
                        // loads, SymbolState, LimitUp and LimitDown keep the captions stored in
                        // the file; the English branch sets them on every call. A \n inside a
                        // caption breaks the header onto two lines.
                        MarketWatchGrid.DisplayLayout.Bands[0].Columns["SymbolState"].Header.Caption = "الحالة";
                        MarketWatchGrid.DisplayLayout.Bands[0].Columns["LimitUp"].Header.Caption = "الحد\nالأعلى";
                        MarketWatchGrid.DisplayLayout.Bands[0].Columns["LimitDown"].Header.Caption = "الحد\nالأدنى";
                        // Default fallback widths in pixels. Direction gets 45 here, against 30 in
                        // the English fallback.
                        MarketWatchGrid.DisplayLayout.Bands[0].Columns["Symbol"].Width = 60;
                        MarketWatchGrid.DisplayLayout.Bands[0].Columns["Direction"].Width = 45;
                        MarketWatchGrid.DisplayLayout.Bands[0].Columns["Trades"].Width = 50;
                        MarketWatchGrid.DisplayLayout.Bands[0].Columns["Volume"].Width = 70;
                        MarketWatchGrid.DisplayLayout.Bands[0].Columns["Value"].Width = 80;
                        MarketWatchGrid.DisplayLayout.Bands[0].Columns["Trades"].Width = 60;
                        
                    }
                    // These captions are set whether or not the layout loaded, and each is found
                    // by column key, so band 0 must contain every key named here.
                    MarketWatchGrid.DisplayLayout.Bands[0].Columns["Symbol"].Header.Caption = "السهم";
                    MarketWatchGrid.DisplayLayout.Bands[0].Columns["BidVol"].Header.Caption = "أفضل \nطلب";
                    MarketWatchGrid.DisplayLayout.Bands[0].Columns["BidPrice"].Header.Caption = "سعر\n الطلب";
                    MarketWatchGrid.DisplayLayout.Bands[0].Columns["AskVol"].Header.Caption = "أفضل\nعرض";
                    MarketWatchGrid.DisplayLayout.Bands[0].Columns["AskPrice"].Header.Caption = "سعر\n العرض";
                    MarketWatchGrid.DisplayLayout.Bands[0].Columns["LastTrade"].Header.Caption = "آخر\n صفقة";
                    MarketWatchGrid.DisplayLayout.Bands[0].Columns["Direction"].Header.Caption = "الإتجاه";
                    MarketWatchGrid.DisplayLayout.Bands[0].Columns["NetChange"].Header.Caption = "التغير";
                    MarketWatchGrid.DisplayLayout.Bands[0].Columns["Change%"].Header.Caption = "التغير\n%";
                    MarketWatchGrid.DisplayLayout.Bands[0].Columns["Trades"].Header.Caption = "عدد \nالصفقات";
                    MarketWatchGrid.DisplayLayout.Bands[0].Columns["Volume"].Header.Caption = "حجم \nالتداول";
                    // The traded value header names USD as its currency in both languages.
                    MarketWatchGrid.DisplayLayout.Bands[0].Columns["Value"].Header.Caption = "قيمة \n(USD) التداول";
                    MarketWatchGrid.DisplayLayout.Bands[0].Columns["LastClose"].Header.Caption = "الإغلاق \nالسابق";
                    MarketWatchGrid.DisplayLayout.Bands[0].Columns["High"].Header.Caption = "الأعلى";
                    MarketWatchGrid.DisplayLayout.Bands[0].Columns["Low"].Header.Caption = "الأدنى";
                    MarketWatchGrid.DisplayLayout.Bands[0].Columns["PERatio"].Header.Caption = "الكلفة\n/الربح";
                    MarketWatchGrid.DisplayLayout.Bands[0].Columns["Wk50High"].Header.Caption = "أعلى \n52WK";
                    MarketWatchGrid.DisplayLayout.Bands[0].Columns["Wk50Low"].Header.Caption = "أدنى \n52WK";

                    MarketWatchGrid.DisplayLayout.Bands[0].Columns["LastTradeVolume"].Header.Caption = "حجم آخر\nصفقة";
                    // Panel header and historical tab captions are plain text updates with no
                    // layout effect.
                    radPanelMarketWatchHeader.Text = "مراقب السوق";
                    tabItemIndexHistorical.Text = "قراءات المؤشر";
                    tabItemSymbolHistorical.Text = "قراءات السهم";
                    label18.Text = "المؤشر";
                    // Period buttons get their text here. The longer preset buttons further down
                    // are also resized.
                    ShowResultDropDownButton.Text = "أظهر";
                    radButtonWeek.Text = "هذا الأسبوع";
                    radButtonMonth.Text = "هذا الشهر";
                    radButtonYear.Text = "هذه السنة";
                    radButtonToday.Text = "اليوم";
                    label9.Text = "من";
                    label7.Text = "السهم"; label17.Text = "الى";
                    // The historical filter row is chained right to left. label7 sits 5 pixels
                    // from the parent's right edge, and each later control is placed left of the
                    // previous one using its own width plus a 0, 4 or 10 pixel gap. With a
                    // 700-wide parent, a 40-wide label7 lands at 655 and a 120-wide symbol combo
                    // at 535. A 30-wide label9 then goes to 535 − 30 − 4 = 501.
                    label7.Location = new Point(label7.Parent.Width-label7.Width-5, label7.Location.Y);
                    radComboBoxSymbolsHist.Location = new Point(label7.Location.X - radComboBoxSymbolsHist.Width, radComboBoxSymbolsHist.Location.Y);
                    // label9 takes its Y from the symbol combo rather than keeping its own Y, in
                    // both branches.
                    label9.Location = new Point(radComboBoxSymbolsHist.Location.X - label9.Width - 4, radComboBoxSymbolsHist.Location.Y);
                    radDateTimePickerFromDate.Location = new Point(label9.Location.X - radDateTimePickerFromDate.Width, radDateTimePickerFromDate.Location.Y);
                    label17.Location = new Point(radDateTimePickerFromDate.Location.X - label17.Width -4, label17.Location.Y);
                    radDateTimePickerToDate.Location = new Point(label17.Location.X - radDateTimePickerToDate.Width, radDateTimePickerToDate.Location.Y);
                    // The Show button ends the chain 10 pixels left of the To date picker.
                    ShowResultDropDownButton.Location = new Point(radDateTimePickerToDate.Location.X - ShowResultDropDownButton.Width-10, ShowResultDropDownButton.Location.Y);

                    radButtonLastMonth.Text = "قبل شهر";
                    // Each preset button gets a regular 8-point Tahoma font and is resized to its
                    // PreferredSize width, so the button matches its new text while its height
                    // stays the same. A new Font object is created for every button on every call.
                    radButtonLastMonth.Font = new Font("Tahoma", 8, FontStyle.Regular);
                    radButtonLastMonth.Size = new Size(radButtonLastMonth.PreferredSize.Width, radButtonLastMonth.Height);
                    radButtonLast2Month.Text = "قبل شهرين";
                    radButtonLast2Month.Font = new Font("Tahoma", 8, FontStyle.Regular);
                    radButtonLast2Month.Size = new Size(radButtonLast2Month.PreferredSize.Width, radButtonLast2Month.Height);
                    radButtonLast3Month.Text = "قبل 3 أشهر";
                    radButtonLast3Month.Font = new Font("Tahoma", 8, FontStyle.Regular);
                    radButtonLast3Month.Size = new Size(radButtonLast3Month.PreferredSize.Width, radButtonLast3Month.Height);
                    radButton1Quarter.Text = "الربع الأول";
                    radButton1Quarter.Font = new Font("Tahoma", 8, FontStyle.Regular);
                    radButton1Quarter.Size = new Size(radButton1Quarter.PreferredSize.Width, radButton1Quarter.Height);
                    radButton2Quarter.Text = "الربع الثاني";
                    radButton2Quarter.Font = new Font("Tahoma", 8, FontStyle.Regular);
                    radButton2Quarter.Size = new Size(radButton2Quarter.PreferredSize.Width, radButton2Quarter.Height);
                    radButton3Quarter.Text = "الربع الثالث";
                    radButton3Quarter.Font = new Font("Tahoma", 8, FontStyle.Regular);
                    radButton3Quarter.Size = new Size(radButton3Quarter.PreferredSize.Width, radButton3Quarter.Height);
                    radButtonYearAgo.Text = "قبل سنة";
                    radButtonYearAgo.Font = new Font("Tahoma", 8, FontStyle.Regular);
                    radButtonYearAgo.Size = new Size(radButtonYearAgo.PreferredSize.Width, radButtonYearAgo.Height);
                    // The index selector label sits 10 pixels from the right edge, and the index
                    // combo 15 pixels to its left.
                    label18.Location = new Point(label18.Parent.Width - label18.Width-10, label18.Location.Y);
                    radComboBoxIndex.Location = new Point(label18.Location.X - radComboBoxIndex.Width-15, radComboBoxIndex.Location.Y);
                    // Texts of the buy and sell tabs in the orders panel.
                    ordersPanelBuy.Text = "شراء";
                    ordersPanelSell.Text = "بيع";
                    // Buy form, right to left. The symbol label sits 15 pixels from the right
                    // edge, the symbols combo 10 to its left, the validity label 15 further left
                    // and the validity combo 10 beyond it. Later rows reuse these X values as
                    // columns, so each label lines up under the symbol or validity label and each
                    // input under the symbols or validity combo.
                    ordersPanelBuyLblSymbol.Location = new Point(ordersPanelBuyLblSymbol.Parent.Width - ordersPanelBuyLblSymbol.Width - 15, ordersPanelBuyLblSymbol.Location.Y);
                    radComboBoxSymbols.Location = new Point(ordersPanelBuyLblSymbol.Location.X - radComboBoxSymbols.Width - 10, radComboBoxSymbols.Location.Y);
                    ordersPanelBuyLblValidity.Location = new Point(radComboBoxSymbols.Location.X - ordersPanelBuyLblValidity.Width - 15, ordersPanelBuyLblValidity.Location.Y);
                    radComboBoxValidity.Location = new Point(ordersPanelBuyLblValidity.Location.X - radComboBoxValidity.Width-10 , radComboBoxValidity.Location.Y);
                    ordersPanelBuyLblPrice.Location = new Point(ordersPanelBuyLblSymbol.Location.X, ordersPanelBuyLblPrice.Location.Y);
                    // Price row: the price text box is right-aligned with the symbols combo (combo
                    // X + combo width − box width), and the price type combo takes the combo's
                    // left X. A combo at 100 with width 150 and a 60-wide box gives 100 + 150 − 60
                    // = 190. The English branch swaps the two.
                    radTextBoxPrice.Location = new Point(radComboBoxSymbols.Location.X+ radComboBoxSymbols.Width - radTextBoxPrice.Width, radTextBoxPrice.Location.Y);
                    radComboBoxPriceType.Location = new Point(radComboBoxSymbols.Location.X, radComboBoxPriceType.Location.Y);
                    // Date row: the label and picker use the validity column X values, so they sit
                    // under the validity controls.
                    ordersPanelBuyLblDate.Location = new Point(ordersPanelBuyLblValidity.Location.X, ordersPanelBuyLblDate.Location.Y);
                    radDateTimePickerBuy.Location = new Point(radComboBoxValidity.Location.X, radDateTimePickerBuy.Location.Y);
                    ordersPanelBuyLblQuantity.Location = new Point(ordersPanelBuyLblSymbol.Location.X, ordersPanelBuyLblQuantity.Location.Y);
                    radTextBoxQuantity.Location = new Point(radComboBoxSymbols.Location.X, radTextBoxQuantity.Location.Y);
                    ordersPanelBuyLblValue.Location = new Point(ordersPanelBuyLblSymbol.Location.X, ordersPanelBuyLblValue.Location.Y);
                    radTextBoxValue.Location = new Point(radComboBoxSymbols.Location.X, radTextBoxValue.Location.Y);
                    // The Buy button goes 20 pixels left of the value box's left edge, and the
                    // reset button 10 pixels further left. For a value box at X 100 and an 80-wide
                    // button, that puts Buy at 0.
                    radButtonBuy.Location = new Point(radTextBoxValue.Location.X- radButtonBuy.Width-20, radButtonBuy.Location.Y);
                    radButtonBuyReset.Location = new Point(radButtonBuy.Location.X-radButtonBuyReset.Width-10, radButtonBuyReset.Location.Y);

                    // The sell form repeats the buy layout with the same gaps, using its own
                    // symbol, validity, price, date, quantity and value controls.
                    ordersPanelSellLblSymbol.Location = new Point(ordersPanelSellLblSymbol.Parent.Width - ordersPanelSellLblSymbol.Width - 15, ordersPanelSellLblSymbol.Location.Y);
                    radComboBoxSymbolsSell.Location = new Point(ordersPanelSellLblSymbol.Location.X - radComboBoxSymbolsSell.Width-10, radComboBoxSymbolsSell.Location.Y);
                    ordersPanelSellLblValidity.Location = new Point(radComboBoxSymbolsSell.Location.X - ordersPanelSellLblValidity.Width-15, ordersPanelSellLblValidity.Location.Y);                    
                    radComboBoxValiditySell.Location = new Point(ordersPanelSellLblValidity.Location.X-radComboBoxValiditySell.Width-10, radComboBoxValiditySell.Location.Y);
                    ordersPanelSellLblPrice.Location = new Point(ordersPanelSellLblSymbol.Location.X, ordersPanelSellLblPrice.Location.Y);
                    // The price box is right-aligned with the sell symbols combo, and the price
                    // type combo is left-aligned with it, matching the buy form.
                    radTextBoxPriceSell.Location = new Point(radComboBoxSymbolsSell.Location.X+ radComboBoxSymbolsSell.Width- radTextBoxPriceSell.Width, radTextBoxPriceSell.Location.Y);
                    radComboBoxPriceTypeSell.Location = new Point(radComboBoxSymbolsSell.Location.X, radComboBoxPriceTypeSell.Location.Y);
                    ordersPanelSellLblDate.Location = new Point(ordersPanelSellLblValidity.Location.X, ordersPanelSellLblDate.Location.Y);
                    radDateTimePicker1Sell.Location = new Point(radComboBoxValiditySell.Location.X, radDateTimePicker1Sell.Location.Y);
                    ordersPanelSellLblQuantity.Location = new Point(ordersPanelSellLblSymbol.Location.X, ordersPanelSellLblQuantity.Location.Y);
                    radTextBoxQuantitySell.Location = new Point(radComboBoxSymbolsSell.Location.X, radTextBoxQuantitySell.Location.Y);
                    ordersPanelSellLblValue.Location = new Point(ordersPanelSellLblSymbol.Location.X, ordersPanelSellLblValue.Location.Y);
                    radTextBoxValueSell.Location = new Point(radComboBoxSymbolsSell.Location.X, radTextBoxValueSell.Location.Y);
                    // Sell and reset buttons use the same 20 and 10 pixel gaps as the buy form.
                    radButtonSell.Location = new Point(radTextBoxValueSell.Location.X- radButtonSell.Width - 20, radButtonSell.Location.Y);
                    radButtonSellReset.Location = new Point(radButtonSell.Location.X- radButtonSellReset.Width-10, radButtonSellReset.Location.Y);
                    // SymbolHistoricalGrid columns are reversed with the same swap loop in both
                    // branches, so every call flips the order regardless of language, and two
                    // calls in a row put it back where it started.
                    if (SymbolHistoricalGrid.DisplayLayout.Bands[0].Columns != null)
                    {
                        MKkMinWidth = SymbolHistoricalGrid.DisplayLayout.Bands[0].Columns.Count;
                        sectionCount = MKkMinWidth - 1;
                        for (int index = 0; index < MKkMinWidth / 2; index++)
                        {
                            SymbolHistoricalGrid.DisplayLayout.Bands[0].Columns[index].Swap(SymbolHistoricalGrid.DisplayLayout.Bands[0].Columns[sectionCount--]);
                        }

                        // Captions are set only when band 0 has columns, and Date, Price and
                        // Quantity must then exist as keys.
                        if (SymbolHistoricalGrid.DisplayLayout.Bands[0].Columns.Count > 0)
                        {
                            SymbolHistoricalGrid.DisplayLayout.Bands[0].Columns["Date"].Header.Caption = "التاريخ";
                            SymbolHistoricalGrid.DisplayLayout.Bands[0].Columns["Price"].Header.Caption = "السعر";
                            SymbolHistoricalGrid.DisplayLayout.Bands[0].Columns["Quantity"].Header.Caption = "الكمية";
                        }
                    }
                    // IndexHistoricalGrid gets the same unconditional reversal, and its Date and
                    // Value keys must exist whenever it has columns.
                    if (IndexHistoricalGrid.DisplayLayout.Bands[0].Columns != null)
                    {
                        MKkMinWidth = IndexHistoricalGrid.DisplayLayout.Bands[0].Columns.Count;
                        sectionCount = MKkMinWidth - 1;
                        for (int index = 0; index < MKkMinWidth / 2; index++)
                        {
                            IndexHistoricalGrid.DisplayLayout.Bands[0].Columns[index].Swap(IndexHistoricalGrid.DisplayLayout.Bands[0].Columns[sectionCount--]);
                        }
                       
                        if (IndexHistoricalGrid.DisplayLayout.Bands[0].Columns.Count > 0)
                        {
                            IndexHistoricalGrid.DisplayLayout.Bands[0].Columns["Date"].Header.Caption = "التاريخ";
                            IndexHistoricalGrid.DisplayLayout.Bands[0].Columns["Value"].Header.Caption = "القيمة";
                        }
                    }
                    // Depth grids are captioned by position, not by key, and neither is reversed.
                    // DepthPriceGrid is guarded only by DepthOrdersGrid's column count, so it
                    // needs at least six columns whenever DepthOrdersGrid has four or more.
                    if (DepthOrdersGrid.DisplayLayout.Bands[0].Columns != null)
                    {
                        if (DepthOrdersGrid.DisplayLayout.Bands[0].Columns.Count > 0)
                        {
                            DepthOrdersGrid.DisplayLayout.Bands[0].Columns[0].Header.Caption = "سعر طلبات العرض";
                            DepthOrdersGrid.DisplayLayout.Bands[0].Columns[1].Header.Caption = "حجم طلبات العرض";
                            DepthOrdersGrid.DisplayLayout.Bands[0].Columns[2].Header.Caption = "سعر الطلب";
                            DepthOrdersGrid.DisplayLayout.Bands[0].Columns[3].Header.Caption = "حجم الطلب";
                            
                            DepthPriceGrid.DisplayLayout.Bands[0].Columns[0].Header.Caption = "سعر الطلب";
                            DepthPriceGrid.DisplayLayout.Bands[0].Columns[1].Header.Caption = "الطلب";
                            DepthPriceGrid.DisplayLayout.Bands[0].Columns[2].Header.Caption = "حجم الطلب";
                            DepthPriceGrid.DisplayLayout.Bands[0].Columns[3].Header.Caption = "سعر العرض";
                            DepthPriceGrid.DisplayLayout.Bands[0].Columns[4].Header.Caption = "العرض";
                            DepthPriceGrid.DisplayLayout.Bands[0].Columns[5].Header.Caption = "حجم العرض";
                        }
                    }
                    // FinancialBalanceGrid is reversed on every call in either language, then
                    // captioned by key when it has columns.
                    if (FinancialBalanceGrid.DisplayLayout.Bands[0].Columns != null)
                    {
                        MKkMinWidth = FinancialBalanceGrid.DisplayLayout.Bands[0].Columns.Count;
                        sectionCount = MKkMinWidth - 1;
                        for (int index = 0; index < MKkMinWidth / 2; index++)
                        {
                            FinancialBalanceGrid.DisplayLayout.Bands[0].Columns[index].Swap(FinancialBalanceGrid.DisplayLayout.Bands[0].Columns[sectionCount--]);
                        }

                        if (FinancialBalanceGrid.DisplayLayout.Bands[0].Columns.Count > 0)
                        {
                            FinancialBalanceGrid.DisplayLayout.Bands[0].Columns["FinancialBalance"].Header.Caption = "الرصيد المالي";
                            FinancialBalanceGrid.DisplayLayout.Bands[0].Columns["BuyingPower"].Header.Caption = "القدرة الشرائية";
                            FinancialBalanceGrid.DisplayLayout.Bands[0].Columns["PendingBuy"].Header.Caption = "قيد الشراء";
                            FinancialBalanceGrid.DisplayLayout.Bands[0].Columns["FilledSell"].Header.Caption = "تم بيعه";
                            FinancialBalanceGrid.DisplayLayout.Bands[0].Columns["CurrencySymbol"].Header.Caption = "العملة";
                        }
                    }
                    // ShareBalanceGrid is reversed the same way. Its SymbolName column shows the
                    // names filled at the top of this method.
                    if (ShareBalanceGrid.DisplayLayout.Bands[0].Columns != null)
                    {
                        MKkMinWidth = ShareBalanceGrid.DisplayLayout.Bands[0].Columns.Count;
                        sectionCount = MKkMinWidth - 1;
                        for (int index = 0; index < MKkMinWidth / 2; index++)
                        {
                            ShareBalanceGrid.DisplayLayout.Bands[0].Columns[index].Swap(ShareBalanceGrid.DisplayLayout.Bands[0].Columns[sectionCount--]);
                        }
                       
                        if (ShareBalanceGrid.DisplayLayout.Bands[0].Columns.Count > 0)
                        {
                            ShareBalanceGrid.DisplayLayout.Bands[0].Columns["Symbol"].Header.Caption = "السهم";
                            ShareBalanceGrid.DisplayLayout.Bands[0].Columns["ShareBalance"].Header.Caption = "الرصيد";
                            ShareBalanceGrid.DisplayLayout.Bands[0].Columns["SharesTotal"].Header.Caption = "الأسهم المملوكة";
                            ShareBalanceGrid.DisplayLayout.Bands[0].Columns["PendingSell"].Header.Caption = "أسهم قيد البيع";
                            ShareBalanceGrid.DisplayLayout.Bands[0].Columns["FilledBuy"].Header.Caption = "أسهم تم شرائها";
                            ShareBalanceGrid.DisplayLayout.Bands[0].Columns["SymbolName"].Header.Caption = "أسم الشركة";
                        }
                    }
                    // Texts of the grid context menu entries; only Text changes, and event wiring
                    // is untouched.
                    sellToolStripMenuItem.Text = "بيع";
                    buyToolStripMenuItem.Text = "شراء";
                    goToToolStripMenuItem.Text = "ذهاب إلى";
                    accountSheetToolStripMenuItem.Text = "كشف حساب";
                    portfolioToolStripMenuItem.Text = "المحفظة";
                    ordersListToolStripMenuItem.Text = "عرض الطلبات";
                    dailyTradesToolStripMenuItem.Text = "الصفقات اليومية";
                    outstandingOrdersToolStripMenuItem.Text = "الطلبات القائمة";
                    financialBalanceToolStripMenuItem.Text = "الرصيد المالي";
                    shareBalanceToolStripMenuItem.Text = "رصيد الأسهم";
                    currencyExchangeToolStripMenuItem.Text = "تحويل عملة";
                    indicesToolStripMenuItem.Text = "المؤشرات";
                    notificationsToolStripMenuItem.Text = "التنبيهات";
                    newsToolStripMenuItem.Text = "الأخبار";

                    // Texts of the grid option and font size menu entries.
                    this.autoFitToolStripMenuItem.Text = "ملائمة تلقائية";
                    this.columnChooserToolStripMenuItem1.Text = "إختيار أعمدة";
                    this.showAllColumnsToolStripMenuItem.Text = "عرض جميع الإعمدة";
                    this.exportToExcelToolStripMenuItem.Text = "تصدير إلى إكسل";
                    this.mWFontToolStripMenuItem.Text = "حجم الخط";
                    this.fullScreenToolStripMenuItem.Text = "ملء الشاشة";
                    this.marketInfoToolStripMenuItem.Text = "معلومات السوق";
                    this.financialBoardToolStripMenuItem.Text = "لوحة الحسابات";
                    this.highLightChangedSymbolToolStripMenuItem.Text = "تحديد السطر المتغير";                    
                    this.largeToolStripMenuItem.Text = "كبير";
                    this.mediumToolStripMenuItem.Text = "وسط";
                    this.smallToolStripMenuItem.Text = "صغير";
                    this.boldToolStripMenuItem.Text = "عريض";

                    // In full screen the date-time label is pinned at X 2. Outside full screen its
                    // position is not changed by this branch. It is then forced left-to-right
                    // while the main menu strip turns right-to-left.
                    if (FullScreen)
                    {
                        marketDateTimeLbl.Location = new Point(2, marketDateTimeLbl.Location.Y);
                    }
                    marketDateTimeLbl.RightToLeft = RightToLeft.No;
                    menuStripMainMenu.RightToLeft = RightToLeft.Yes;
                    // Main menu and submenu captions. toolStripMenuItem2 and toolStripMenuItem3
                    // are both set on the next-but-five line.
                    OrdersToolStripMenuItem.Text = "الطلبات";
                    StatisticToolStripMenuItem.Text = "إحصائيات";
                    ProfileToolStripMenuItem.Text = "الملف";
                    helpToolStripMenuItem.Text = "مساعدة";
                    logOutToolStripMenuItem.Text = "تسجيل خروج";
                    toolStripMenuItem2.Text = "ِشراء"; toolStripMenuItem3.Text = "بيع";
                    toolStripMenuItem4.Text = "الطلبات القائمة";
                    toolStripMenuItem5.Text = "الصفقات اليومية";
                    toolStripMenuItem6.Text = "عرض جميع الطلبات";
                    toolStripMenuItem7.Text = "الرصيد المالي";
                    toolStripMenuItem8.Text = "رصيد الأسهم";
                    toolStripMenuItem9.Text = "تحويل عملة";
                    toolStripMenuItem14.Text = "إحائيات الأسهم";
                    toolStripMenuItem15.Text = "إحصائيات المؤشر";
                    toolStripMenuItem16.Text = "عمق السوق";
                    toolStripMenuItem17.Text = "المؤشرات";
                    toolStripMenuItem11.Text = "تنبيهات";
                    toolStripMenuItem10.Text = "الأخبار";
                    tradesHistoricalToolStripMenuItem.Text = "عرض جميع الصفقات";
                    toolStripMenuItem18.Text = "عرض مراقب التداول";
                    toolStripMenuItem19.Text = "إعدادات المستخدم";
                    toolStripMenuItem20.Text = "تغيير كلمة المرور";
                    toolStripMenuItem12.Text = "كشف حساب";
                    toolStripMenuItem13.Text = "المحفظة";
                    this.checkForUpdateToolStripMenuItem.Text = "تحديث";
                    // The customization panel turns right-to-left here. The English branch does
                    // not set this panel or marketDateTimeLbl's direction, so both keep whatever
                    // the last call gave them.
                    this.preDefinedCustomizationPanel.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            }
            else if (language == "English")
            {
                // The English branch undoes the right-to-left settings and uses fixed left-side X
                // values rather than mirroring, so it gives the same positions whichever language
                // was active before.
                this.RightToLeft = RightToLeft.No;
                // Demo accounts show only the English name. Others get the name and then the
                // account number, as in name/1234, the reverse of the Arabic order.
                labelName.Text = EnglishCustomerName;
                if (!isDemoAccount)
                {
                    labelName.Text = EnglishCustomerName + "/" + AccountNumber;
                }
                this.labelTitle.Text = CompanyEnglishName;
                // English captions for the buy and sell order form labels. The positions of these
                // labels are set further down.
                ordersPanelBuyLblDate.Text = "Date";
                ordersPanelBuyLblPrice.Text = "Price";
                ordersPanelBuyLblQuantity.Text = "Quantity";
                ordersPanelBuyLblSymbol.Text = "Symbol";
                ordersPanelBuyLblValidity.Text = "Validity";
                ordersPanelBuyLblValue.Text = "Value";
                ordersPanelSellLblDate.Text = "Date";
                ordersPanelSellLblPrice.Text = "Price";
                ordersPanelSellLblQuantity.Text = "Quantity";
                ordersPanelSellLblSymbol.Text = "Symbol";
                ordersPanelSellLblValidity.Text = "Validity";
                ordersPanelSellLblValue.Text = "Value";
                // Orders panel back to left-to-right: tabs on the left with offset 50, and content
                // docked right for both the buy and sell panels.
                this.ordersPanel.RightToLeft = RightToLeft.No;
                this.ordersPanel.ItemsOffset = 50;
                this.ordersPanel.TabsPosition = Telerik.WinControls.UI.TabPositions.Left;
                ordersPanelBuy.ContentPanel.Dock = DockStyle.Right;
                this.ordersPanelBuy.ContentPanel.RightToLeft = RightToLeft.No;
                ordersPanelSell.ContentPanel.Dock = DockStyle.Right;
                this.ordersPanelSell.ContentPanel.RightToLeft = RightToLeft.No;
                // In full screen the date-time label goes 150 pixels left of the market watch tab
                // strip's right edge at Y −1, so an 800-wide strip gives X 650.
                if (FullScreen)
                {
                    marketDateTimeLbl.Location = new Point(radTabStripMarketWatchstate.Size.Width-150, -1);
                }
                // Caption labels return to X 3. Their values go to X 46 for the market figures and
                // X 71 for the index figures below, which undoes any mirroring from an earlier
                // Arabic call.
                label14.Text = "Value:";
                label14.Location = new Point(3, label14.Location.Y);
                marketValueLbl.Location = new Point(46, marketValueLbl.Location.Y);

                label12.Text = "Volume:";
                label12.Location = new Point(3, label12.Location.Y);
                marketVolumeLbl.Location = new Point(46, marketVolumeLbl.Location.Y);
                label10.Text = "Trades";
                label10.Location = new Point(3, label10.Location.Y);
                marketTradesLbl.Location = new Point(46, marketTradesLbl.Location.Y);
                label8.Text = "Status";
                label8.Location = new Point(3, label8.Location.Y);
                marketStatusLbl.Location = new Point(46, marketStatusLbl.Location.Y);
                label222.Text = "Index Value:";
                label222.Location = new Point(3, label222.Location.Y);
                // Index values start at X 71, further right than the market values at 46.
                indexValueLbl.Location = new Point(71, indexValueLbl.Location.Y);
                label22.Text = "Direction:";
                label22.Location = new Point(3, label22.Location.Y);
                indexDirpictureBox.Location = new Point(71, indexDirpictureBox.Location.Y);
                label20.Text = "Initial Value:";
                label20.Location = new Point(3, label20.Location.Y);
                indexInitialLbl.Location = new Point(71, indexInitialLbl.Location.Y);
                label24.Text = "Net Change:";
                label24.Location = new Point(3, label24.Location.Y);
                indexNetChngLbl.Location = new Point(71, indexNetChngLbl.Location.Y);
                label26.Text = "Change%";
                label26.Location = new Point(3, label26.Location.Y);
                indexChngPercentLbl.Location = new Point(71, indexChngPercentLbl.Location.Y);
                label28.Text = "High Index:";
                label28.Location = new Point(3, label28.Location.Y);
                indexHighLbl.Location = new Point(71, indexHighLbl.Location.Y);
                label1.Text = "Low Index:";
                label1.Location = new Point(3, label1.Location.Y);
                indexLowLbl.Location = new Point(71, indexLowLbl.Location.Y);
                // Explorer group texts, addressed by position as in the Arabic branch.
                ultraExplorerBar1.Groups[0].Text = "PSE";
                ultraExplorerBar1.Groups[1].Text = "Index Info";
                ultraExplorerBar1.Groups[2].Text = "My Commands";
                // Indicators and captions return to the near side for the same three group boxes
                // the Arabic branch moved to the far side.
                groupBoxDashLeft.ExpansionIndicator = Infragistics.Win.Misc.GroupBoxExpansionIndicator.Near;
                groupBoxDashRight.ExpansionIndicator = Infragistics.Win.Misc.GroupBoxExpansionIndicator.Near;
                ultraExpandableGroupBoxDashBoard.ExpansionIndicator = Infragistics.Win.Misc.GroupBoxExpansionIndicator.Near;

                ultraExpandableGroupBoxDashBoard.Text = "Financial Info Board";
                groupBoxDashLeft.Text = "Market Depth";
                groupBoxDashLeft.CaptionAlignment = GroupBoxCaptionAlignment.Near;
                groupBoxDashRight.CaptionAlignment = GroupBoxCaptionAlignment.Near;
                ultraExpandableGroupBoxDashBoard.CaptionAlignment = GroupBoxCaptionAlignment.Near;
                groupBoxDashRight.Text = "Statistics";
                tabItem13.Text = "Market By Price";
                tabItem14.Text = "Market By Orders";
                label19.Text = "symbol";
                // label19 goes to X 10, and the depth symbol combo starts 5 pixels past the
                // label's right edge, so a 40-wide label puts the combo at 55.
                label19.Location = new Point(10, label19.Location.Y);
                radComboBoxDepthPriceSymbols.Location = new Point(label19.Location.X + label19.Width + 5, radComboBoxDepthPriceSymbols.Location.Y);
                // Balance tab texts by position 0 and 1.
                BalancesTab.Items[0].Text = "Financisl Balance";
                BalancesTab.Items[1].Text = "Share Balance";
                radButtonBuy.Text = "Buy Order";
                radButtonBuyReset.Text = "Reset";
                radButtonSell.Text = "Sell Order";
                radButtonSellReset.Text = "Reset";
                // Same layout load as the Arabic branch. Here the inner test picks the English
                // folder, so the path is FolderPath\English\<customizationName>.xml; any exception
                // sends control to the fallback without logging.
                try
                {
                    string layoutFile = "";

                    if (language == "Arabic")
                    {
                        layoutFile = FolderPath + "\\Arabic";
                    }
                    else
                    {
                        layoutFile = FolderPath + "\\English";
                    }
                    MarketWatchGrid.DisplayLayout.LoadFromXml(layoutFile + "\\" + customizationName + ".xml", PropertyCategories.All);
                }
                catch
                {
                    // The fallback reverses columns only when switchToEng is true, the opposite of
                    // the Arabic fallback's condition, and then applies default widths.
                    if (switchToEng)
                    {
                        MKkMinWidth = MarketWatchGrid.DisplayLayout.Bands[0].Columns.Count;
                        sectionCount = MKkMinWidth - 1;
                        for (int index = 0; index < MKkMinWidth / 2; index++)
                        {
                            MarketWatchGrid.DisplayLayout.Bands[0].Columns[index].Swap(MarketWatchGrid.DisplayLayout.Bands[0].Columns[sectionCount--]);
                        }
                    }

                    // Direction gets 30 pixels here, against 45 in the Arabic fallback. The other
                    // widths match the Arabic defaults.
                    MarketWatchGrid.DisplayLayout.Bands[0].Columns["Direction"].Width = 30;
                    MarketWatchGrid.DisplayLayout.Bands[0].Columns["Trades"].Width = 50;
                    MarketWatchGrid.DisplayLayout.Bands[0].Columns["Volume"].Width = 70;
                    MarketWatchGrid.DisplayLayout.Bands[0].Columns["Value"].Width = 80;
                    MarketWatchGrid.DisplayLayout.Bands[0].Columns["Symbol"].Width = 60;
                }
                // English captions for every market watch column, including SymbolState, LimitUp
                // and LimitDown, which the Arabic branch sets only in its fallback. Some captions
                // use \r\n and others \n to split the header over two lines. Each key must exist
                // in band 0.
                MarketWatchGrid.DisplayLayout.Bands[0].Columns["Symbol"].Header.Caption = "Symbol";
                MarketWatchGrid.DisplayLayout.Bands[0].Columns["BidVol"].Header.Caption = "Bid\r\nVol";
                MarketWatchGrid.DisplayLayout.Bands[0].Columns["BidPrice"].Header.Caption = "Best\r\nBid";
                MarketWatchGrid.DisplayLayout.Bands[0].Columns["AskVol"].Header.Caption = "Offer\r\nVol";
                MarketWatchGrid.DisplayLayout.Bands[0].Columns["AskPrice"].Header.Caption = "Best\r\nOffer";
                MarketWatchGrid.DisplayLayout.Bands[0].Columns["LastTrade"].Header.Caption = "Last\nTrade";
                MarketWatchGrid.DisplayLayout.Bands[0].Columns["Direction"].Header.Caption = "Dir.";
                MarketWatchGrid.DisplayLayout.Bands[0].Columns["NetChange"].Header.Caption = "Net\r\nChg";
                MarketWatchGrid.DisplayLayout.Bands[0].Columns["Change%"].Header.Caption = "Chg%";
                MarketWatchGrid.DisplayLayout.Bands[0].Columns["Trades"].Header.Caption = "Trades\r\nCount";
                MarketWatchGrid.DisplayLayout.Bands[0].Columns["Volume"].Header.Caption = "Total\r\nVolume";
                MarketWatchGrid.DisplayLayout.Bands[0].Columns["Value"].Header.Caption = "Total\r\nValue (USD)";
                MarketWatchGrid.DisplayLayout.Bands[0].Columns["LastClose"].Header.Caption = "Previous\nClose";
                MarketWatchGrid.DisplayLayout.Bands[0].Columns["High"].Header.Caption = "High\nPrice";
                MarketWatchGrid.DisplayLayout.Bands[0].Columns["Low"].Header.Caption = "Low\nPrice";
                MarketWatchGrid.DisplayLayout.Bands[0].Columns["PERatio"].Header.Caption = "P/E\nRatio";
                MarketWatchGrid.DisplayLayout.Bands[0].Columns["Wk50High"].Header.Caption = "52W\nHigh";
                MarketWatchGrid.DisplayLayout.Bands[0].Columns["Wk50Low"].Header.Caption = "52W\nLow";
                MarketWatchGrid.DisplayLayout.Bands[0].Columns["LastTradeVolume"].Header.Caption = "Last Trade\nVolume";
                MarketWatchGrid.DisplayLayout.Bands[0].Columns["SymbolState"].Header.Caption = "State";
                MarketWatchGrid.DisplayLayout.Bands[0].Columns["LimitUp"].Header.Caption = "Limit\nUP";
                MarketWatchGrid.DisplayLayout.Bands[0].Columns["LimitDown"].Header.Caption = "Limit\nDown";
                // Panel header and historical tab captions.
                radPanelMarketWatchHeader.Text = "Market Watch";
                tabItemIndexHistorical.Text = "Index Historical";
                tabItemSymbolHistorical.Text = "Symbol Historical";
                label18.Text = "Index";
                ShowResultDropDownButton.Text = "Show";
                radButtonWeek.Text = "This Week";
                radButtonMonth.Text = "This Month";
                radButtonYear.Text = "This Year";
                radButtonToday.Text = "Today";
                label9.Text = "From";
                label7.Text = "Symbol";
                label17.Text = "To";
                // The filter row is chained left to right from X 5. Each control starts at the
                // previous control's X plus width, with 4-pixel gaps before the From and To labels
                // and 10 before Show. label7 at 5 with width 40 puts the symbol combo at 45, and a
                // 120-wide combo then puts label9 at 169.
                label7.Location = new Point(5, label7.Location.Y);
                radComboBoxSymbolsHist.Location = new Point(label7.Location.X+label7.Width, radComboBoxSymbolsHist.Location.Y);
                label9.Location = new Point(radComboBoxSymbolsHist.Location.X + radComboBoxSymbolsHist.Width + 4, radComboBoxSymbolsHist.Location.Y);
                radDateTimePickerFromDate.Location = new Point(label9.Location.X + label9.Width, radDateTimePickerFromDate.Location.Y);
                label17.Location = new Point(radDateTimePickerFromDate.Location.X + radDateTimePickerFromDate.Width+4, label17.Location.Y);
                radDateTimePickerToDate.Location = new Point(label17.Location.X + label17.Width, radDateTimePickerToDate.Location.Y);
                ShowResultDropDownButton.Location = new Point(radDateTimePickerToDate.Location.X + radDateTimePickerToDate.Width + 10, ShowResultDropDownButton.Location.Y);
                // Preset buttons get the same Tahoma 8 regular font and PreferredSize width
                // treatment as in the Arabic branch, now sized for the English text.
                radButtonLastMonth.Text = "Last Month";
                radButtonLastMonth.Font = new Font("Tahoma", 8, FontStyle.Regular);
                radButtonLastMonth.Size = new Size(radButtonLastMonth.PreferredSize.Width, radButtonLastMonth.Height);
                radButtonLast2Month.Text = "Last 2 Months";
                radButtonLast2Month.Font = new Font("Tahoma", 8, FontStyle.Regular);
                radButtonLast2Month.Size = new Size(radButtonLast2Month.PreferredSize.Width, radButtonLast2Month.Height);
                radButtonLast3Month.Text = "Last 3 Months";
                radButtonLast3Month.Font = new Font("Tahoma", 8, FontStyle.Regular);
                radButtonLast3Month.Size = new Size(radButtonLast3Month.PreferredSize.Width, radButtonLast3Month.Height);
                radButton1Quarter.Text = "1st Quarter";
                radButton1Quarter.Font = new Font("Tahoma", 8, FontStyle.Regular);
                radButton1Quarter.Size = new Size(radButton1Quarter.PreferredSize.Width, radButton1Quarter.Height);
                radButton2Quarter.Text = "2nd Quarter";
                radButton2Quarter.Font = new Font("Tahoma", 8, FontStyle.Regular);
                radButton2Quarter.Size = new Size(radButton2Quarter.PreferredSize.Width, radButton2Quarter.Height);
                radButton3Quarter.Text = "3rd Quarter";
                radButton3Quarter.Font = new Font("Tahoma", 8, FontStyle.Regular);
                radButton3Quarter.Size = new Size(radButton3Quarter.PreferredSize.Width, radButton3Quarter.Height);
                radButtonYearAgo.Text = "Year Ago";
                radButtonYearAgo.Font = new Font("Tahoma", 8, FontStyle.Regular);
                radButtonYearAgo.Size = new Size(radButtonYearAgo.PreferredSize.Width, radButtonYearAgo.Height);
                // The index label goes to X 10, and the index combo 15 pixels past the label's
                // right edge.
                label18.Location = new Point(10, label18.Location.Y);
                radComboBoxIndex.Location = new Point(label18.Location.X + label18.Width + 15, radComboBoxIndex.Location.Y);
                ordersPanelBuy.Text = "Buy";
                ordersPanelSell.Text = "Sell";
                // Buy form, left to right from X 15. The symbols combo starts 10 pixels past the
                // label's right edge, the validity label 15 past the combo and the validity combo
                // 10 past that label. Later rows reuse these X values as columns.
                ordersPanelBuyLblSymbol.Location = new Point(15, ordersPanelBuyLblSymbol.Location.Y);
                radComboBoxSymbols.Location = new Point(ordersPanelBuyLblSymbol.Location.X + ordersPanelBuyLblSymbol.Width + 10, radComboBoxSymbols.Location.Y);
                ordersPanelBuyLblValidity.Location = new Point(radComboBoxSymbols.Location.X + radComboBoxSymbols.Width + 15, ordersPanelBuyLblValidity.Location.Y);
                radComboBoxValidity.Location = new Point(ordersPanelBuyLblValidity.Location.X + ordersPanelBuyLblValidity.Width + 10, radComboBoxValidity.Location.Y);
                ordersPanelBuyLblPrice.Location = new Point(ordersPanelBuyLblSymbol.Location.X, ordersPanelBuyLblPrice.Location.Y);
                // The price type combo is right-aligned with the symbols combo and the price text
                // box takes the combo's left X, the reverse of the Arabic arrangement.
                radComboBoxPriceType.Location = new Point(radComboBoxSymbols.Location.X+radComboBoxSymbols.Width-radComboBoxPriceType.Width, radComboBoxPriceType.Location.Y);
                radTextBoxPrice.Location = new Point(radComboBoxSymbols.Location.X, radTextBoxPrice.Location.Y);
                ordersPanelBuyLblDate.Location = new Point(ordersPanelBuyLblValidity.Location.X, ordersPanelBuyLblDate.Location.Y);
                radDateTimePickerBuy.Location = new Point(radComboBoxValidity.Location.X, radDateTimePickerBuy.Location.Y);
                ordersPanelBuyLblQuantity.Location = new Point(ordersPanelBuyLblSymbol.Location.X, ordersPanelBuyLblQuantity.Location.Y);
                radTextBoxQuantity.Location = new Point(radComboBoxSymbols.Location.X, radTextBoxQuantity.Location.Y);
                ordersPanelBuyLblValue.Location = new Point(ordersPanelBuyLblSymbol.Location.X, ordersPanelBuyLblValue.Location.Y);
                radTextBoxValue.Location = new Point(radComboBoxSymbols.Location.X, radTextBoxValue.Location.Y);
                // The Buy button goes 20 pixels right of the value box's right edge, and reset 10
                // pixels right of Buy. A value box at 100 with width 150 puts Buy at 270.
                radButtonBuy.Location = new Point(radTextBoxValue.Location.X + radTextBoxValue.Width + 20, radButtonBuy.Location.Y);
                radButtonBuyReset.Location = new Point(radButtonBuy.Location.X + radButtonBuy.Width + 10, radButtonBuyReset.Location.Y);
                // The sell form repeats the same left-to-right chain and gaps with its own
                // controls.
                ordersPanelSellLblSymbol.Location = new Point(15, ordersPanelSellLblSymbol.Location.Y);
                radComboBoxSymbolsSell.Location = new Point(ordersPanelSellLblSymbol.Location.X + ordersPanelSellLblSymbol.Width + 10, radComboBoxSymbolsSell.Location.Y);
                ordersPanelSellLblValidity.Location = new Point(radComboBoxSymbolsSell.Location.X + radComboBoxSymbolsSell.Width + 15, ordersPanelSellLblValidity.Location.Y);
                radComboBoxValiditySell.Location = new Point(ordersPanelSellLblValidity.Location.X + ordersPanelSellLblValidity.Width + 10, radComboBoxValiditySell.Location.Y);
                ordersPanelSellLblPrice.Location = new Point(ordersPanelSellLblSymbol.Location.X, ordersPanelSellLblPrice.Location.Y);
                radComboBoxPriceTypeSell.Location = new Point(radComboBoxSymbolsSell.Location.X+radComboBoxSymbolsSell.Width- radComboBoxPriceTypeSell.Width, radComboBoxPriceTypeSell.Location.Y);
                radTextBoxPriceSell.Location = new Point(radComboBoxSymbolsSell.Location.X, radTextBoxPriceSell.Location.Y);
                ordersPanelSellLblDate.Location = new Point(ordersPanelSellLblValidity.Location.X, ordersPanelSellLblDate.Location.Y);
                radDateTimePicker1Sell.Location = new Point(radComboBoxValiditySell.Location.X, radDateTimePicker1Sell.Location.Y);
                ordersPanelSellLblQuantity.Location = new Point(ordersPanelSellLblSymbol.Location.X, ordersPanelSellLblQuantity.Location.Y);
                radTextBoxQuantitySell.Location = new Point(radComboBoxSymbolsSell.Location.X, radTextBoxQuantitySell.Location.Y);
                ordersPanelSellLblValue.Location = new Point(ordersPanelSellLblSymbol.Location.X, ordersPanelSellLblValue.Location.Y);
                radTextBoxValueSell.Location = new Point(radComboBoxSymbolsSell.Location.X, radTextBoxValueSell.Location.Y);
                radButtonSell.Location = new Point(radTextBoxValueSell.Location.X + radTextBoxValueSell.Width + 20, radButtonSell.Location.Y);
                radButtonSellReset.Location = new Point(radButtonSell.Location.X + radButtonSell.Width + 10, radButtonSellReset.Location.Y);
                // Same unconditional swap loop as the Arabic branch, so switching language always
                // flips this grid's column order once more.
                if (SymbolHistoricalGrid.DisplayLayout.Bands[0].Columns != null)
                {
                    MKkMinWidth = SymbolHistoricalGrid.DisplayLayout.Bands[0].Columns.Count;
                    sectionCount = MKkMinWidth - 1;
                    for (int index = 0; index < MKkMinWidth / 2; index++)
                    {
                        SymbolHistoricalGrid.DisplayLayout.Bands[0].Columns[index].Swap(SymbolHistoricalGrid.DisplayLayout.Bands[0].Columns[sectionCount--]);
                    }
                  
                    
                    if (SymbolHistoricalGrid.DisplayLayout.Bands[0].Columns.Count > 0)
                    {
                    SymbolHistoricalGrid.DisplayLayout.Bands[0].Columns["Date"].Header.Caption = "Date";
                    SymbolHistoricalGrid.DisplayLayout.Bands[0].Columns["Price"].Header.Caption = "Price";
                    SymbolHistoricalGrid.DisplayLayout.Bands[0].Columns["Quantity"].Header.Caption = "Quantity";
                }
                }
                // The index historical grid is flipped again and then captioned when it has
                // columns.
                if (IndexHistoricalGrid.DisplayLayout.Bands[0].Columns != null)
                {
                    MKkMinWidth = IndexHistoricalGrid.DisplayLayout.Bands[0].Columns.Count;
                    sectionCount = MKkMinWidth - 1;
                    for (int index = 0; index < MKkMinWidth / 2; index++)
                    {
                        IndexHistoricalGrid.DisplayLayout.Bands[0].Columns[index].Swap(IndexHistoricalGrid.DisplayLayout.Bands[0].Columns[sectionCount--]);
                    }
                    
                    if (IndexHistoricalGrid.DisplayLayout.Bands[0].Columns.Count > 0)
                    {
                    IndexHistoricalGrid.DisplayLayout.Bands[0].Columns["Date"].Header.Caption = "Date";
                    IndexHistoricalGrid.DisplayLayout.Bands[0].Columns["Value"].Header.Caption = "Value";
                }
                }
                // English depth captions by position, with the same six-column expectation on
                // DepthPriceGrid when DepthOrdersGrid has columns.
                if (DepthOrdersGrid.DisplayLayout.Bands[0].Columns != null)
                {
                    if (DepthOrdersGrid.DisplayLayout.Bands[0].Columns.Count > 0)
                    {
                        DepthOrdersGrid.DisplayLayout.Bands[0].Columns[0].Header.Caption = "Offer Orders\n   Price";
                        DepthOrdersGrid.DisplayLayout.Bands[0].Columns[1].Header.Caption = "Offer orders\n  Volume";
                        DepthOrdersGrid.DisplayLayout.Bands[0].Columns[2].Header.Caption = "Bid Orders \n  Price";
                        DepthOrdersGrid.DisplayLayout.Bands[0].Columns[3].Header.Caption = "Bid Orders\n  Volume";

                        DepthPriceGrid.DisplayLayout.Bands[0].Columns[0].Header.Caption = "Best\n Bid";
                        DepthPriceGrid.DisplayLayout.Bands[0].Columns[1].Header.Caption = " Bid \nOffer";
                        DepthPriceGrid.DisplayLayout.Bands[0].Columns[2].Header.Caption = " Bid\nVolume";
                        DepthPriceGrid.DisplayLayout.Bands[0].Columns[3].Header.Caption = " Best\n Offer";
                        DepthPriceGrid.DisplayLayout.Bands[0].Columns[4].Header.Caption = " Offer\n Orders";
                        DepthPriceGrid.DisplayLayout.Bands[0].Columns[5].Header.Caption = " Offer\n Volume";
                    }
                }
                // FinancialBalanceGrid is flipped and captioned by key.
                if (FinancialBalanceGrid.DisplayLayout.Bands[0].Columns != null)
                {
                    MKkMinWidth = FinancialBalanceGrid.DisplayLayout.Bands[0].Columns.Count;
                    sectionCount = MKkMinWidth - 1;
                    for (int index = 0; index < MKkMinWidth / 2; index++)
                    {
                        FinancialBalanceGrid.DisplayLayout.Bands[0].Columns[index].Swap(FinancialBalanceGrid.DisplayLayout.Bands[0].Columns[sectionCount--]);
                    }
                  
                    
                    if (FinancialBalanceGrid.DisplayLayout.Bands[0].Columns.Count > 0)
                    {
                    FinancialBalanceGrid.DisplayLayout.Bands[0].Columns["FinancialBalance"].Header.Caption = "Financisl\nBalance";
                    FinancialBalanceGrid.DisplayLayout.Bands[0].Columns["BuyingPower"].Header.Caption = "Buying\nPower";
                    FinancialBalanceGrid.DisplayLayout.Bands[0].Columns["PendingBuy"].Header.Caption = "Pending\nBuy";
                    FinancialBalanceGrid.DisplayLayout.Bands[0].Columns["FilledSell"].Header.Caption = "Filled\nSell";
                    FinancialBalanceGrid.DisplayLayout.Bands[0].Columns["CurrencySymbol"].Header.Caption = "Currency";
                }
                }
                // ShareBalanceGrid is flipped and captioned by key, with SymbolName shown as the
                // share name.
                if (ShareBalanceGrid.DisplayLayout.Bands[0].Columns != null)
                {
                    MKkMinWidth = ShareBalanceGrid.DisplayLayout.Bands[0].Columns.Count;
                    sectionCount = MKkMinWidth - 1;
                    for (int index = 0; index < MKkMinWidth / 2; index++)
                    {
                        ShareBalanceGrid.DisplayLayout.Bands[0].Columns[index].Swap(ShareBalanceGrid.DisplayLayout.Bands[0].Columns[sectionCount--]);
                    }
                 
                    
                    if (ShareBalanceGrid.DisplayLayout.Bands[0].Columns.Count > 0)
                    {
                    ShareBalanceGrid.DisplayLayout.Bands[0].Columns["Symbol"].Header.Caption = "Share";
                    ShareBalanceGrid.DisplayLayout.Bands[0].Columns["ShareBalance"].Header.Caption = "Balance";
                    ShareBalanceGrid.DisplayLayout.Bands[0].Columns["SharesTotal"].Header.Caption = "Shares\nTotal";
                    ShareBalanceGrid.DisplayLayout.Bands[0].Columns["PendingSell"].Header.Caption = "Pending\nShare Sell";
                    ShareBalanceGrid.DisplayLayout.Bands[0].Columns["FilledBuy"].Header.Caption = "Filled\nBuy";
                    ShareBalanceGrid.DisplayLayout.Bands[0].Columns["SymbolName"].Header.Caption = "Share Name";
                }
                }
                // Context menu texts in English.
                sellToolStripMenuItem.Text = "Sell";
                buyToolStripMenuItem.Text = "Buy";
                goToToolStripMenuItem.Text = "Go To";
                accountSheetToolStripMenuItem.Text = "Account Sheet";
                portfolioToolStripMenuItem.Text = "Portfolio";
                ordersListToolStripMenuItem.Text = "Order List";
                dailyTradesToolStripMenuItem.Text = "Daily Trades";
                outstandingOrdersToolStripMenuItem.Text = "Outstanding Orders";
                financialBalanceToolStripMenuItem.Text = "Financial Balance";
                shareBalanceToolStripMenuItem.Text = "Share Balance";
                currencyExchangeToolStripMenuItem.Text = "Currency Exchange";
                indicesToolStripMenuItem.Text = "Indices";
                notificationsToolStripMenuItem.Text = "Notifications";
                newsToolStripMenuItem.Text = "News";


                // Grid option and font size menu texts in English.
                this.autoFitToolStripMenuItem.Text = "Auto Fit Columns";
                this.columnChooserToolStripMenuItem1.Text = "Column Chooser";
                this.showAllColumnsToolStripMenuItem.Text = "Show All Columns";
                this.exportToExcelToolStripMenuItem.Text = "Export To Excel";
                this.mWFontToolStripMenuItem.Text = "MW Font";
                this.fullScreenToolStripMenuItem.Text = "Full Screen";
                this.marketInfoToolStripMenuItem.Text = "Market Info";
                this.financialBoardToolStripMenuItem.Text = "Financial Board";
                this.highLightChangedSymbolToolStripMenuItem.Text = "High Light Change Row";
               
                this.largeToolStripMenuItem.Text = "Large";
                this.mediumToolStripMenuItem.Text = "Medium";
                this.smallToolStripMenuItem.Text = "Small";
                this.boldToolStripMenuItem.Text = "Bold";




                // The main menu returns to left-to-right, and the remaining lines set menu
                // captions only.
                menuStripMainMenu.RightToLeft = RightToLeft.No;
                OrdersToolStripMenuItem.Text = "Orders ";
                StatisticToolStripMenuItem.Text = "statistics";
                ProfileToolStripMenuItem.Text = "Profile";
                helpToolStripMenuItem.Text = "Help";
                logOutToolStripMenuItem.Text = "Log Out";
                toolStripMenuItem2.Text = "ِBuy"; toolStripMenuItem3.Text = "Sell";
                toolStripMenuItem4.Text = "Outstanding Orders";
                toolStripMenuItem5.Text = "Daily Trades";
                toolStripMenuItem6.Text = "List All Orders";
                toolStripMenuItem7.Text = "Financial Balance";
                toolStripMenuItem8.Text = "Share Balance";
                toolStripMenuItem9.Text = "Money Exchange";
                toolStripMenuItem14.Text = "Symbol Statistics";
                toolStripMenuItem15.Text = "Index Statistics";
                toolStripMenuItem16.Text = "Market Depth";
                toolStripMenuItem17.Text = "Indices";
                toolStripMenuItem11.Text = "Notification";
                toolStripMenuItem10.Text = "News";
                tradesHistoricalToolStripMenuItem.Text = "Trades Historical";
                toolStripMenuItem18.Text = "Market Watch View ";
                toolStripMenuItem19.Text = "User Settings";
                toolStripMenuItem20.Text = "Change Password";
                toolStripMenuItem12.Text = "Account Sheet";
                toolStripMenuItem13.Text = "Portfolio";
                this.checkForUpdateToolStripMenuItem.Text = "Check For Update";
            }
            // Runs after the branch for every language value. The ribbon and the price type and
            // validity combo helpers for both the buy and sell forms are called after captions and
            // directions are already set.
            SetRibbonBar();
            this.FillPriceTypeCombo();
            this.FillPriceTypeComboSell();
            this.FillValidityCombo();
            this.FillValidityComboSell();
            // Reassigns the size captured on entry.
            this.Size = new System.Drawing.Size(curWidth, curHight);
            // Makes PanelMain visible again, ending the hidden period that began before the
            // branch.
            PanelMain.Visible = true;
            // In full screen the center split container is made visible. Otherwise its visibility
            // is left as it was.
            if (FullScreen)
            {
                this.splitContainerCenter.Visible = true;
            }
        }
    }
}
