using System;
using System.Data;
using System.Drawing;
using System.Security.AccessControl;
using System.Windows.Forms;
using ChartDisplayer;
using Client;
using FormStayle;
using GetNumberInChar;
using Microsoft.Win32;
using windowsGenericDLL;
using System.Collections;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using Telerik.WinControls.UI;
using System.IO.Compression;
using Infragistics.Win;
using Infragistics.Win.UltraWinExplorerBar;
using Telerik.WinControls;
using Kjs.AppLife.Update.Controller;
using UserInactivityMonitoring;

namespace ClientWindowsApplication
{
    public partial class ClientForm : Form
    {
        #region ClientForm_FormClosing
        /// <summary>
        /// Maximizing hides panelUp and gives its 46-pixel band to PanelMain (moved up 46, grown
        /// 46); restoring gives it back. isMaximized makes each shift happen once per change of
        /// state, because Resize keeps firing while the window stays maximized and would otherwise
        /// shift PanelMain again every time.
        /// </summary>
        private void ClientForm_Resize(object sender, EventArgs e)
        {
          
            if (this.WindowState == FormWindowState.Maximized && !isMaximized)
            {
                this.panelUp.Hide();
                this.PanelMain.Location = new Point(this.PanelMain.Location.X, this.PanelMain.Location.Y - 46);
                this.PanelMain.Height = this.PanelMain.Height + 46;
                
                isMaximized = true;
                this.Text = labelTitle.Text;
                FormBorderStyle = System.Windows.Forms.FormBorderStyle.Sizable;
                
            }
            else if (this.WindowState == FormWindowState.Normal && isMaximized)
            {
                this.panelUp.Show();
                this.PanelMain.Location = new Point(this.PanelMain.Location.X, this.PanelMain.Location.Y + 46);
                this.PanelMain.Height = this.PanelMain.Height - 46;
                isMaximized = false;
                // The window has no frame when normal and the Sizable frame only while maximized;
                // the saved placement is applied after the frame is back to None.
                FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
                style.DeSerialisation(this, true);
                
                
            }
            else if (WindowState==FormWindowState.Maximized)
            {
                ShowActiveForm();
            }
            // The rounded region (20 x 20 corners) is fixed to the size it was made with, so it is
            // rebuilt on every resize.
            IntPtr hRgn = ClientForm.CreateRoundRectRgn(0, 0, this.Width, this.Height, 20, 20);
            this.Region = System.Drawing.Region.FromHrgn(hRgn);
            // The Region holds its own data once built, so the GDI handle is freed here; without
            // this each resize leaks one GDI object.
            DeleteObject(hRgn);

        }
        /// <summary>
        /// "all" (any case) lists every column index and unhides every row. For example, 4 columns
        /// give "0,1,2,3". Any other name takes its symbols ('|'-separated) and its column indexes
        /// (','-separated) from its row in customerCustomizationTable. Every failure is only
        /// logged.
        /// </summary>
        public void SetCustomization(string nameOfCustomization)
        {
            try
            {
                this.customizationName = nameOfCustomization;

                string strCustomizationSymbols = "";
                string strCustomizationValue = "";
                string[] splittedCustomizationValue;
                if (nameOfCustomization.ToLower() == "all")
                {
                    for (int i = 0; i < MarketWatchGrid.DisplayLayout.Bands[0].Columns.Count; i++)
                    {
                        if (i == MarketWatchGrid.DisplayLayout.Bands[0].Columns.Count - 1)
                        {
                            strCustomizationValue = strCustomizationValue + i;
                        }
                        else
                        {
                            strCustomizationValue = strCustomizationValue + i + ",";
                        }
                    }
                    for (int rowIndex = 0; rowIndex < MarketWatchGrid.Rows.Count; rowIndex++)
                    {
                        MarketWatchGrid.Rows[rowIndex].Hidden = false;
                    }
                }
                else
                {
                    DataRow[] customerInformationDataRows;
                    // Apostrophes are doubled so the name cannot break the filter expression. For
                    // example, O'Neil becomes 'O''Neil'.
                    customerInformationDataRows = customerCustomizationTable.Select("Name = '" + nameOfCustomization.Replace("'", "''") + "'");
                    // A name with no row makes [0] throw. The outer catch logs it, and only
                    // customizationName has changed by then.
                    strCustomizationSymbols = customerInformationDataRows[0]["Symbols"].ToString();
                    strCustomizationValue = customerInformationDataRows[0]["String"].ToString();

                    // filterRows is rebuilt, so symbols of the previous customization do not carry
                    // over into HideRows.
                    filterRows = new ArrayList();
                    splittedCustomizationValue = strCustomizationSymbols.Split('|');
                    for (int counter = 0; counter < splittedCustomizationValue.Length; counter++)
                    {
                        filterRows.Add(splittedCustomizationValue[counter].ToString());
                    }

                    HideRows();
                }

                // An empty value still splits into one entry, so filterColumns never comes out
                // empty; with no columns it holds a single "".
                splittedCustomizationValue = strCustomizationValue.Split(',');
                filterColumns = new ArrayList();
                for (int counter = 0; counter < splittedCustomizationValue.Length; counter++)
                {
                    filterColumns.Add(splittedCustomizationValue[counter].ToString());
                }

                // A missing or unreadable layout file is ignored, and the grid keeps its current
                // layout. The path is <FolderPath>\Arabic or \English\<name>.xml.
                try
                {
                    string path = "";
                    if (language == "Arabic")
                    {
                        path = FolderPath + "\\Arabic";
                    }
                    else
                    {
                        path = FolderPath + "\\English";
                    }
                    MarketWatchGrid.DisplayLayout.LoadFromXml(path + "\\" + nameOfCustomization + ".xml", PropertyCategories.All);
                }
                catch
                {
                    
                }

                // One comparer instance serves every numeric column. These lines run after the
                // layout load, so the comparers are in place whatever the file held.
                NumberComparer numberComparer = new NumberComparer();
                MarketWatchGrid.DisplayLayout.Bands[0].Columns["BidVol"].SortComparer = numberComparer;
                MarketWatchGrid.DisplayLayout.Bands[0].Columns["BidPrice"].SortComparer = numberComparer;
                MarketWatchGrid.DisplayLayout.Bands[0].Columns["AskVol"].SortComparer = numberComparer;
                MarketWatchGrid.DisplayLayout.Bands[0].Columns["AskPrice"].SortComparer = numberComparer;
                MarketWatchGrid.DisplayLayout.Bands[0].Columns["LastTrade"].SortComparer = numberComparer;
                MarketWatchGrid.DisplayLayout.Bands[0].Columns["NetChange"].SortComparer = numberComparer;
                MarketWatchGrid.DisplayLayout.Bands[0].Columns["Change%"].SortComparer = numberComparer;
                MarketWatchGrid.DisplayLayout.Bands[0].Columns["Trades"].SortComparer = numberComparer;
                MarketWatchGrid.DisplayLayout.Bands[0].Columns["Volume"].SortComparer = numberComparer;
                MarketWatchGrid.DisplayLayout.Bands[0].Columns["Value"].SortComparer = numberComparer;
                MarketWatchGrid.DisplayLayout.Bands[0].Columns["LastClose"].SortComparer = numberComparer;
                MarketWatchGrid.DisplayLayout.Bands[0].Columns["High"].SortComparer = numberComparer;
                MarketWatchGrid.DisplayLayout.Bands[0].Columns["Low"].SortComparer = numberComparer;
                MarketWatchGrid.DisplayLayout.Bands[0].Columns["PERatio"].SortComparer = numberComparer;
                MarketWatchGrid.DisplayLayout.Bands[0].Columns["Wk50High"].SortComparer = numberComparer;
                MarketWatchGrid.DisplayLayout.Bands[0].Columns["Wk50Low"].SortComparer = numberComparer;
                MarketWatchGrid.DisplayLayout.Bands[0].Columns["LimitUp"].SortComparer = numberComparer;
                MarketWatchGrid.DisplayLayout.Bands[0].Columns["LimitDown"].SortComparer = numberComparer;
                MarketWatchGrid.DisplayLayout.Bands[0].Columns["LastTradeVolume"].SortComparer = numberComparer;
            }
            catch (Exception ex)
            {
                this.WriteToLogFile("SetCustomization()", ex.ToString());
            }
        }
        #endregion

        #region button events
        /// <summary>
        /// Toggles between the two languages only. Any other value of language is left as it is,
        /// but the interface is still refreshed. switchToEng is true exactly when moving to
        /// English.
        /// </summary>
        private void radImageButtonElement1_Click_1(object sender, EventArgs e)
        {
            if (language == "Arabic")
            {
                switchToEng = true;
                language = "English";
            }
            else if (language == "English")
            {
                switchToEng = false;
                language = "Arabic";
            }

            SetLanguageInterface();
        }
        #endregion



    }

}
