/*
 * Tests how Telerik's ReportDataSource resolves a six-row trades table into a grouped DataSet.
 * Resolve always filters to Qty > 0 and sorts rows by Amount descending, and takes the group
 * levels from the caller. Each group level becomes a table named Group_N, whose rows are reached
 * through child relations. The first test groups by Symbol in descending order; the second nests
 * Symbol groups under Market groups.
 */
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Telerik.Reporting;
using Telerik.Reporting.Data;
using Xunit;

namespace Tests
{
    public class TelerikReportingDataTests
    {
        private static DataTable Trades()
        {
            DataTable trades = new DataTable("Trades");
            trades.Columns.Add("Market", typeof(string));
            trades.Columns.Add("Symbol", typeof(string));
            trades.Columns.Add("Qty", typeof(int));
            trades.Columns.Add("Amount", typeof(decimal));
            trades.Rows.Add("Main", "SABIC", 10, 1200m);
            trades.Rows.Add("Main", "STC", 5, 450m);
            trades.Rows.Add("Main", "SABIC", 20, 2500m);
            // The Qty 0 row is dropped by the filter, so ALINMA keeps only its 390 row.
            trades.Rows.Add("Nomu", "ALINMA", 0, 0m);
            trades.Rows.Add("Main", "STC", 8, 720m);
            trades.Rows.Add("Nomu", "ALINMA", 30, 390m);
            return trades;
        }

        /// <summary>
        /// Groups and sorts on the same field, so the group order follows the given SortOrder.
        /// </summary>
        private static Group GroupBy(string field, SortOrder order)
        {
            Group group = new Group();
            group.Grouping.Add(new GroupExpression(field));
            group.Sorting.Add(new SortExpression(field, order));
            return group;
        }

        private static DataSet Resolve(params Group[] groups)
        {
            // Every call shares the same filter and row sort; only the groups vary.
            using (ReportDataSource source = new ReportDataSource(Trades(), null, groups.ToList<IGroup>(),
                new List<FilterExpression> { new FilterExpression("Qty > 0") },
                new List<SortExpression> { new SortExpression("Amount", SortOrder.Desc) }))
            {
                return source.GetResolvedDataSet();
            }
        }

        [Fact]
        public void GroupsFilteredRowsInGroupOrderWithRowsSorted()
        {
            DataSet result = Resolve(GroupBy("Symbol", SortOrder.Desc));

            DataTable groups = result.Tables["Group_0"];
            // Symbols in descending order: STC, SABIC, ALINMA.
            Assert.Equal(new[] { "STC", "SABIC", "ALINMA" }, groups.Rows.Cast<DataRow>().Select(r => (string)r["Symbol"]));
            DataRelation toRows = groups.ChildRelations[0];
            // Within a group, rows follow the Amount-descending sort, so 720 comes before 450.
            Assert.Equal(new[] { 720m, 450m }, groups.Rows[0].GetChildRows(toRows).Select(r => (decimal)r["Amount"]));
            Assert.Equal(new[] { 2500m, 1200m }, groups.Rows[1].GetChildRows(toRows).Select(r => (decimal)r["Amount"]));
            Assert.Equal(new[] { 390m }, groups.Rows[2].GetChildRows(toRows).Select(r => (decimal)r["Amount"]));
        }

        [Fact]
        public void NestsSecondGroupLevelUnderFirst()
        {
            DataSet result = Resolve(GroupBy("Market", SortOrder.Asc), GroupBy("Symbol", SortOrder.Asc));

            DataTable markets = result.Tables["Group_0"];
            Assert.Equal(new[] { "Main", "Nomu" }, markets.Rows.Cast<DataRow>().Select(r => (string)r["Market"]));
            // The relation is picked by its child table's name rather than by index, so any other
            // child relation of the market table is ignored.
            DataRelation toSymbols = markets.ChildRelations.Cast<DataRelation>().Single(r => r.ChildTable.TableName == "Group_1");
            // Main's symbols are sorted ascending; ALINMA appears only under Nomu.
            Assert.Equal(new[] { "SABIC", "STC" }, markets.Rows[0].GetChildRows(toSymbols).Select(r => (string)r["Symbol"]));
            Assert.Equal(new[] { "ALINMA" }, markets.Rows[1].GetChildRows(toSymbols).Select(r => (string)r["Symbol"]));
        }
    }
}
