/*
 * Holds the shared settings and layout measurements a report needs from a grid: column headers in
 * display order, data-table column names, the widest text per column, measured widths and heights,
 * titles, paper and print choice, and font settings. All fields but one are static, so every
 * instance reads and writes the same state and the last setter called wins. The measuring methods
 * depend on call order: setDataSet first, then getHeaderDataTable and setDataTableGrid, then
 * setMaxText with per-column texts such as getMaxText returns, and only then getMaxTextWidth1.
 * getLenthField and getMaxTextHeight read what that last call stored.
 */
using System;
using System.Collections;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.Data.SqlClient;
using System.Windows.Forms;
using Telerik.Reporting.Drawing;
using Infragistics.Win.UltraWinGrid;

namespace ClientWindowsApplication
{
   
    /// <summary>
    /// The only per-instance state is height, so creating a new instance does not reset anything
    /// that was set through another one.
    /// </summary>
    class ReportingToolVSComponent
    {
        /// <summary>
        /// Widest text per data-table column, in the data table's column order; getMaxTextWidth1
        /// reads it by data-table index.
        /// </summary>
        private static ArrayList arrMaxText = new ArrayList();
        /// <summary>
        /// Supplies the header captions that are measured against arrMaxText. They are looked up by
        /// the same data-table index, so this grid's columns must line up with the table's columns.
        /// </summary>
        private static DataGridView rgHeaderText = new DataGridView();
        private static DataGridView radGrid1 = new DataGridView();
        /// <summary>
        /// UltraGrid counterpart of rgHeaderText; its band 0 captions are read by data-table index
        /// in the same way.
        /// </summary>
        private static UltraGrid UltraHeaderText = new UltraGrid();
        private static UltraGrid UltraGrid1 = new UltraGrid();
        private static DataTable Alldt = new DataTable();
        private static DataSet ds= new DataSet();
        private static DataSet dsSingle = new DataSet();
        /// <summary>
        /// Both hideShow methods clear and refill this one list and return it, so a list returned
        /// earlier changes with the next call.
        /// </summary>
        private static ArrayList arrRadGrid = new ArrayList();
        /// <summary>
        /// getMaxTextWidth1 fills this with data-table column indexes, one per measured column, in
        /// step with arTempLength and arrTextLengthHeight.
        /// </summary>
        private static ArrayList arHeaderName = new ArrayList();
        /// <summary>
        /// Widths from the last getMaxTextWidth1 call; getLenthField sums them.
        /// </summary>
        private static ArrayList arTempLength = new ArrayList();
        private static ArrayList arrTextLengthHeight = new ArrayList();
        private static ArrayList arrheaderText = new ArrayList();
        private static ArrayList arrheaderName = new ArrayList();
        /// <summary>
        /// Set only by getHeaderDataTable, and matched against arrheaderName when measuring.
        /// </summary>
        private static ArrayList arrheaderDataTableName = new ArrayList();
        /// <summary>
        /// A running total added to by setTextHight; it starts at zero for each new instance.
        /// </summary>
        private double height = 0;
        /// <summary>
        /// Last usable page width computed by getPageWidth.
        /// </summary>
        private static double pageSize = 0;

        private static string title1 = "";
        private static string title2 = "";
        private static string title3 = "";
        private static string title4 = "";
        private static string title5 = "";
        private static string EngTitle1 = "";
        private static string EngTitle2 = "";
        private static string EngTitle3 = "";
        private static string EngTitle4 = "";
        private static string EngTitle5 = "";
        private static string mediatorName = "";
        private static string ReportTitle = "";
        private static string ReportOption = "";

        /// <summary>
        /// Defaults that hold until a setter runs: no print type, A2 paper, Simplified Arabic at
        /// size 20 for each text role, and English as the language.
        /// </summary>
        private static bool PrintType = false;
        private static PaperKind PaperType = PaperKind.A2;

        //Font faces, font sizes and language
        private static string companyFontType = "Simplified Arabic";
        private static string titleFontType = "Simplified Arabic";
        private static string phoneFontType = "Simplified Arabic";
        private static string detailFontType = "Simplified Arabic";
        private static string feildFontType = "Simplified Arabic";
        private static string language = "English";

        private static double companyFontSize = 20;
        private static double titleFontSize = 20;
        private static double phoneFontSize = 20;
        private static double detailFontSize = 20;
        private static double feildFontSize = 20;

        /// <summary>
        /// set gridView contents
        /// </summary>
        public  void setDataTableGrid(DataGridView Grid)
        {
            ArrayList titles = new ArrayList();
            ArrayList names = new ArrayList();
            string title = string.Empty;
            // The outer loop walks display positions 0..Count-1 and the inner loop finds the
            // column at that position, so the lists come out in on-screen order rather than
            // collection order. For example, A (DisplayIndex 1) and B (DisplayIndex 0) give titles
            // [B, A]. Hidden columns and any column whose header contains the fixed Arabic word
            // are left out.
            for( int m = 0; m < Grid.Columns.Count; m++)
            { 
            for (int i = 0; i < Grid.Columns.Count; i++)
            {
                    if ((Grid.Columns[i].DisplayIndex == m)  && (Grid.Columns[i].Visible == true) && (Grid.Columns[i].HeaderText.ToString().Contains("تحديد") == false))
                {
                    title = Grid.Columns[i].HeaderText.ToString();
                    string name = Grid.Columns[i].Name.ToString();
                    titles.Add(title);
                    names.Add(name);
                    
                }
            }
            }
                // Both lists are replaced, not appended to, so titles and names keep the same
                // length and stay aligned index by index.
                arrheaderText = titles;
            arrheaderName = names;
        }

        public void setDataTableGrid(UltraGrid Grid)
        {
            ArrayList titles = new ArrayList();
            ArrayList names = new ArrayList();
            string title = string.Empty;
            // Takes captions and column text from band 0 only, skipping hidden columns and those
            // whose header text contains the same fixed word; the result replaces both shared
            // lists.
            for (int m = 0; m < Grid.DisplayLayout.Bands[0].Columns.Count; m++)
            {
                for (int i = 0; i < Grid.DisplayLayout.Bands[0].Columns.Count; i++)
                {
                    if ((Grid.DisplayLayout.Bands[0].Columns[0].Index == m) && (Grid.DisplayLayout.Bands[0].Columns[i].Hidden == false) && (Grid.DisplayLayout.Bands[0].Columns[i].Header.ToString().Contains("تحديد") == false ))
                    {
                        title = Grid.DisplayLayout.Bands[0].Columns[i].Header.Caption.ToString();
                        string name = Grid.DisplayLayout.Bands[0].Columns[i].ToString();

                        titles.Add(title);
                        names.Add(name);
                       
                    }
                }
            }
            arrheaderText = titles;
            arrheaderName = names;
        }


        public void setReportOptions(string rptOption)
        {
            // These accessors store into and read from static fields, so a value set through any
            // instance is seen by all of them.
            ReportOption = rptOption;
        }
        public string getReportOptions()
        {
            return ReportOption;
        }
        public void setHeaderTitle(string hrTitle)
        {
            ReportTitle = hrTitle;
        }
        public string getHeaderTitle()
        {
            return ReportTitle;
        }
        public void setMediatorName(string mediator)
        {
            mediatorName = mediator;
        }
        public string getMediatorName()
        {
            return mediatorName;
        }
        public ArrayList getDataGridText()
        {
            return arrheaderText;
        }
        public ArrayList getDataGridName()
        {
            return arrheaderName;
        }

        public void setMaxText(ArrayList arr,DataGridView rg)
        {
            // The DataGridView and UltraGrid overloads keep separate header-grid fields but share
            // arrMaxText, so the last call decides which texts are measured.
            arrMaxText = arr;
            rgHeaderText = rg;
        }
        public void setMaxText(ArrayList arr, UltraGrid rg)
        {
            arrMaxText = arr;
            UltraHeaderText = rg;
        }
        public void setDataGrid(DataGridView rg)
        {
            radGrid1 = rg;
        }
        public void setDataGrid(UltraGrid rg)
        {
            UltraGrid1 = rg;
        }

        public void setDataSet(DataTable dt)
        {
            Alldt = dt;
            // Clearing dsSingle before adding matters because a DataTable can belong to only one
            // DataSet and Add throws if it is still held by one. Passing the same table twice in a
            // row therefore works.
            ds.Tables.Clear();
            dsSingle.Tables.Clear();
            dsSingle.Tables.Add(dt);
        }
        public DataSet getDataSetSingle()
        {
            
            return dsSingle;
        }
        public DataGridView getHeaderGrid()
        {

            return rgHeaderText;
        }
        public UltraGrid getHeaderUltra()
        {

            return UltraHeaderText;
        }
        public ArrayList getHeaderDataTable()
        {
            // Besides returning the column names of the table given to setDataSet, this stores
            // them for getMaxTextWidth1, which matches grid column names against the list. It must
            // run after setDataSet and before measuring.
            ArrayList hdName = new ArrayList();
            for (int w = 0; w < Alldt.Columns.Count; w++)
            {
                hdName.Add(Alldt.Columns[w].ColumnName);
            }
            arrheaderDataTableName = hdName;
            return hdName;
        }
        
        public ArrayList getHeaderName()
        {
            return arHeaderName;
        }
        public double getTextHight() 
        {

            // Returns the sum of every setTextHight call made on this instance.
            return height; 
        }

        public double getLenthField()
        {
            // Sums the widths recorded by the last getMaxTextWidth1 call and scales the total by
            // 10. Widths 40 and 60 give 1000, and an empty list gives 0. Each entry is parsed back
            // from its string form.
            double tot=0;
            for (int x = 0; x < arTempLength.Count; x++)
            {                
                tot = tot + double.Parse(arTempLength[x].ToString());
            }
            return (tot * 10);
        }

        /// <summary>
        /// Window pix-> mateupdf, from the design  margin left and right minus from the papersize.
        /// </summary>
        public double getPageWidth(double pageType,double marginRight,double marginLeft)
        {
            // Both margins are scaled by 10 before being subtracted. A page of 2100 with margins
            // 10 and 10 gives 2100 - 200 = 1900, which is also stored in the shared pageSize.
            double margin = (marginLeft * 10) + (marginRight * 10);
            pageType = pageType - margin;
            pageSize = pageType;
            return pageType;
        }
        public ArrayList getMaxTextHeight()
        {
            return arrTextLengthHeight;
        }
        public void setTextHight(double hight)
        {
            // Adds to this instance's height rather than replacing it, so two calls with 15 leave
            // 30.
            height = height + hight;
        }
        public void setTitle1(string tit1)
        {
            title1 = tit1;
        }
        public void setTitle2(string tit2)
        {
            title2 = tit2;
        }
        public void setTitle3(string tit3)
        {
            title3 = tit3;
        }
        public void setTitle4(string tit4)
        {
            title4 = tit4;
        }
        public void setTitle5(string tit5)
        {
            title5 = tit5;
        }
        public void setEngTitle1(string EngTit1)
        {
            EngTitle1 = EngTit1;
        }
        public void setEngTitle2(string EngTit2)
        {
            EngTitle2 = EngTit2;
        }
        public void setEngTitle3(string EngTit3)
        {
            EngTitle3 = EngTit3;
        }
        public void setEngTitle4(string EngTit4)
        {
            EngTitle4 = EngTit4;
        }
        public void setEngTitle5(string EngTit5)
        {
            EngTitle5 = EngTit5;
        }
        public void setPrintType(bool printType)
        {
            PrintType = printType;
        }
        public void setPaperType(PaperKind paperType)
        {
            PaperType = paperType;
        }
        public string getTitle1()
        {

            return title1;
        }
        public string getTitle2()
        {

            return title2;
        }
        public string getTitle3()
        {

            return title3;
        }
        public string getTitle4()
        {

            return title4;
        }
        public string getTitle5()
        {

            return title5;
        }
        public string getEngTitle1()
        {

            return EngTitle1;
        }
        public string getEngTitle2()
        {

            return EngTitle2;
        }
        public string getEngTitle3()
        {

            return EngTitle3;
        }
        public string getEngTitle4()
        {

            return EngTitle4;
        }
        public string getEngTitle5()
        {

            return EngTitle5;
        }
        public bool getPrintType()
        {

            return PrintType;
        }
        public PaperKind getPaperType()
        {

            return PaperType;
        }

        /// <summary>
        /// Get maximum text for each column of a table.
        /// </summary>
        public ArrayList getMaxText(DataTable dtReport)
        {
            ArrayList arrMax = new ArrayList();
            Font font1 = new Font("Times New Roman", 12);
            ArrayList arr2 = new ArrayList();

            Unit txtLength = new Unit();
            Unit txtHeight = new Unit();
            
            // For each column, every cell's trimmed text is measured in Times New Roman 12 and the
            // widest is kept. Ties keep the earlier row because the comparison is strict. The
            // result has one string per column, in column order, or is empty when the table has no
            // rows. A column whose cells all measure zero width yields an empty string.
            if (dtReport.Rows.Count > 0)
            {
                for (int i = 0; i < dtReport.Columns.Count; i++)
                {
                    int hghtOld = 0;
                    int max = 0;
                    string temp = "";
                    string str = "";
                    for (int j = 0; j < dtReport.Rows.Count; j++)
                    {
                        temp = dtReport.Rows[j][i].ToString().Trim();
                        Size s = TextRenderer.MeasureText(temp, font1);
                        if (max < s.Width)
                        {
                            max = s.Width;
                            str = temp;
                        }
                    }
                    arrMax.Add(str);
                }
            }
            return arrMax;
        }
        /// <summary>
        /// Calculates each column's size in report
        /// </summary>
        /// <param name="floatSize">Font size in float format.</param>
        /// <param name="fontType">Font's name</param>
        public ArrayList getMaxTextWidth1(float floatSize, string fontType)
        {
            // The shared height and index lists are cleared first so repeated calls do not pile
            // up; the width list is replaced at the end.
            arrTextLengthHeight.Clear();
            arHeaderName.Clear();
            Font font1 = new Font(fontType, floatSize);
            ArrayList arr2 = new ArrayList();

            Unit txtLength = new Unit();
            Unit txtHeight = new Unit();
            try
            {
                // For each grid column name, in the order setDataTableGrid stored them, this finds
                // the data-table column with the same name. j then indexes arrMaxText and the
                // header grid. A grid column with no matching table column adds nothing.
                for (int i = 0; i < arrheaderName.Count; i++)
                {
                    for (int j = 0; j < arrheaderDataTableName.Count ; j++)
                    {
                        if (arrheaderDataTableName[j].ToString()==arrheaderName[i].ToString())
                        {
                            int max = 0;
                            int hghtOld = 0;
                            {
                                string temp = "";
                                temp = arrMaxText[j].ToString().Trim();
                                Size s = TextRenderer.MeasureText(temp, font1);
                                Size s1 = TextRenderer.MeasureText(rgHeaderText.Columns[j].HeaderText.ToString(), font1);
                                string str1 = rgHeaderText.Columns[j].HeaderText;

                                // The wider of the cell text and the header caption sets the
                                // width: cell text 50 wide under a header 80 wide records 80.
                                if (s.Width < s1.Width)
                                {
                                    temp = rgHeaderText.Columns[j].HeaderText;
                                    s = TextRenderer.MeasureText(temp, font1);
                                }
                                // max starts at 0 for every matched column, so this branch always
                                // runs and txtLength takes the chosen text's width.
                                if (max <= s.Width)
                                {
                                    s = TextRenderer.MeasureText(temp, font1);
                                    max = System.Convert.ToInt32(s.Width);
                                    txtLength = new Unit(double.Parse(max.ToString()));
                                }
                                // Height is updated only when the measured height is above zero;
                                // otherwise txtHeight keeps the previous matched column's value.
                                if (hghtOld < s.Height)
                                {
                                    s = TextRenderer.MeasureText(temp, font1);
                                    hghtOld = System.Convert.ToInt32(s.Height);
                                    txtHeight = new Unit(double.Parse(hghtOld.ToString()));
                                }
                            }
                            // The three lists grow together: entry k holds the width, the
                            // data-table index and the height for the k-th matched grid column.
                            arr2.Add(txtLength.Value);
                            arHeaderName.Add(j);
                            arrTextLengthHeight.Add(txtHeight.Value);                 
                        }
                    }                    
                }
            }
            catch (Exception se)
            {
                // Any exception ends the loops, and the lists keep whatever was added before the
                // failure.
                string message = se.ToString().ToString();
            }
            // Kept for getLenthField, which sums these widths.
            arTempLength = arr2;
            return arr2;
        }

        /// <summary>
        /// Calculates each column's size in report
        /// </summary>
        /// <param name="floatSize">Font size in float format.</param>
        /// <param name="fontType">Font's name</param>
        public ArrayList getMaxTextWidth1(float floatSize, string fontType, UltraGrid grid)
        {
            // Matches and measures in the same way as the DataGridView overload, but captions come
            // from band 0 of the UltraGrid stored by setMaxText.
            arrTextLengthHeight.Clear();
            arHeaderName.Clear();
            Font font1 = new Font(fontType, floatSize);
            ArrayList arr2 = new ArrayList();

            Unit txtLength = new Unit();
            Unit txtHeight = new Unit();
            try
            {
                for (int i = 0; i < arrheaderName.Count; i++)
                {
                    for (int j = 0; j < arrheaderDataTableName.Count; j++)
                    {
                        if (arrheaderDataTableName[j].ToString() == arrheaderName[i].ToString())
                        {
                            int max = 0;
                            int hghtOld = 0;
                            {
                                string temp = "";
                                temp = arrMaxText[j].ToString().Trim();
                                Size s = TextRenderer.MeasureText(temp, font1);
                                Size s1 = TextRenderer.MeasureText(UltraHeaderText.DisplayLayout.Bands[0].Columns[j].Header.Caption.ToString(), font1);
                                string str1 = UltraHeaderText.DisplayLayout.Bands[0].Columns[j].Header.Caption.ToString();

                                if (s.Width < s1.Width)
                                {
                                    temp = UltraHeaderText.DisplayLayout.Bands[0].Columns[j].Header.Caption.ToString();
                                    s = TextRenderer.MeasureText(temp, font1);
                                }
                                if (max <= s.Width)
                                {
                                    s = TextRenderer.MeasureText(temp, font1);
                                    max = System.Convert.ToInt32(s.Width);
                                    txtLength = new Unit(double.Parse(max.ToString()));
                                }
                                if (hghtOld < s.Height)
                                {
                                    s = TextRenderer.MeasureText(temp, font1);
                                    hghtOld = System.Convert.ToInt32(s.Height);
                                    txtHeight = new Unit(double.Parse(hghtOld.ToString()));
                                }
                            }
                            arr2.Add(txtLength.Value);
                            arHeaderName.Add(j);
                            arrTextLengthHeight.Add(txtHeight.Value);
                        }
                    }
                }
            }
            catch (Exception se)
            {
                // As in the other overload, a failure leaves the lists holding only the entries
                // added before it.
                string message = se.ToString().ToString();
            }
            arTempLength = arr2;
            return arr2;
        }
        public ArrayList hideShowGridColumn(string indexs)
        {
            // Returns the positions of the header grid's visible columns as strings; if columns 0
            // and 2 are visible, the result is ["0", "2"].
            arrRadGrid.Clear();
            for (int i = 0; i < rgHeaderText.ColumnCount; i++)
            {
                if (rgHeaderText.Columns[i].Visible == true)
                    arrRadGrid.Add("" + i);
            }
            return arrRadGrid;
        }
        public ArrayList hideShowUltraGridColumn(string indexs)
        {
            // Same as hideShowGridColumn, for band 0 of the header UltraGrid, counting the columns
            // that are not hidden.
            arrRadGrid.Clear();
            for (int i = 0; i < UltraHeaderText.DisplayLayout.Bands[0].Columns.Count; i++)
            {
                if (UltraHeaderText.DisplayLayout.Bands[0].Columns[i].Hidden == false)
                    arrRadGrid.Add("" + i);
            }
            return arrRadGrid;
        }

        /// <summary>
        /// Setting font types.
        /// </summary>
       
        public void setCompanyFontType(string fontType)
        {
            // Font faces, sizes and the language are kept only as stored values here; getMaxText
            // and getMaxTextWidth1 do not read them.
            companyFontType = fontType;
        }
        public void setTitleFontType(string fontType)
        {
            titleFontType = fontType;
        }
        public void setPhoneFontType(string fontType)
        {
            phoneFontType = fontType;
        }
        public void setDetailFontType(string fontType)
        {
            detailFontType = fontType;
        }
        public void setFeildFontType(string fontType)
        {
            feildFontType = fontType;
        }

        ///Set language English, Arabic
        public void setLanguage(string languageType)
        {
            language = languageType;
        }

        ///font size 
        public void setCompanyFontSize(double fontSize)
        {
            companyFontSize = fontSize;
        }
        public void setTitleFontSize(double fontSize)
        {
            titleFontSize = fontSize;
        }
        public void setPhoneFontSize(double fontSize)
        {
            phoneFontSize = fontSize;
        }
        public void setDetailFontSize(double fontSize)
        {
            detailFontSize = fontSize;
        }
        public void setFeildFontSize(double fontSize)
        {
            feildFontSize = fontSize;
        }
        /// /// get types methods  /// 
        public string getCompanyFontType()
        {
            // The getters return the static values, so the defaults apply until a setter has run
            // through any instance.
            return companyFontType;
        }
        public string getTitleFontType()
        {
            return titleFontType;
        }
            public string getPhoneFontType()
        {
            return phoneFontType;
        }
        public string getDetailFontType()
        {
            return detailFontType;
        }
        public string getFeildFontType()
        {
            return feildFontType;
        }
        public string getLanguage()
        {
            return language;
        }
        public double getCompanyFontSize()
        {
            return companyFontSize;
        }
        public double getTitleFontSize()
        {
            return titleFontSize;
        }
            public double getPhoneFontSize()
        {
            return phoneFontSize;
        }
        public double getDetailFontSize()
        {
            return detailFontSize;
        }
        public double getFeildFontSize()
        {
            return feildFontSize;
        }

}

}
