/*
 * Builds a six-row trades table and passes ReportDataSource one symbol group, a quantity filter
 * and an amount sort, then walks the resolved DataSet from each group row down to its trades.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Telerik.Reporting;
using Telerik.Reporting.Data;

namespace TelerikReportingDataExample
{
    /// <summary>
    /// Groups a few trades by symbol (symbols descending), drops those with no quantity, sorts the
    /// rows in each group by amount (largest first) and prints every group with its rows.
    /// </summary>
    class Program
    {
        static void Main()
        {
            DataTable trades = new DataTable("Trades");
            trades.Columns.Add("Symbol", typeof(string));
            trades.Columns.Add("Qty", typeof(int));
            trades.Columns.Add("Amount", typeof(decimal));
            trades.Rows.Add("SABIC", 10, 1200m);
            trades.Rows.Add("STC", 5, 450m);
            trades.Rows.Add("SABIC", 20, 2500m);
            // The filter "Qty > 0" drops this row, so ALINMA keeps only the 30 at 390 row.
            trades.Rows.Add("ALINMA", 0, 0m);
            trades.Rows.Add("STC", 8, 720m);
            trades.Rows.Add("ALINMA", 30, 390m);

            Group bySymbol = new Group();
            bySymbol.Grouping.Add(new GroupExpression("Symbol"));
            bySymbol.Sorting.Add(new SortExpression("Symbol", SortOrder.Desc));

            using (ReportDataSource source = new ReportDataSource(trades, null, new List<IGroup> { bySymbol },
                new List<FilterExpression> { new FilterExpression("Qty > 0") },
                new List<SortExpression> { new SortExpression("Amount", SortOrder.Desc) }))
            {
                DataSet result = source.GetResolvedDataSet();
                // Group_0 is the name the adapter gives the first grouping level.
                DataTable groups = result.Tables["Group_0"];
                foreach (DataRow group in groups.Rows)
                {
                    Console.WriteLine(group["Symbol"]);
                    // With a single grouping level, the group table's only child relation leads to
                    // the filtered trades table, so these are the rows of that symbol.
                    foreach (DataRow trade in group.GetChildRows(groups.ChildRelations[0]))
                    {
                        // Qty is right-aligned in 4 characters and Amount in 10 with two decimals,
                        // e.g. "  20    2500.00".
                        Console.WriteLine("  {0,4} {1,10:0.00}", trade["Qty"], trade["Amount"]);
                    }
                }
            }
        }
    }
}
