using System;
using System.Collections;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Telerik.WinControls.UI;

namespace ClientWindowsApplication
{
    public partial class ClientForm : Form
    {
        #region Statistics, news and alerts (server messages)
        /// <summary>
        /// DBO / DBP: the symbol's depth goes into MarketDepthHash (the dashboard's depth tab shows
        /// it). By order, the levels also replace the symbol's rows of OrderBookTable, from which
        /// the open MarketDepth windows rebuild their grids.
        /// </summary>
        private void DepthMessage(string[] fields, bool byPrice)
        {
            string symbol = byPrice ? client.MarketDepthPrice(fields, MarketDepthHash) : client.MarketDepthOrders(fields, MarketDepthHash);
            if (!byPrice)
            {
                foreach (DataRow row in OrderBookTable.Select("Symbol='" + symbol.Replace("'", "''") + "'"))
                    OrderBookTable.Rows.Remove(row);
                int number = 0;
                foreach (DataRow level in ((global::Client.MarketDepth)MarketDepthHash[symbol]).MarketDepthOrder.Rows)
                    for (int side = 0; side < 2; side++)
                        if (level[side * 2 + 1] is double && (double)level[side * 2 + 1] > 0)
                            OrderBookTable.Rows.Add("", "", (++number).ToString(), side == 0 ? "S" : "B", level[side * 2 + 1].ToString(), level[side * 2].ToString(), symbol);
                UpdateMarketDepthOrderbook(symbol, false, fields);
            }
            ShowDashboardDepth();
        }

        /// <summary>The dashboard's depth tab shows the depth of the symbol chosen in its combo.</summary>
        private void ShowDashboardDepth()
        {
            RadComboBoxItem item = radComboBoxDepthPriceSymbols.SelectedItem as RadComboBoxItem;
            if (item == null || !MarketDepthHash.ContainsKey(item.Text))
                return;
            global::Client.MarketDepth depth = (global::Client.MarketDepth)MarketDepthHash[item.Text];
            DepthOrdersGrid.DataSource = depth.MarketDepthOrder;
            DepthPriceGrid.DataSource = depth.MarketDepthPrice;
        }

        /// <summary>
        /// END (248 lists the batch's types): after the login the ready symbols are kept for the
        /// windows' symbol lists and the dashboard's symbol combos get the symbols; after the SHR /
        /// IHR replies the history windows and the dashboard draw them (an empty period gives an
        /// empty grid).
        /// </summary>
        private void BatchEnded(string types)
        {
            // Runs before the login completes, so nothing of it may stop that.
            try
            {
                string[] list = types.Split(',');
                if (Array.IndexOf(list, "LA") >= 0)
                    readySymbolRows = SymbolInfoTable.Select("State='Ready'");
                if (Array.IndexOf(list, "LA") >= 0 && radComboBoxDepthPriceSymbols.DataSource == null)
                {
                    ArrayList symbols = new ArrayList();
                    foreach (DataRow row in SymbolInfoTable.Rows)
                        symbols.Add(row["Symbol"].ToString());
                    radComboBoxDepthPriceSymbols.DataSource = symbols;
                    radComboBoxSymbolsHist.DataSource = symbols.Clone();
                    radComboBoxDepthPriceSymbols.SelectedIndexChanged += (s, e) => ShowDashboardDepth();
                    ShowDashboardDepth();
                }
                if (Array.IndexOf(list, "SHR") >= 0)
                {
                    if (symbolHistoricalForm != null && !symbolHistoricalForm.IsDisposed)
                        symbolHistoricalForm.DrawChart();
                    SymbolHistoricalGrid.DataSource = SymbolHistoricalTable;
                    DrawDashboardChart();
                }
                if (Array.IndexOf(list, "IHR") >= 0 && indexHistoricalForm != null && !indexHistoricalForm.IsDisposed)
                    indexHistoricalForm.DrawChart();
            }
            catch (Exception ex)
            {
                WriteToLogFile("BatchEnded", ex.ToString());
            }
        }

        /// <summary>The dashboard chart: the prices of SymbolHistoricalTable, one point per row.</summary>
        private void DrawDashboardChart()
        {
            int size = SymbolHistoricalTable.Rows.Count;
            if (size == 0)
                return;
            double[] x = new double[size], y = new double[size];
            string[] labels = new string[size];
            for (int i = 0; i < size; i++)
            {
                x[i] = i;
                y[i] = double.Parse(SymbolHistoricalTable.Rows[i]["Price"].ToString());
                labels[i] = SymbolHistoricalTable.Rows[i]["Date"].ToString().Split(' ')[0];
            }
            chartDisplayerSymbolHistorical.DrawChartXY(x, y, labels, x, "", Math.Floor(Min(y)) - 1, Math.Ceiling(Max(y)) + 1, (byte)Math.Max(1, Math.Min(255, size / 10)), 1, true, Telerik.Charting.ChartSeriesType.Area);
        }

        private static double Min(double[] values) { double min = double.MaxValue; foreach (double v in values) min = Math.Min(min, v); return min; }
        private static double Max(double[] values) { double max = double.MinValue; foreach (double v in values) max = Math.Max(max, v); return max; }

        /// <summary>
        /// NW: the item goes into NewsTable with its title (125) and ticker flag (414); a ticker
        /// item scrolls on rotatorNews. One arriving after the login raises the news alert.
        /// </summary>
        private void NewsMessage(string[] fields)
        {
            client.News(fields, NewsTable, dateTimeFormat);
            string title = GetTagValue(fields, "125");
            DataRow row = NewsTable.Rows[NewsTable.Rows.Count - 1];
            row["Title"] = title;
            row["IsRotator"] = GetTagValue(fields, "414");
            if (GetTagValue(fields, "414") == "True")
                rotatorNews.Rotator_AddNewItem(title, GetTagValue(fields, "233"), "", 0, 0, ImageLayout.None, Font.FontFamily, Color.Black, FontStyle.Bold, 9F);
            if (LoginEnd)
                NewsWindow.Show(language == "Arabic" ? "خبر جديد" : "News", title);
        }

        /// <summary>NT: into NotificationsTable; one arriving after the login raises the notification alert.</summary>
        private void NotificationMessage(string[] fields)
        {
            client.Notifications(fields, NotificationsTable, dateTimeFormat);
            if (LoginEnd)
                NotificationWindow.Show(language == "Arabic" ? "تنبيه" : "Notification", GetTagValue(fields, "231"));
        }

        /// <summary>
        /// NEWsDet reply (245 id, 125 text): NewsDetails opens with the item's title, found in
        /// NewsTable by id (a request from the News window) or else the ticker item clicked.
        /// </summary>
        private void NewsDetailsReply(string[] fields)
        {
            DataRow[] rows = NewsTable.Select("News='" + GetTagValue(fields, "245").Replace("'", "''") + "'");
            string title = rows.Length > 0 ? rows[0]["Title"].ToString() : itemDataText;
            newsDetails = new NewsDetails(this, title, GetTagValue(fields, "125"));
            newsDetails.Show();
        }
        #endregion
    }
}
