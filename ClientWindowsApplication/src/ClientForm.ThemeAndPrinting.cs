/*
 * Handles market-watch printing, type-ahead row search in the market-watch grid, news-detail
 * requests and theming for ClientForm. LoadTheme parses the active theme's theme.xml into shared
 * style fields: grid part themes, panel and label colors, and the button style. SetFormTheme,
 * SetButtonTheme and SetGridTheme later copy those fields onto controls, so LoadTheme must run
 * first for theme values to be present. PrintUltraGrid sizes a grid's columns, builds header and
 * footer text on the shared print document and opens the preview, while the PagePrinting handler
 * stamps page numbers as each page prints. The news handler turns a clicked headline into a
 * request that is sent over the server socket and logged with its sequence number.
 */
using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.Net;
using System.Windows.Forms;
using System.Xml;
using Infragistics.Win;
using Infragistics.Win.Printing;
using Infragistics.Win.UltraWinGrid;
using Kjs.AppLife.Update.Controller;
using Rotator;
using Telerik.WinControls.Primitives;
using Telerik.WinControls.UI;
using windowsGenericDLL;
using Client;

namespace ClientWindowsApplication
{
    public partial class ClientForm : Form
    {
        /// <summary>
        /// Shared by forms through ClientForm.style and built once from the xml folder under the
        /// startup path; ClosingDialog passes itself to it on load and again on closing.
        /// </summary>
        public static FormStayle.Style style = new FormStayle.Style(Application.StartupPath + "\\xml");

        private delegate void AddItem(string name, string value1, Color value1Color, Font value1Font, string value2, Color value2Color, Font value2Font, int valuesSize, string imagePath, int imageWidth, int imageHeight, int imageTopMargin, ImageLayout imageLayout, FontFamily fontName, Color fontColor, FontStyle fontStyle, float fontSize);
        private delegate void CheckSecondSocketDelegate();
        private delegate void CloseFormDelegate();
        private delegate void GridDelegate();
        private delegate void receivingDelegate(string message);
        private delegate void receivingDelegateSecondSocket(string message);
        private delegate void receivingSSocketLabelDelegate(string message);

        #region TopTableLayoutPanel functions

        /// <summary>
        /// Prints the market watch grid in landscape with a date-stamped title in Arabic or
        /// English, chosen by language. The left and right header parts stay empty, so
        /// PrintUltraGrid adds no padding lines for them.
        /// </summary>
        private void printToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            string hCenter = "";
            string hRight = "";
            string hLeft = "";

            if (language == "Arabic")
            {
                hCenter = "تقرير شاشة التداول\n" + "التاريخ:" + DateTime.Now.ToShortDateString();
            }
            else
            {
                hCenter = "Market Watch Report\n Date:" + DateTime.Now.ToShortDateString();
            }

            PrintUltraGrid(MarketWatchGrid, hCenter, hRight, hLeft, true);
        }

        /// <summary>
        /// Prepares ultraGridPrintReports for grid and shows it in the preview dialog, which blocks
        /// until the user closes it. The center header puts CompanyArabicName on its own line above
        /// HeaderCenter, and Landscape sets the page orientation.
        /// </summary>
        public void PrintUltraGrid(UltraGrid grid, string HeaderCenter, string HeaderRight, string HeaderLeft, bool Landscape)
        {
            grid.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;

            // Only columns of the top band are resized; each one is set to its computed
            // auto-resize width so printed columns fit their content.
            for (int i = 0; i < grid.DisplayLayout.Bands[0].Columns.Count; i++)
            {
                var colWidth = grid.DisplayLayout.Bands[0].Columns[i].CalculateAutoResizeWidth(PerformAutoSizeType.None, true);
                grid.DisplayLayout.Bands[0].Columns[i].Width = colWidth;
            }

            ultraGridPrintReports.Grid = grid;
            ultraGridPrintReports.Header.TextCenter = CompanyArabicName + "\n" + HeaderCenter;
            // ftr counts the lines of the center header: the lines of HeaderCenter plus one for
            // the company name line. Splitting an empty string yields one element, so an empty
            // left or right header still counts as one line.
            int ftr = HeaderCenter.Split('\n').Length + 1;
            int hright = HeaderRight.Split('\n').Length;
            int hleft = HeaderLeft.Split('\n').Length;

            // When either side header has text, both are pushed down by ftr newlines so they start
            // below the center block instead of overlapping it.
            if (HeaderRight != "" || HeaderLeft != "")
            {
                for (int i = 0; i < ftr; i++)
                {
                    HeaderRight = "\n" + HeaderRight;
                    HeaderLeft = "\n" + HeaderLeft;
                }
            }
            ultraGridPrintReports.Header.TextLeft = HeaderLeft;
            ultraGridPrintReports.Header.TextRight = HeaderRight;
            // Adds the line count of the taller side header so the height also covers the padded
            // side text.
            if (hleft >= hright)
                ftr = ftr + hleft;
            else
                ftr = ftr + hright;

            // Allows 10 units per line plus 20. Example: the market watch title has two lines, so
            // ftr starts at 3; with empty sides the larger count is 1, giving 4 lines and a height
            // of 60.
            ultraGridPrintReports.Header.Height = (ftr) * 10 + 20;
            ultraGridPrintReports.Header.Appearance.FontData.Bold = DefaultableBoolean.True;
            // The footer's left side carries the time the preview was prepared, not the time each
            // page prints.
            ultraGridPrintReports.Footer.TextLeft = DateTime.Now.ToShortDateString() + " " + DateTime.Now.ToShortTimeString();

            ultraGridPrintReports.DefaultPageSettings.Landscape = Landscape;

            ultraPrintReportsPreviewDialog.Document = ultraGridPrintReports;

            ultraPrintReportsPreviewDialog.ShowDialog();
        }

        /// <summary>
        /// Type-ahead search: a key press selects the next visible row whose first cell starts with
        /// the key's name. Pressing the same key again continues after the last match, while a
        /// different key restarts from the top.
        /// </summary>
        private void MarketWatchGrid_KeyDown(object sender, KeyEventArgs e)
        {
            int index = 0;
            // searchLetter and startIndex persist between presses. KeyCode names are compared as
            // text, so letter keys give an uppercase letter and digit keys give names such as D1,
            // which only match cells starting with that exact text.
            if (e.KeyCode.ToString() == searchLetter)
                index = startIndex + 1;
            else
                index = 0;

            for (int i = index; i < MarketWatchGrid.Rows.Count; i++)
            {
                // Hidden rows are skipped, and the comparison is case-sensitive.
                if (MarketWatchGrid.Rows[i].Cells[0].Value.ToString().StartsWith(e.KeyCode.ToString()) && !MarketWatchGrid.Rows[i].Hidden)
                {
                    MarketWatchGrid.Selected.Rows.Clear();

                    MarketWatchGrid.Rows[i].Selected = true;
                    MarketWatchGrid.Rows[i].Activate();

                    // The match is remembered so the next press of the same key resumes after it.
                    startIndex = i;
                    searchLetter = e.KeyCode.ToString();
                    return;
                }
                else if (i == MarketWatchGrid.Rows.Count - 1)
                {
                    startIndex = 0;
                }
            }
        }

        /// <summary>
        /// Raised as each page prints, so the footer's right side shows that page's number.
        /// </summary>
        private void ultraGridPrintReports_PagePrinting(object sender, PagePrintingEventArgs e)
        {
            ultraGridPrintReports.Footer.TextRight = ultraGridPrintReports.PageNumber.ToString();
        }

        #endregion TopTableLayoutPanel functions

        /// <summary>
        /// Requests the detail of a clicked news headline by looking up its id in NewsTable by
        /// title and sending a detail request to the server.
        /// </summary>
        private void rotatorNews_ItemClicked(RotatorItemData itemData)
        {
            try
            {
                string newsId = "";
                // Single quotes are doubled so a title containing an apostrophe stays a valid
                // filter literal. If no row matches, rows[0] throws and the catch shows the error
                // dialog.
                DataRow[] rows = NewsTable.Select("Title ='" + itemData.Text.Replace("'", "''") + "'");
                itemDataText = itemData.Text;
                // The first column of the matched row is taken as the news id.
                newsId = rows[0].ItemArray[0].ToString();

                WindowsGenericDLL generic = new WindowsGenericDLL();
                // The header is built with the current sequence number, which the logged outgoing
                // message below must share; the counter is advanced only after both.
                string header = generic.GenerateStandardHeader((int)OutGowingSequenceNumber, "NEWsDet", serverSocket, AccountNumber);
                string request = client.News_Det_Request(header, newsId);
                SendToServer(request, serverSocket);

                // Each sent request is kept in OutGowingMessages together with its sequence number
                // as text.
                messagesStructure outgoing = new messagesStructure();
                outgoing.message = request;
                outgoing.outcomeSequenceNumber = OutGowingSequenceNumber.ToString();
                OutGowingMessages.Add(outgoing);
                OutGowingSequenceNumber++;
            }
            catch
            {
                // Any failure, whether from the lookup or from the send, is reported as a
                // connection failure.
                Message dialog = new Message(this, "", "Connection with MW Server Fail", false, language, MessageTypes.Error);
                dialog.ShowDialog();
            }
        }

        /// <summary>
        /// Cancelling the login runs the same path as logging out.
        /// </summary>
        private void labelCancelLogin_Click(object sender, EventArgs e)
        {
            DoOnLogOut();
        }

        #region Theme

        /// <summary>
        /// Reads Theme\&lt;ThemeName&gt;\theme.xml and fills the theme fields. The document is
        /// walked as root node, then sections (grid, panel1, panel2, labeltitle, labelnormal,
        /// button), then their items; unknown names are ignored.
        /// </summary>
        public void LoadTheme()
        {
            try
            {
                FileStream themeStream = new FileStream(Application.StartupPath + "\\Theme\\" + ThemeName + "\\theme.xml", FileMode.Open);
                XmlDocument themeDocument = new XmlDocument();
                // With no resolver set, external resources referenced by the XML are not fetched.
                themeDocument.XmlResolver = null;
                themeDocument.Load(themeStream);
                themeStream.Close();

                // Iterates the top-level nodes; only the root element contributes sections,
                // because a declaration node has no children.
                foreach (XmlNode rootNode in themeDocument)
                {
                    foreach (XmlNode section in rootNode)
                    {
                        if (section.Name == "grid")
                        {
                            foreach (XmlNode gridPart in section)
                            {
                                // Each grid part maps to its own GridTheme field, while groupbox
                                // and scrollbar take only a background color.
                                switch (gridPart.Name)
                                {
                                    case "main":
                                        ReadGridTheme(gridPart, ref gridMain);
                                        break;
                                    case "header":
                                        ReadGridTheme(gridPart, ref gridHeader);
                                        break;
                                    case "activerow":
                                        ReadGridTheme(gridPart, ref gridActiveRow);
                                        break;
                                    case "evenrow":
                                        ReadGridTheme(gridPart, ref gridEvenRow);
                                        break;
                                    case "oddrow":
                                        ReadGridTheme(gridPart, ref gridOddRow);
                                        break;
                                    case "groupbox":
                                        foreach (XmlNode item in gridPart)
                                        {
                                            // Colors are stored as a signed 32-bit ARGB integer;
                                            // for example, -16777216 is 0xFF000000, opaque black.
                                            // A non-numeric value makes int.Parse throw, which
                                            // ends loading.
                                            if (item.Name == "bcolor")
                                                gridGroupBox.BackGroundColor = Color.FromArgb(int.Parse(item.InnerText));
                                        }
                                        break;
                                    case "scrollbar":
                                        foreach (XmlNode item in gridPart)
                                        {
                                            if (item.Name == "bcolor")
                                                gridScrollBar.BackGroundColor = Color.FromArgb(int.Parse(item.InnerText));
                                        }
                                        break;
                                }
                            }
                        }
                        else if (section.Name == "panel1")
                        {
                            foreach (XmlNode item in section)
                            {
                                if (item.Name == "bcolor")
                                    panelOneColor = Color.FromArgb(int.Parse(item.InnerText));
                            }
                        }
                        else if (section.Name == "panel2")
                        {
                            foreach (XmlNode item in section)
                            {
                                if (item.Name == "bcolor")
                                    panelTwoColor = Color.FromArgb(int.Parse(item.InnerText));
                            }
                        }
                        else if (section.Name == "labeltitle")
                        {
                            foreach (XmlNode item in section)
                            {
                                if (item.Name == "fontcolor")
                                    labelTitleColor = Color.FromArgb(int.Parse(item.InnerText));
                            }
                        }
                        else if (section.Name == "labelnormal")
                        {
                            foreach (XmlNode item in section)
                            {
                                if (item.Name == "fontcolor")
                                    labelNormalColor = Color.FromArgb(int.Parse(item.InnerText));
                            }
                        }
                        else if (section.Name == "button")
                        {
                            foreach (XmlNode item in section)
                            {
                                switch (item.Name)
                                {
                                    case "fcolor":
                                        buttonStyle.FontColor = Color.FromArgb(int.Parse(item.InnerText));
                                        break;
                                    case "size":
                                        // float.Parse uses the current culture, so the decimal
                                        // separator in the file must match it.
                                        buttonStyle.FontSize = float.Parse(item.InnerText);
                                        break;
                                    case "bold":
                                        // Both True and Default count as bold; any other text,
                                        // including False, turns bold off.
                                        if (item.InnerText == "True" || item.InnerText == "Default")
                                            buttonStyle.FontBold = true;
                                        else
                                            buttonStyle.FontBold = false;
                                        break;
                                    case "fontName":
                                        buttonStyle.FontName = item.InnerText;
                                        break;
                                    case "bcolor1":
                                        buttonStyle.BackGroundColor1 = Color.FromArgb(int.Parse(item.InnerText));
                                        break;
                                    case "bcolor2":
                                        buttonStyle.BackGroundColor2 = Color.FromArgb(int.Parse(item.InnerText));
                                        break;
                                    case "bcolor3":
                                        buttonStyle.BackGroundColor3 = Color.FromArgb(int.Parse(item.InnerText));
                                        break;
                                    case "bcolor4":
                                        buttonStyle.BackGroundColor4 = Color.FromArgb(int.Parse(item.InnerText));
                                        break;
                                }
                            }
                        }
                    }
                }
                // Reached only when every section has parsed. Any exception, such as a missing
                // file or a malformed number, is swallowed, leaving ApplyTheme as it was and any
                // fields set before the failure already changed.
                ApplyTheme = true;
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Compares two images pixel by pixel by ARGB value and returns true only when both are
        /// Bitmaps of equal size with identical pixels. The resource argument is disposed whatever
        /// the result, so it must not be used afterwards. Cost grows with width times height, since
        /// each pixel is read through GetPixel.
        /// </summary>
        private static bool SameImage(Image current, Image resource)
        {
            using (resource)
            {
                Bitmap a = current as Bitmap;
                Bitmap b = resource as Bitmap;
                // A null current image, as on a panel with no background, fails the cast and
                // returns false.
                if (a == null || b == null || a.Size != b.Size)
                    return false;
                for (int x = 0; x < a.Width; x++)
                    for (int y = 0; y < a.Height; y++)
                        if (a.GetPixel(x, y).ToArgb() != b.GetPixel(x, y).ToArgb())
                            return false;
                return true;
            }
        }

        /// <summary>
        /// Copies the font and background settings of one grid part into theme; ref lets the
        /// assignments reach the caller's field even when GridTheme is a value type. Items that are
        /// not present keep their previous values, and bold follows the same True/Default rule as
        /// buttons.
        /// </summary>
        private static void ReadGridTheme(XmlNode gridPart, ref GridTheme theme)
        {
            foreach (XmlNode item in gridPart)
            {
                switch (item.Name)
                {
                    case "fcolor":
                        theme.FontColor = Color.FromArgb(int.Parse(item.InnerText));
                        break;
                    case "size":
                        theme.FontSize = float.Parse(item.InnerText);
                        break;
                    case "bold":
                        if (item.InnerText == "True" || item.InnerText == "Default")
                            theme.FontBold = true;
                        else
                            theme.FontBold = false;
                        break;
                    case "fontName":
                        theme.FontName = item.InnerText;
                        break;
                    case "bcolor":
                        theme.BackGroundColor = Color.FromArgb(int.Parse(item.InnerText));
                        break;
                }
            }
        }

        /// <summary>
        /// Recursively replaces design-time colors and images with the loaded theme. Only two exact
        /// colors are remapped: RGB 211,223,238 becomes panelOneColor and RGB 168,198,255 becomes
        /// panelTwoColor; other colors are left unchanged.
        /// </summary>
        public void SetFormTheme(Control form)
        {
            // The container itself is checked first, because the loop below handles only its
            // children.
            if (form.BackColor == Color.FromArgb(211, 223, 238))
                form.BackColor = panelOneColor;
            else if (form.BackColor == Color.FromArgb(168, 198, 255))
                form.BackColor = panelTwoColor;

            foreach (Control ctrl in form.Controls)
            {
                if (ctrl is RadButton)
                {
                    SetButtonTheme((RadButton)ctrl);
                }
                else if (ctrl is UltraGrid)
                {
                    SetGridTheme((UltraGrid)ctrl);
                }
                else if (ctrl is Panel)
                {
                    // Four panels are matched by name to fixed image files in the theme folder;
                    // Image.FromFile throws if such a file is absent, and this method does not
                    // catch it.
                    string themePath = Application.StartupPath + "\\Theme\\" + ThemeName;

                    if (ctrl.Name == "panelUp")
                        ctrl.BackgroundImage = Image.FromFile(themePath + "\\TopBar.jpg");
                    else if (ctrl.Name == "panelDown")
                        ctrl.BackgroundImage = Image.FromFile(themePath + "\\BottomBar.jpg");
                    else if (ctrl.Name == "panelRight")
                        ctrl.BackgroundImage = Image.FromFile(themePath + "\\blue_right.jpg");
                    else if (ctrl.Name == "panelLeft")
                        ctrl.BackgroundImage = Image.FromFile(themePath + "\\blue_left.jpg");

                    // Other panels are matched by content: a background identical to a built-in
                    // resource image is swapped for the theme's file of the same name.
                    if (SameImage(ctrl.BackgroundImage, ClientWindowsApplication.Properties.Resources.footer_bg))
                        ctrl.BackgroundImage = Image.FromFile(themePath + "\\footer_bg.jpg");
                    else if (SameImage(ctrl.BackgroundImage, ClientWindowsApplication.Properties.Resources.mw_3))
                        ctrl.BackgroundImage = Image.FromFile(themePath + "\\mw_3.jpg");
                }
                else if (ctrl is Label)
                {
                    // White labels and the label named labelTitle take the title color; every
                    // other label takes the normal color.
                    if (ctrl.ForeColor == Color.White || ctrl.Name == "labelTitle")
                        ctrl.ForeColor = labelTitleColor;
                    else
                        ctrl.ForeColor = labelNormalColor;
                }

                // Runs for every child, whatever its type, after the type-specific work above.
                if (ctrl.BackColor == Color.FromArgb(211, 223, 238))
                    ctrl.BackColor = panelOneColor;
                else if (ctrl.BackColor == Color.FromArgb(168, 198, 255))
                    ctrl.BackColor = panelTwoColor;

                // Recursion reaches nested containers, so the whole control tree is themed.
                if (ctrl.Controls.Count > 0)
                    SetFormTheme(ctrl);
            }
        }

        /// <summary>
        /// Applies the four gradient colors and the text color from buttonStyle by reaching into
        /// the button's element tree at fixed child positions. If the tree lacks that shape, the
        /// exception is swallowed and assignments already made stay. Font size, name and bold from
        /// buttonStyle are not applied here.
        /// </summary>
        public void SetButtonTheme(RadButton button)
        {
            try
            {
                ((FillPrimitive)button.GetChildAt(0).GetChildAt(0)).BackColor = buttonStyle.BackGroundColor1;
                ((FillPrimitive)button.GetChildAt(0).GetChildAt(0)).BackColor2 = buttonStyle.BackGroundColor2;
                ((FillPrimitive)button.GetChildAt(0).GetChildAt(0)).BackColor3 = buttonStyle.BackGroundColor3;
                ((FillPrimitive)button.GetChildAt(0).GetChildAt(0)).BackColor4 = buttonStyle.BackGroundColor4;
                ((TextPrimitive)button.GetChildAt(0).GetChildAt(1).GetChildAt(1)).ForeColor = buttonStyle.FontColor;
            }
            catch
            {
            }
        }

        /// <summary>
        /// Copies the grid theme fields onto grid's display layout. Even rows map to the
        /// alternate-row appearance and odd rows to the normal row appearance. A font name of
        /// Default keeps the grid's current font, while size, colors and bold are always set.
        /// </summary>
        public void SetGridTheme(UltraGrid grid)
        {
            if (gridMain.FontName != "Default")
                grid.DisplayLayout.Appearance.FontData.Name = gridMain.FontName;
            grid.DisplayLayout.Appearance.FontData.SizeInPoints = gridMain.FontSize;
            grid.DisplayLayout.Appearance.BackColor = gridMain.BackGroundColor;
            grid.DisplayLayout.Appearance.ForeColor = gridMain.FontColor;
            if (gridMain.FontBold)
                grid.DisplayLayout.Appearance.FontData.Bold = DefaultableBoolean.True;
            else
                grid.DisplayLayout.Appearance.FontData.Bold = DefaultableBoolean.False;

            if (gridHeader.FontName != "Default")
                grid.DisplayLayout.Override.HeaderAppearance.FontData.Name = gridHeader.FontName;
            grid.DisplayLayout.Override.HeaderAppearance.FontData.SizeInPoints = gridHeader.FontSize;
            grid.DisplayLayout.Override.HeaderAppearance.BackColor = gridHeader.BackGroundColor;
            grid.DisplayLayout.Override.HeaderAppearance.ForeColor = gridHeader.FontColor;
            if (gridHeader.FontBold)
                grid.DisplayLayout.Override.HeaderAppearance.FontData.Bold = DefaultableBoolean.True;
            else
                grid.DisplayLayout.Override.HeaderAppearance.FontData.Bold = DefaultableBoolean.False;

            if (gridActiveRow.FontName != "Default")
                grid.DisplayLayout.Override.ActiveRowAppearance.FontData.Name = gridActiveRow.FontName;
            grid.DisplayLayout.Override.ActiveRowAppearance.FontData.SizeInPoints = gridActiveRow.FontSize;
            grid.DisplayLayout.Override.ActiveRowAppearance.BackColor = gridActiveRow.BackGroundColor;
            grid.DisplayLayout.Override.ActiveRowAppearance.ForeColor = gridActiveRow.FontColor;
            if (gridActiveRow.FontBold)
                grid.DisplayLayout.Override.ActiveRowAppearance.FontData.Bold = DefaultableBoolean.True;
            else
                grid.DisplayLayout.Override.ActiveRowAppearance.FontData.Bold = DefaultableBoolean.False;

            if (gridEvenRow.FontName != "Default")
                grid.DisplayLayout.Override.RowAlternateAppearance.FontData.Name = gridEvenRow.FontName;
            grid.DisplayLayout.Override.RowAlternateAppearance.FontData.SizeInPoints = gridEvenRow.FontSize;
            grid.DisplayLayout.Override.RowAlternateAppearance.BackColor = gridEvenRow.BackGroundColor;
            grid.DisplayLayout.Override.RowAlternateAppearance.ForeColor = gridEvenRow.FontColor;
            if (gridEvenRow.FontBold)
                grid.DisplayLayout.Override.RowAlternateAppearance.FontData.Bold = DefaultableBoolean.True;
            else
                grid.DisplayLayout.Override.RowAlternateAppearance.FontData.Bold = DefaultableBoolean.False;

            if (gridOddRow.FontName != "Default")
                grid.DisplayLayout.Override.RowAppearance.FontData.Name = gridOddRow.FontName;
            grid.DisplayLayout.Override.RowAppearance.BackColor = gridOddRow.BackGroundColor;
            grid.DisplayLayout.Override.RowAppearance.ForeColor = gridOddRow.FontColor;
            grid.DisplayLayout.Override.RowAppearance.FontData.SizeInPoints = gridOddRow.FontSize;
            if (gridOddRow.FontBold)
                grid.DisplayLayout.Override.RowAppearance.FontData.Bold = DefaultableBoolean.True;
            else
                grid.DisplayLayout.Override.RowAppearance.FontData.Bold = DefaultableBoolean.False;

            grid.DisplayLayout.GroupByBox.Appearance.BackColor = gridGroupBox.BackGroundColor;
            grid.DisplayLayout.ScrollBarLook.Appearance.BackColor = gridScrollBar.BackGroundColor;
        }

        #endregion Theme

        /// <summary>
        /// Downloads the text at feedingAddress, falling back to a fixed default address when the
        /// argument is blank or whitespace. Any failure, such as a bad URL or a network error,
        /// returns an empty string, so callers cannot tell a failure from an empty page.
        /// </summary>
        public string GetPageContents(string feedingAddress)
        {
            try
            {
                WebClient webClient = new WebClient();
                StreamReader reader;

                if (feedingAddress.Trim() == "")
                {
                    string defaultAddress = "http://www.geekpedia.com/ip.php";
                    Stream stream = webClient.OpenRead(defaultAddress);
                    reader = new StreamReader(stream);
                }
                else
                {
                    Stream stream = webClient.OpenRead(feedingAddress);
                    reader = new StreamReader(stream);
                }

                return reader.ReadToEnd();
            }
            catch
            {
                return "";
            }
        }

        private void updateController1_UpdateDialogShowing(object sender, UpdateDialogShowingEventArgs e)
        {
        }

        private void updateController1_CheckForUpdateCompleted(object sender, CheckForUpdateCompletedEventArgs e)
        {
        }

        private void updateController1_UpdateStarting(object sender, UpdateStartingEventArgs e)
        {
        }

        private void updateController1_UpdateFound(object sender, UpdateFoundEventArgs e)
        {
        }

        /// <summary>
        /// Clicking the sell orders panel refreshes the sell symbol combo boxes.
        /// </summary>
        private void ordersPanelSell_Click(object sender, EventArgs e)
        {
            FillSymbolsCombosSell();
        }

        /// <summary>
        /// Disposes the owned components before the base form cleans up.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
