/*
 * Lays out a Telerik report entirely in its constructor from settings read off a
 * ReportingToolVSComponent: paper kind, orientation, two sets of five title lines, a report title,
 * option lines, fonts and the grid columns. The paper width gives a printable width that sizes
 * every header box and the rule. The detail font is then lowered in 0.5 steps while the measured
 * column total is too wide. The final widths place one bound data cell and one bold heading per
 * column, working right to left from a centred edge. InitializeComponent must run first, because
 * the constructor only fills and moves the boxes it creates.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Collections;

using Telerik.Reporting;
using Telerik.Reporting.Drawing;

namespace ClientWindowsApplication
{
	/// <summary>
	/// Report whose page setup, header titles and detail columns are all built at construction from
	/// the settings held by ReportingToolVSComponent.
	/// </summary>
	public class DynamicTelerikReport : Telerik.Reporting.Report
	{
		private Telerik.Reporting.PageHeaderSection pageHeader;
		private Telerik.Reporting.DetailSection detail;
		private Telerik.Reporting.PageFooterSection pageFooter;
        /// <summary>
        /// The ten title boxes are created and styled in InitializeComponent; the constructor then
        /// replaces their designer positions and sizes with ones derived from the paper width.
        /// </summary>
        private Telerik.Reporting.TextBox title1;
        private Telerik.Reporting.TextBox title2;
        private Telerik.Reporting.TextBox title3;
        private Telerik.Reporting.TextBox title4;
        private Telerik.Reporting.TextBox title5;
        private Telerik.Reporting.TextBox EngTitle1;
        private Telerik.Reporting.TextBox EngTitle2;
        private Telerik.Reporting.TextBox EngTitle3;
        private Telerik.Reporting.TextBox EngTitle4;
        private Telerik.Reporting.TextBox EngTitle5;
        private Telerik.Reporting.TextBox txtReportTitle;
        private Telerik.Reporting.TextBox txtOptions;
        private Telerik.Reporting.Shape shape1;
        /// <summary>
        /// Each report builds its own instance, and every setting, measurement and the data set are
        /// read from it during construction.
        /// </summary>
        private ReportingToolVSComponent reportToolClass = new ReportingToolVSComponent();
        /// <summary>
        /// The grid created here is replaced by the result of getHeaderGrid in the constructor.
        /// </summary>
        private System.Windows.Forms.DataGridView rg = new System.Windows.Forms.DataGridView();
        /// <summary>
        /// The same grid instance is passed to every getMaxTextWidth1 call, at each font size
        /// tried.
        /// </summary>
        private Infragistics.Win.UltraWinGrid.UltraGrid gridUltra = new Infragistics.Win.UltraWinGrid.UltraGrid();
		/// <summary>
		/// Order matters: page size and margins, then titles, then font shrinking, then column
		/// placement. Each step uses widths from the one before.
		/// </summary>
		public DynamicTelerikReport()
		{
			//
			// Required for telerik Reporting designer support
			//
            InitializeComponent();

            ArrayList headerLists = new ArrayList();
            ArrayList feildLists = new ArrayList();
            ArrayList gridNames = new ArrayList();

            headerLists = reportToolClass.getHeaderDataTable();
            // feildLists supplies the heading text and gridNames the bound field names. The column
            // loops index both by position, so entry i of each must describe the same column.
            feildLists = reportToolClass.getDataGridText();
            gridNames = reportToolClass.getDataGridName();

            // Parsed from text, so the value must be readable as a float under the current
            // culture.
            float fontsize = float.Parse(reportToolClass.getDetailFontSize().ToString());

            
            // Widths are measured at the configured font. The column loops take a fresh
            // measurement at the final font rather than reading this list.
            ArrayList totalWidth = reportToolClass.getMaxTextWidth1(fontsize, reportToolClass.getDetailFontType(), gridUltra);
            
            // Matches the configured paper name against each PaperKind name; if none matches,
            // Custom is kept.
            System.Drawing.Printing.PaperKind paper = System.Drawing.Printing.PaperKind.Custom;
            foreach (System.Drawing.Printing.PaperKind k in Enum.GetValues(typeof(System.Drawing.Printing.PaperKind)))
            {
                // Names are compared with plain string equality, so "A4" selects PaperKind.A4 but
                // "a4" or "A4 " leaves Custom.
                if (k.ToString() == reportToolClass.getPaperType().ToString())
                {
                    paper = k;
                }
            }
            this.PageSettings.PaperKind = paper;
            // The flag from getPrintType goes straight into Landscape, so true means landscape.
            this.PageSettings.Landscape = reportToolClass.getPrintType();

            double lenthField = reportToolClass.getLenthField();
            double detailWidth = 0.0;
            // Read only after PaperKind and Landscape are assigned, so every width below comes
            // from the chosen paper.
            SizeU size = this.PageSettings.PaperSize;

            // These margins replace the 2.54 cm ones from InitializeComponent. The 1 cm left and
            // right values match the two 10 taken off the paper width below.
            this.PageSettings.Margins.Left = new Unit(1, UnitType.Cm);
            this.PageSettings.Margins.Right = new Unit(1, UnitType.Cm);
            this.PageSettings.Margins.Top = new Unit(1, UnitType.Cm);
            this.PageSettings.Margins.Bottom = new Unit(0.5, UnitType.Cm);

            // The value makes a round trip through ToString and double.Parse, so it relies on the
            // current culture reading back the text it wrote.
            double width1 = double.Parse(size.Width.Value.ToString());
            
            
            // Treats the paper width as millimetres: takes off the 10 mm left and right margins
            // set above, then divides by 10 to get cm. A width of 210 gives 19.
            detailWidth = width1 - 10 - 10;
            detailWidth /= 10;

            // English titles start at x = 0 and are detailWidth - 1 wide, so they end 1 cm short
            // of the right edge.
            this.EngTitle1.Value = reportToolClass.getEngTitle1();
            // Rows start at 0, 0.7, 1.3, 1.9 and 2.4 cm, and the same five vertical positions are
            // reused for title1 to title5.
            this.EngTitle1.Size = new SizeU(new Unit(detailWidth - 1, UnitType.Cm), new Unit(0.8, UnitType.Cm));
            this.EngTitle1.Location = new PointU(new Unit(0, UnitType.Cm), new Unit(0, UnitType.Cm));

            this.EngTitle2.Value = reportToolClass.getEngTitle2();
            this.EngTitle2.Size = new SizeU(new Unit(detailWidth - 1, UnitType.Cm), new Unit(0.6, UnitType.Cm));
            this.EngTitle2.Location = new PointU(new Unit(0, UnitType.Cm), new Unit(0.7, UnitType.Cm));

            this.EngTitle3.Value = reportToolClass.getEngTitle3();
            this.EngTitle3.Size = new SizeU(new Unit(detailWidth - 1, UnitType.Cm), new Unit(0.6, UnitType.Cm));
            this.EngTitle3.Location = new PointU(new Unit(0, UnitType.Cm), new Unit(1.3, UnitType.Cm));

            this.EngTitle4.Value = reportToolClass.getEngTitle4();
            this.EngTitle4.Size = new SizeU(new Unit(detailWidth - 1, UnitType.Cm), new Unit(0.65, UnitType.Cm));
            this.EngTitle4.Location = new PointU(new Unit(0, UnitType.Cm), new Unit(1.9, UnitType.Cm));

            this.EngTitle5.Value = reportToolClass.getEngTitle5();
            this.EngTitle5.Size = new SizeU(new Unit(detailWidth - 1, UnitType.Cm), new Unit(0.65, UnitType.Cm));
            this.EngTitle5.Location = new PointU(new Unit(0, UnitType.Cm), new Unit(2.4, UnitType.Cm));

            this.txtReportTitle.Value = reportToolClass.getHeaderTitle();
            this.txtReportTitle.Size = new SizeU(new Unit(detailWidth - 1, UnitType.Cm), new Unit(0.65, UnitType.Cm));
            // The report title sits at 3.05 cm, just below the rule at 2.9 cm, and is offset 1 cm
            // like the other block.
            this.txtReportTitle.Location = new PointU(new Unit(1, UnitType.Cm), new Unit(3.05, UnitType.Cm));

            string headerOptions = reportToolClass.getReportOptions();
            // Each ';' part goes on its own line with a newline after the last one too. An empty
            // options string yields a single newline; a null one makes Split throw.
            string[] str = headerOptions.Split(';');            
            String str1 = "";
            for (int i = 0; i < str.Length; i++)
            {
                // For example, "From: X;To: Y" becomes "From: X\nTo: Y\n", two lines inside the
                // fixed 2.1 cm box.
                str1 = str1 +str.GetValue(i)+"\n";
            }
            this.txtOptions.Value = str1;
            this.txtOptions.Size = new SizeU(new Unit(detailWidth - 1, UnitType.Cm), new Unit(2.1, UnitType.Cm));
            // The box runs from 3.7 cm to 3.7 + 2.1 = 5.8 cm, which is where the column headings
            // start.
            this.txtOptions.Location = new PointU(new Unit(1, UnitType.Cm), new Unit(3.7, UnitType.Cm));

            // Other titles start at 1 cm with the same width, so they end exactly at detailWidth,
            // mirroring the English block.
            this.title1.Value = reportToolClass.getTitle1();
            this.title1.Size = new SizeU(new Unit(detailWidth - 1, UnitType.Cm), new Unit(0.8, UnitType.Cm));
            this.title1.Location = new PointU(new Unit(1, UnitType.Cm), new Unit(0, UnitType.Cm));

            this.title2.Value = reportToolClass.getTitle2();

            // The rule spans the full printable width, unlike the titles, which are each 1 cm
            // shorter.
            this.shape1.Size = new SizeU(new Unit(detailWidth, UnitType.Cm), new Unit(0.2, UnitType.Cm));
            this.shape1.Location = new PointU(new Unit(0, UnitType.Cm), new Unit(2.9, UnitType.Cm));

            this.title2.Size = new SizeU(new Unit(detailWidth - 1, UnitType.Cm), new Unit(0.6, UnitType.Cm));
            this.title2.Location = new PointU(new Unit(1, UnitType.Cm), new Unit(0.7, UnitType.Cm));

            this.title3.Value = reportToolClass.getTitle3();
            this.title3.Size = new SizeU(new Unit(detailWidth - 1, UnitType.Cm), new Unit(0.6, UnitType.Cm));
            this.title3.Location = new PointU(new Unit(1, UnitType.Cm), new Unit(1.3, UnitType.Cm));

            this.title4.Value = reportToolClass.getTitle4();
            this.title4.Size = new SizeU(new Unit(detailWidth - 1, UnitType.Cm), new Unit(0.65, UnitType.Cm));
            this.title4.Location = new PointU(new Unit(1, UnitType.Cm), new Unit(1.9, UnitType.Cm));

            this.title5.Value = reportToolClass.getTitle5();
            this.title5.Size = new SizeU(new Unit(detailWidth - 1, UnitType.Cm), new Unit(0.65, UnitType.Cm));
            this.title5.Location = new PointU(new Unit(1, UnitType.Cm), new Unit(2.4, UnitType.Cm));

            //LOOP UNTIL LENTH FIELD BECOMES SMALLER THEN THE PAGE WIDTH
            while (true)
            {
                // Only getMaxTextWidth1 runs between tests, so the loop can end only when that
                // call changes what getLenthField returns, or when the font floor is reached.
                if (reportToolClass.getLenthField() >= reportToolClass.getPageWidth(width1, 1, 1))
                {

                    // Each 0.5 step re-measures column widths at the smaller font before the page
                    // test runs again.
                    fontsize -= (float)0.5;
                    totalWidth = reportToolClass.getMaxTextWidth1(fontsize, reportToolClass.getDetailFontType(), gridUltra);
                    // The font is measured at its new size before this floor check, so the last
                    // size tried is the one kept. Starting at 10, the loop makes at most 16 steps
                    // and stops at 2. Starting at 9.3, it stops at 1.8.
                    if (fontsize <= 2)
                    {
                        break;
                    }

                }
                else
                {
                    // Columns now fit the page width given by getPageWidth, so fontsize keeps its
                    // current value for every cell and heading.
                    break;
                }
            }
            // This compares against the raw paper width, not getPageWidth. So it re-measures only
            // when the columns still exceed the whole sheet after shrinking.
            if (reportToolClass.getLenthField() >= double.Parse(size.Width.Value.ToString()))
            {
                totalWidth = reportToolClass.getMaxTextWidth1(fontsize, reportToolClass.getDetailFontType(), gridUltra);
                
                lenthField = reportToolClass.getLenthField();
            }
            // Centres the columns: the column total (divided by 10, as the page width was) is
            // taken from the printable width and half the rest is cut from the right edge. E.g. a
            // width of 19 and a total of 150 leave 4, so the columns run from 17 back to 2.
            double unusedSpace = reportToolClass.getLenthField() / 10;

            double remainedWidth = detailWidth - unusedSpace;
            double unusedSpaceintenthsOfCm = remainedWidth / 2;

            // detailWidth becomes the right edge of the first column placed. If the columns are
            // wider than the printable width, the remainder is negative and the edge moves right:
            // a width of 19 and a total of 230 give -4, half of it -2, and an edge at 21.
            detailWidth = detailWidth - unusedSpaceintenthsOfCm;
            Shape shapeValue = new Shape();
            shapeValue.Width = new Unit(300, UnitType.Pixel);

            DataSet ds = new DataSet();
            DataTable dt = new DataTable();
            // The data set replaces the empty one created above. Its first table later feeds
            // DataSource.
            ds = reportToolClass.getDataSetSingle();
            DataTable headerDT = new DataTable();
            rg = reportToolClass.getHeaderGrid();
            Panel innerPanel = new Panel();
            // startColumn adds up the widths already placed, while positions come from
            // detailWidth, which shrinks by the same amounts.
            double startColumn = 0.0;
            double headerHeight = 0.0;

            ArrayList columnNames = new ArrayList();
            columnNames = reportToolClass.getHeaderName();

            ArrayList maxHeightArray = new ArrayList();
            maxHeightArray = reportToolClass.getMaxTextHeight();
            double maxHeight = 0;
            // With no table, no columns are built and DataSource stays unset; only the header
            // titles print.
            if (ds.Tables.Count > 0)
            {
                // Only the first table is used; any other tables in the set are ignored.
                dt = ds.Tables[0];
               
                double heightForPannel = 0;
                double heightForPannelInInch = 0;
                ArrayList maxSizeFeild = new ArrayList();
                System.Drawing.Font headerFont = new System.Drawing.Font(reportToolClass.getDetailFontType(), fontsize);
                // This measurement at the final font sets the loop count and every cell width, in
                // cm.
                maxSizeFeild = reportToolClass.getMaxTextWidth1(fontsize, reportToolClass.getDetailFontType(), gridUltra);
                Panel headerPanel = new Panel();
                headerPanel.Width = new Unit(reportToolClass.getPageWidth(width1, 3, 3), UnitType.Mm);
                headerPanel.Style.TextAlign = HorizontalAlign.Right;
                headerPanel.Style.BackgroundColor = Color.Green;

                //if language is Arabic
                if (reportToolClass.getLanguage() == "Arabic")
                {
                    // Arabic walks columns first to last, each placed left of the one before, so
                    // the first column sits rightmost.
                    for (int headerIndex = 0; headerIndex < maxSizeFeild.Count; headerIndex++)
                    {
                        // maxHeightArray, columnNames, gridNames and feildLists are indexed by the
                        // count of maxSizeFeild, so each needs at least that many entries.
                        // columnNames entries must parse as int, or int.Parse throws.
                        maxHeight = double.Parse(maxHeightArray[headerIndex].ToString());
                        int textLength = int.Parse(columnNames[headerIndex].ToString());
                        Unit unit = new Unit(startColumn);
                        // For example, with widths 3 and 4 and a starting edge of 17, the first
                        // column spans 14 to 17 and the second 10 to 14.
                        TextBox DataGridCell = new TextBox();
                        DataGridCell.CanGrow = true;
                        DataGridCell.CanShrink=true;
                        // The later Right assignment replaces this Center value for Arabic cells.
                        DataGridCell.Style.TextAlign = HorizontalAlign.Center;
                        DataGridCell.Style.BorderWidth.Right = new Unit(0, UnitType.Cm);
                        DataGridCell.Style.BorderWidth.Left = new Unit(0, UnitType.Cm);
                        // The leading "=" makes the value an expression bound to the trimmed grid
                        // field name, so it must match a column of the first table.
                        DataGridCell.Value = "=" + gridNames[headerIndex].ToString().Trim();
                        DataGridCell.Style.TextAlign = HorizontalAlign.Right;
                        // Each cell's right edge is the current detailWidth; subtracting the cell
                        // width gives its left edge.
                        DataGridCell.Location = new PointU(new Unit((detailWidth - double.Parse(maxSizeFeild[headerIndex].ToString())), UnitType.Cm), new Unit(0, UnitType.Cm));
                        DataGridCell.Style.BackgroundColor = Color.White;
                        // The same zero spacing is set on each pass, so the detail section's value
                        // does not depend on the column count.
                        this.detail.ColumnSpacing = new Unit(0, UnitType.Cm);
                        // The row is twice the measured text height, in inches, while widths are
                        // in cm. CanGrow still lets taller text expand it.
                        DataGridCell.Size = new SizeU(new Unit(double.Parse(maxSizeFeild[headerIndex].ToString()), UnitType.Cm), new Unit(maxHeight + maxHeight, UnitType.Inch));
                        TextBox headerText = new TextBox();
                        // The heading shows the feildLists text as plain text. Unlike the data
                        // cell, it carries no leading "=".
                        headerText.Value = feildLists[headerIndex].ToString();
                        headerText.Style.TextAlign = HorizontalAlign.Center;
                        headerText.Style.BorderWidth.Right = new Unit(0);
                        headerText.Style.BorderWidth.Left = new Unit(0);
                        headerText.Style.BorderWidth.Top = new Unit(0);
                        headerText.Style.BorderWidth.Bottom = new Unit(0);
                        headerText.Style.BorderWidth.Default = new Unit(0);
                        // Column headings go in the page header at 5.8 cm, below the titles, rule
                        // and options. They share the x and width of their data cell, so heading
                        // and column line up.
                        headerText.Location = new PointU(new Unit((detailWidth - double.Parse(maxSizeFeild[headerIndex].ToString())), UnitType.Cm), new Unit(5.8, UnitType.Cm));
                        headerText.Size = new SizeU(new Unit(double.Parse(maxSizeFeild[headerIndex].ToString()), UnitType.Cm), new Unit(0.35, UnitType.Inch));
                        // Headings use the field font and cells the detail font, but both use the
                        // shrunk fontsize that the widths were measured with.
                        headerText.Style.Font.Name = reportToolClass.getFeildFontType();
                        headerText.Style.Font.Size = new Unit(fontsize);
                        DataGridCell.Style.Font.Size = new Unit(fontsize);
                        DataGridCell.Style.Font.Name = reportToolClass.getDetailFontType();
                        // Headings are bold but measured by the same widths as the cells, so a
                        // long heading can exceed its column unless the measurement covers it.
                        headerText.Style.Font.Bold = true;
                        startColumn += double.Parse(maxSizeFeild[headerIndex].ToString());
                        // Moving the right edge left by this column's width is what makes the next
                        // cell sit beside this one instead of overlapping it.
                        detailWidth -= double.Parse(maxSizeFeild[headerIndex].ToString());
                        this.detail.Items.Add(DataGridCell);
                        headerText.Style.BackgroundColor = Color.LightGray;
                       
                        innerPanel.Style.BackgroundColor = Color.Gray;
                        innerPanel.Width = new Unit(0, UnitType.Cm);
                        innerPanel.Items.Add(headerText);
                        innerPanel.Style.TextAlign = HorizontalAlign.Right;

                        // Headings join the designer-built page header items, so every column
                        // heading repeats on each page with the titles.
                        this.pageHeader.Items.Add(headerText);
                        this.pageHeader.Style.TextAlign = HorizontalAlign.Left;
                        this.pageHeader.Style.VerticalAlign = VerticalAlign.Middle;

                    }
                }
                else
                {
                    // Other languages walk last to first with the same right-to-left placement, so
                    // the first column ends up leftmost.
                    for (int headerIndex = maxSizeFeild.Count - 1; headerIndex > -1; headerIndex--)
                    {
                        // For example, with widths 3 and 4 and an edge of 17, the last column
                        // spans 13 to 17 and the first 9 to 13, so columns read left to right.
                        maxHeight = double.Parse(maxHeightArray[headerIndex].ToString());
                        int textLength =int.Parse(columnNames[headerIndex].ToString());
                        Unit unit = new Unit(startColumn);
                        TextBox DataGridCell = new TextBox();
                        DataGridCell.CanGrow = true;
                        DataGridCell.CanShrink = true;
                        DataGridCell.Style.TextAlign = HorizontalAlign.Center;
                        DataGridCell.Style.BorderWidth.Right = new Unit(0, UnitType.Cm);
                        DataGridCell.Style.BorderWidth.Left = new Unit(0, UnitType.Cm);
                        DataGridCell.Value = "=" + gridNames[headerIndex].ToString().Trim();
                        // Left alignment replaces Center here, the mirror of the Right used in the
                        // Arabic branch.
                        DataGridCell.Style.TextAlign = HorizontalAlign.Left;
                        DataGridCell.Location = new PointU(new Unit((detailWidth - double.Parse(maxSizeFeild[headerIndex].ToString())), UnitType.Cm), new Unit(0, UnitType.Cm));
                        DataGridCell.Style.BackgroundColor = Color.White;
                        this.detail.ColumnSpacing = new Unit(0, UnitType.Cm);
                        // Row height doubles the measured text height in inches, as in the Arabic
                        // branch, so both layouts get the same row height.
                        DataGridCell.Size = new SizeU(new Unit(double.Parse(maxSizeFeild[headerIndex].ToString()), UnitType.Cm), new Unit(maxHeight+maxHeight, UnitType.Inch));
                        TextBox headerText = new TextBox();
                        headerText.Value = feildLists[headerIndex].ToString();
                        headerText.Style.TextAlign = HorizontalAlign.Center;
                        headerText.Style.BorderWidth.Right = new Unit(0);
                        headerText.Style.BorderWidth.Left = new Unit(0);
                        headerText.Style.BorderWidth.Top = new Unit(0);
                        headerText.Style.BorderWidth.Bottom = new Unit(0);
                        headerText.Style.BorderWidth.Default = new Unit(0);
                        // As in the Arabic branch, the heading copies its cell's x and width and
                        // sits at 5.8 cm, directly under the options box.
                        headerText.Location = new PointU(new Unit((detailWidth - double.Parse(maxSizeFeild[headerIndex].ToString())), UnitType.Cm), new Unit(5.8, UnitType.Cm));
                        headerText.Size = new SizeU(new Unit(double.Parse(maxSizeFeild[headerIndex].ToString()), UnitType.Cm), new Unit(0.35, UnitType.Inch));
                        headerText.Style.Font.Name = reportToolClass.getFeildFontType();
                        headerText.Style.Font.Size = new Unit(fontsize);
                        DataGridCell.Style.Font.Size = new Unit(fontsize);
                        DataGridCell.Style.Font.Name = reportToolClass.getDetailFontType(); ;
                        headerText.Style.Font.Bold = true;
                        startColumn += double.Parse(maxSizeFeild[headerIndex].ToString());
                        // Moving the edge left by this column's width keeps the next column, the
                        // one before it in index order, on its left without overlap.
                        detailWidth -= double.Parse(maxSizeFeild[headerIndex].ToString());
                        this.detail.Items.Add(DataGridCell);
                        headerText.Style.BackgroundColor = Color.LightGray;
                        innerPanel.Style.BackgroundColor = Color.Gray;
                        innerPanel.Width = new Unit(0, UnitType.Cm);
                        innerPanel.Items.Add(headerText);
                        innerPanel.Style.TextAlign = HorizontalAlign.Left;
                        // Adding each heading in turn means the header items follow placement
                        // order, last column first.
                        this.pageHeader.Items.Add(headerText);
                        this.pageHeader.Style.TextAlign = HorizontalAlign.Left;
                        this.pageHeader.Style.VerticalAlign = VerticalAlign.Middle;
                    }
                }

                // Assigned after the cells exist; the "=" field expressions resolve against this
                // set.
                this.DataSource = ds;
            }

		}

		#region Component Designer generated code
		/// <summary>
		/// Required method for telerik Reporting designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.pageHeader = new Telerik.Reporting.PageHeaderSection();
            this.title1 = new Telerik.Reporting.TextBox();
            this.title2 = new Telerik.Reporting.TextBox();
            this.title3 = new Telerik.Reporting.TextBox();
            this.title4 = new Telerik.Reporting.TextBox();
            this.title5 = new Telerik.Reporting.TextBox();
            this.EngTitle1 = new Telerik.Reporting.TextBox();
            this.EngTitle2 = new Telerik.Reporting.TextBox();
            this.EngTitle3 = new Telerik.Reporting.TextBox();
            this.EngTitle4 = new Telerik.Reporting.TextBox();
            this.EngTitle5 = new Telerik.Reporting.TextBox();
            this.txtReportTitle = new Telerik.Reporting.TextBox();
            this.txtOptions = new Telerik.Reporting.TextBox();
            this.shape1 = new Telerik.Reporting.Shape();
            this.detail = new Telerik.Reporting.DetailSection();
            this.pageFooter = new Telerik.Reporting.PageFooterSection();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            // 
            // pageHeader
            // 
            this.pageHeader.Height = new Telerik.Reporting.Drawing.Unit(6.584129810333252, Telerik.Reporting.Drawing.UnitType.Cm);
            this.pageHeader.Items.AddRange(new Telerik.Reporting.ReportItemBase[] {
            this.title1,
            this.title2,
            this.title3,
            this.title4,
            this.title5,
            this.EngTitle1,
            this.EngTitle2,
            this.EngTitle3,
            this.EngTitle4,
            this.EngTitle5,
            this.txtReportTitle,
            this.txtOptions,
            this.shape1});
            this.pageHeader.Name = "pageHeader";
            // 
            // title1
            // 
            this.title1.Location = new Telerik.Reporting.Drawing.PointU(new Telerik.Reporting.Drawing.Unit(6.560846328735352, Telerik.Reporting.Drawing.UnitType.Cm), new Telerik.Reporting.Drawing.Unit(0, Telerik.Reporting.Drawing.UnitType.Cm));
            this.title1.Name = "ComName";
            this.title1.Size = new Telerik.Reporting.Drawing.SizeU(new Telerik.Reporting.Drawing.Unit(8.306878089904785, Telerik.Reporting.Drawing.UnitType.Cm), new Telerik.Reporting.Drawing.Unit(0.6349206566810608, Telerik.Reporting.Drawing.UnitType.Cm));
            this.title1.Style.Font.Size = new Telerik.Reporting.Drawing.Unit(20, Telerik.Reporting.Drawing.UnitType.Pixel);
            this.title1.Style.Font.Style = System.Drawing.FontStyle.Bold;
            this.title1.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Right;
            // 
            // title2
            // 
            this.title2.Location = new Telerik.Reporting.Drawing.PointU(new Telerik.Reporting.Drawing.Unit(3.3862433433532715, Telerik.Reporting.Drawing.UnitType.Cm), new Telerik.Reporting.Drawing.Unit(0.634920597076416, Telerik.Reporting.Drawing.UnitType.Cm));
            this.title2.Name = "ComName";
            this.title2.Size = new Telerik.Reporting.Drawing.SizeU(new Telerik.Reporting.Drawing.Unit(8.306878089904785, Telerik.Reporting.Drawing.UnitType.Cm), new Telerik.Reporting.Drawing.Unit(0.6349207162857056, Telerik.Reporting.Drawing.UnitType.Cm));
            this.title2.Style.BackgroundColor = System.Drawing.Color.Transparent;
            this.title2.Style.Color = System.Drawing.Color.Black;
            this.title2.Style.Font.Size = new Telerik.Reporting.Drawing.Unit(16, Telerik.Reporting.Drawing.UnitType.Pixel);
            this.title2.Style.Font.Style = System.Drawing.FontStyle.Bold;
            this.title2.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Right;
            // 
            // title3
            // 
            this.title3.Location = new Telerik.Reporting.Drawing.PointU(new Telerik.Reporting.Drawing.Unit(3.3862433433532715, Telerik.Reporting.Drawing.UnitType.Cm), new Telerik.Reporting.Drawing.Unit(1.269841194152832, Telerik.Reporting.Drawing.UnitType.Cm));
            this.title3.Name = "ComName";
            this.title3.Size = new Telerik.Reporting.Drawing.SizeU(new Telerik.Reporting.Drawing.Unit(8.306878089904785, Telerik.Reporting.Drawing.UnitType.Cm), new Telerik.Reporting.Drawing.Unit(0.634920597076416, Telerik.Reporting.Drawing.UnitType.Cm));
            this.title3.Style.BackgroundColor = System.Drawing.Color.Transparent;
            this.title3.Style.Color = System.Drawing.Color.Black;
            this.title3.Style.Font.Size = new Telerik.Reporting.Drawing.Unit(16, Telerik.Reporting.Drawing.UnitType.Pixel);
            this.title3.Style.Font.Style = System.Drawing.FontStyle.Bold;
            this.title3.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Right;
            // 
            // title4
            // 
            this.title4.Location = new Telerik.Reporting.Drawing.PointU(new Telerik.Reporting.Drawing.Unit(3.3862433433532715, Telerik.Reporting.Drawing.UnitType.Cm), new Telerik.Reporting.Drawing.Unit(1.9047619104385376, Telerik.Reporting.Drawing.UnitType.Cm));
            this.title4.Name = "ComName";
            this.title4.Size = new Telerik.Reporting.Drawing.SizeU(new Telerik.Reporting.Drawing.Unit(8.306878089904785, Telerik.Reporting.Drawing.UnitType.Cm), new Telerik.Reporting.Drawing.Unit(0.634920597076416, Telerik.Reporting.Drawing.UnitType.Cm));
            this.title4.Style.BackgroundColor = System.Drawing.Color.Transparent;
            this.title4.Style.Color = System.Drawing.Color.Black;
            this.title4.Style.Font.Size = new Telerik.Reporting.Drawing.Unit(16, Telerik.Reporting.Drawing.UnitType.Pixel);
            this.title4.Style.Font.Style = System.Drawing.FontStyle.Bold;
            this.title4.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Right;
            // 
            // title5
            // 
            this.title5.Location = new Telerik.Reporting.Drawing.PointU(new Telerik.Reporting.Drawing.Unit(3.3862433433532715, Telerik.Reporting.Drawing.UnitType.Cm), new Telerik.Reporting.Drawing.Unit(2.539682388305664, Telerik.Reporting.Drawing.UnitType.Cm));
            this.title5.Name = "ComName";
            this.title5.Size = new Telerik.Reporting.Drawing.SizeU(new Telerik.Reporting.Drawing.Unit(8.306878089904785, Telerik.Reporting.Drawing.UnitType.Cm), new Telerik.Reporting.Drawing.Unit(0.634920597076416, Telerik.Reporting.Drawing.UnitType.Cm));
            this.title5.Style.BackgroundColor = System.Drawing.Color.Transparent;
            this.title5.Style.Color = System.Drawing.Color.Black;
            this.title5.Style.Font.Size = new Telerik.Reporting.Drawing.Unit(16, Telerik.Reporting.Drawing.UnitType.Pixel);
            this.title5.Style.Font.Style = System.Drawing.FontStyle.Bold;
            this.title5.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Right;
            // 
            // EngTitle1
            // 
            this.EngTitle1.Location = new Telerik.Reporting.Drawing.PointU(new Telerik.Reporting.Drawing.Unit(1.6931216716766357, Telerik.Reporting.Drawing.UnitType.Cm), new Telerik.Reporting.Drawing.Unit(0, Telerik.Reporting.Drawing.UnitType.Cm));
            this.EngTitle1.Name = "ComName";
            this.EngTitle1.Size = new Telerik.Reporting.Drawing.SizeU(new Telerik.Reporting.Drawing.Unit(8.306878089904785, Telerik.Reporting.Drawing.UnitType.Cm), new Telerik.Reporting.Drawing.Unit(0.6349206566810608, Telerik.Reporting.Drawing.UnitType.Cm));
            this.EngTitle1.Style.Font.Size = new Telerik.Reporting.Drawing.Unit(20, Telerik.Reporting.Drawing.UnitType.Pixel);
            this.EngTitle1.Style.Font.Style = System.Drawing.FontStyle.Bold;
            this.EngTitle1.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Left;
            // 
            // EngTitle2
            // 
            this.EngTitle2.Location = new Telerik.Reporting.Drawing.PointU(new Telerik.Reporting.Drawing.Unit(1.269841194152832, Telerik.Reporting.Drawing.UnitType.Cm), new Telerik.Reporting.Drawing.Unit(0.634920597076416, Telerik.Reporting.Drawing.UnitType.Cm));
            this.EngTitle2.Name = "ComName";
            this.EngTitle2.Size = new Telerik.Reporting.Drawing.SizeU(new Telerik.Reporting.Drawing.Unit(8.306878089904785, Telerik.Reporting.Drawing.UnitType.Cm), new Telerik.Reporting.Drawing.Unit(0.6349207162857056, Telerik.Reporting.Drawing.UnitType.Cm));
            this.EngTitle2.Style.BackgroundColor = System.Drawing.Color.Transparent;
            this.EngTitle2.Style.Color = System.Drawing.Color.Black;
            this.EngTitle2.Style.Font.Size = new Telerik.Reporting.Drawing.Unit(16, Telerik.Reporting.Drawing.UnitType.Pixel);
            this.EngTitle2.Style.Font.Style = System.Drawing.FontStyle.Bold;
            this.EngTitle2.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Left;
            // 
            // EngTitle3
            // 
            this.EngTitle3.Location = new Telerik.Reporting.Drawing.PointU(new Telerik.Reporting.Drawing.Unit(1.2698413133621216, Telerik.Reporting.Drawing.UnitType.Cm), new Telerik.Reporting.Drawing.Unit(1.269841194152832, Telerik.Reporting.Drawing.UnitType.Cm));
            this.EngTitle3.Name = "ComName";
            this.EngTitle3.Size = new Telerik.Reporting.Drawing.SizeU(new Telerik.Reporting.Drawing.Unit(8.306878089904785, Telerik.Reporting.Drawing.UnitType.Cm), new Telerik.Reporting.Drawing.Unit(0.634920597076416, Telerik.Reporting.Drawing.UnitType.Cm));
            this.EngTitle3.Style.BackgroundColor = System.Drawing.Color.Transparent;
            this.EngTitle3.Style.Color = System.Drawing.Color.Black;
            this.EngTitle3.Style.Font.Size = new Telerik.Reporting.Drawing.Unit(16, Telerik.Reporting.Drawing.UnitType.Pixel);
            this.EngTitle3.Style.Font.Style = System.Drawing.FontStyle.Bold;
            this.EngTitle3.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Left;
            // 
            // EngTitle4
            // 
            this.EngTitle4.Location = new Telerik.Reporting.Drawing.PointU(new Telerik.Reporting.Drawing.Unit(1.0582010746002197, Telerik.Reporting.Drawing.UnitType.Cm), new Telerik.Reporting.Drawing.Unit(1.904761791229248, Telerik.Reporting.Drawing.UnitType.Cm));
            this.EngTitle4.Name = "ComName";
            this.EngTitle4.Size = new Telerik.Reporting.Drawing.SizeU(new Telerik.Reporting.Drawing.Unit(8.306878089904785, Telerik.Reporting.Drawing.UnitType.Cm), new Telerik.Reporting.Drawing.Unit(0.634920597076416, Telerik.Reporting.Drawing.UnitType.Cm));
            this.EngTitle4.Style.BackgroundColor = System.Drawing.Color.Transparent;
            this.EngTitle4.Style.Color = System.Drawing.Color.Black;
            this.EngTitle4.Style.Font.Size = new Telerik.Reporting.Drawing.Unit(16, Telerik.Reporting.Drawing.UnitType.Pixel);
            this.EngTitle4.Style.Font.Style = System.Drawing.FontStyle.Bold;
            this.EngTitle4.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Left;
            // 
            // EngTitle5
            // 
            this.EngTitle5.Location = new Telerik.Reporting.Drawing.PointU(new Telerik.Reporting.Drawing.Unit(0.21164020895957947, Telerik.Reporting.Drawing.UnitType.Cm), new Telerik.Reporting.Drawing.Unit(2.539682626724243, Telerik.Reporting.Drawing.UnitType.Cm));
            this.EngTitle5.Name = "ComName";
            this.EngTitle5.Size = new Telerik.Reporting.Drawing.SizeU(new Telerik.Reporting.Drawing.Unit(8.306878089904785, Telerik.Reporting.Drawing.UnitType.Cm), new Telerik.Reporting.Drawing.Unit(0.634920597076416, Telerik.Reporting.Drawing.UnitType.Cm));
            this.EngTitle5.Style.BackgroundColor = System.Drawing.Color.Transparent;
            this.EngTitle5.Style.Color = System.Drawing.Color.Black;
            this.EngTitle5.Style.Font.Size = new Telerik.Reporting.Drawing.Unit(16, Telerik.Reporting.Drawing.UnitType.Pixel);
            this.EngTitle5.Style.Font.Style = System.Drawing.FontStyle.Bold;
            this.EngTitle5.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Left;
            // 
            // txtReportTitle
            // 
            this.txtReportTitle.Location = new Telerik.Reporting.Drawing.PointU(new Telerik.Reporting.Drawing.Unit(6.560846328735352, Telerik.Reporting.Drawing.UnitType.Cm), new Telerik.Reporting.Drawing.Unit(3.597883462905884, Telerik.Reporting.Drawing.UnitType.Cm));
            this.txtReportTitle.Name = "txtReportTitle";
            this.txtReportTitle.Size = new Telerik.Reporting.Drawing.SizeU(new Telerik.Reporting.Drawing.Unit(1.9841270446777344, Telerik.Reporting.Drawing.UnitType.Cm), new Telerik.Reporting.Drawing.Unit(0.6084656119346619, Telerik.Reporting.Drawing.UnitType.Cm));
            this.txtReportTitle.Style.Font.Size = new Telerik.Reporting.Drawing.Unit(14, Telerik.Reporting.Drawing.UnitType.Point);
            this.txtReportTitle.Style.Font.Style = System.Drawing.FontStyle.Bold;
            this.txtReportTitle.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            // 
            // txtOptions
            // 
            this.txtOptions.Location = new Telerik.Reporting.Drawing.PointU(new Telerik.Reporting.Drawing.Unit(6.984126567840576, Telerik.Reporting.Drawing.UnitType.Cm), new Telerik.Reporting.Drawing.Unit(4.232804298400879, Telerik.Reporting.Drawing.UnitType.Cm));
            this.txtOptions.Name = "txtOptions";
            this.txtOptions.Size = new Telerik.Reporting.Drawing.SizeU(new Telerik.Reporting.Drawing.Unit(1.9841270446777344, Telerik.Reporting.Drawing.UnitType.Cm), new Telerik.Reporting.Drawing.Unit(0.6084656119346619, Telerik.Reporting.Drawing.UnitType.Cm));
            this.txtOptions.Style.Font.Size = new Telerik.Reporting.Drawing.Unit(12, Telerik.Reporting.Drawing.UnitType.Point);
            this.txtOptions.Style.Font.Style = System.Drawing.FontStyle.Bold;
            this.txtOptions.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            // 
            // shape1
            // 
            this.shape1.Location = new Telerik.Reporting.Drawing.PointU(new Telerik.Reporting.Drawing.Unit(0, Telerik.Reporting.Drawing.UnitType.Cm), new Telerik.Reporting.Drawing.Unit(2.7513227462768555, Telerik.Reporting.Drawing.UnitType.Cm));
            this.shape1.Name = "shape1";
            this.shape1.ShapeType = new Telerik.Reporting.Drawing.Shapes.LineShape(Telerik.Reporting.Drawing.Shapes.LineDirection.EW);
            this.shape1.Size = new Telerik.Reporting.Drawing.SizeU(new Telerik.Reporting.Drawing.Unit(15.2380952835083, Telerik.Reporting.Drawing.UnitType.Cm), new Telerik.Reporting.Drawing.Unit(0.21164020895957947, Telerik.Reporting.Drawing.UnitType.Cm));
            // 
            // detail
            // 
            this.detail.Height = new Telerik.Reporting.Drawing.Unit(0.21164020895957947, Telerik.Reporting.Drawing.UnitType.Cm);
            this.detail.Name = "detail";
            // 
            // pageFooter
            // 
            this.pageFooter.Height = new Telerik.Reporting.Drawing.Unit(0.30000001192092896, Telerik.Reporting.Drawing.UnitType.Cm);
            this.pageFooter.Name = "pageFooter";
            // 
            // DynamicTelerikReport
            // 
            this.Items.AddRange(new Telerik.Reporting.ReportItemBase[] {
            this.pageHeader,
            this.detail,
            this.pageFooter});
            this.PageSettings.Landscape = false;
            this.PageSettings.Margins.Bottom = new Telerik.Reporting.Drawing.Unit(2.539682626724243, Telerik.Reporting.Drawing.UnitType.Cm);
            this.PageSettings.Margins.Left = new Telerik.Reporting.Drawing.Unit(2.539682626724243, Telerik.Reporting.Drawing.UnitType.Cm);
            this.PageSettings.Margins.Right = new Telerik.Reporting.Drawing.Unit(2.539682626724243, Telerik.Reporting.Drawing.UnitType.Cm);
            this.PageSettings.Margins.Top = new Telerik.Reporting.Drawing.Unit(2.539682626724243, Telerik.Reporting.Drawing.UnitType.Cm);
            this.PageSettings.PaperKind = System.Drawing.Printing.PaperKind.A4;
            this.Style.BackgroundColor = System.Drawing.Color.White;
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();

		}
		#endregion

    }
}
