/*
 * Builds a report-ready DataSet from one flat DataTable. The table is first filtered and sorted
 * into a copy. A one-row ReportGroupTable is then placed above that copy, and each configured
 * group becomes a Group_N table related to the main table and to the previous group. Before any
 * table is built, the group definitions become GroupInfo objects and each group inherits the
 * group-by fields of the group before it, so deeper groups are keyed by all outer fields. Fill
 * changes the adapter's own main table while it runs.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using System.Data;

namespace Telerik.Reporting.Data
{
    /// <summary>
    /// ReportDataSourceAdapter transforms a DataTable into a DataSet
    /// that grouping rules are applied to.
    /// </summary>
    class ReportDataSourceAdapter
    {
        /// <summary>
        /// Filtered, sorted copy of the input table; Fill adds it to the target DataSet and appends
        /// a ReportGroupTable_ID column to it.
        /// </summary>
        private DataTable mainTable;
        private ICollection<GroupInfo> groups;
        private bool caseSensitive;

        public ReportDataSourceAdapter(System.Data.DataTable mainTable, ICollection<IGroup> groups, ICollection<FilterExpression> filters, ICollection<SortExpression> sorting, bool caseSensitive)
        {
            // Filter and sort are applied here, before grouping, so group tables are built only
            // from rows that pass the filter.
            this.mainTable = CreateMainTable(mainTable, filters, sorting);
            this.groups = CreateGroups(groups);
            this.caseSensitive = caseSensitive;

            // Runs after CreateGroups because it edits the GroupInfo objects; with fewer than two
            // groups it changes nothing.
            FixGroupExpressions(this.groups);
        }

        private static DataTable CreateMainTable(DataTable dataTable, ICollection<FilterExpression> filters, ICollection<SortExpression> sorting)
        {
            // Setting RowFilter and Sort on the input's DefaultView leaves them set on the
            // caller's table too; ToTable then copies only the visible rows, in sorted order, into
            // a new table with the same name.
            DataView dataView = dataTable.DefaultView;
            dataView.RowFilter = BuildRowFilterExpression(filters);
            dataView.Sort = BuildSortExpression(sorting);

            return dataView.ToTable(dataTable.TableName);
        }

        private static string BuildRowFilterExpression(ICollection<FilterExpression> filters)
        {
            if (filters != null && filters.Count > 0)
            {
                IEnumerator<FilterExpression> e = filters.GetEnumerator();
                // All filter expressions are combined with AND.
                e.MoveNext();

                // Example: filters A > 1, B = 2 and C < 3 give ((A > 1) AND (B = 2)) AND (C < 3);
                // a null or empty collection yields an empty string, which sets no filter.
                string expression = e.Current.Expression;
                while (e.MoveNext())
                {
                    expression = "(" + expression + ") AND (" + e.Current.Expression + ")";
                }

                return expression;
            }

            return string.Empty;
        }

        private static string BuildSortExpression(ICollection<SortExpression> sorting)
        {
            StringBuilder builder = new StringBuilder();
            if (sorting != null && sorting.Count > 0)
            {
                foreach (SortExpression exp in sorting)
                {
                    if (builder.Length > 0)
                    {
                        builder.Append(",");
                    }

                    // Example: Name ascending then Age descending gives Name,Age Desc; ascending
                    // adds no suffix because DataView sorts ascending by default.
                    builder.Append(exp.FieldName);
                    if (SortOrder.Desc == exp.SortOrder)
                    {
                        builder.Append(" Desc");
                    }
                }
            }

            return builder.ToString();
        }

        private static ICollection<GroupInfo> CreateGroups(ICollection<IGroup> groups)
        {
            // Returns null rather than an empty list for null or empty input, and both
            // TransformDataSource and FixGroupExpressions check for that.
            if (groups != null && groups.Count > 0)
            {
                List<GroupInfo> grps = new List<GroupInfo>(groups.Count);
                foreach (IGroup grp in groups)
                {
                    grps.Add(GroupInfo.FromGroup(grp));
                }

                return grps;
            }

            return null;
        }

        /// <summary>
        /// Fills a DataSet with the transformed records and group tables.
        /// </summary>
        /// <param name="dataSet">A DataSet to fill with transformed records and tables.</param>
        public void Fill(System.Data.DataSet dataSet)
        {
            TransformDataSource(dataSet);
        }


        /// <summary>
        /// Using the group definitions, transforms the specified
        /// DataSet into a hierarchical DataSet holding group information.
        /// </summary>
        /// <param name="dataSet">A DataSet to fill with transformed records and tables.</param>
        private void TransformDataSource(System.Data.DataSet dataSet)
        {
            // Clear empties tables already in the DataSet but keeps them; a main table with no
            // columns stops the method before anything is added.
            dataSet.Clear();
            dataSet.CaseSensitive = mainTable.CaseSensitive;

            if (mainTable.Columns.Count == 0)
            {
                return;
            }

            // Adding mainTable ties it to this DataSet, and CreateReportTable then adds a column
            // to it, so a second Fill on the same adapter would be rejected by DataTableCollection
            // and DataColumnCollection.
            dataSet.Tables.Add(mainTable);
            CreateReportTable(dataSet);

            // Copied after CreateReportTable, so the list also holds the ReportGroupTable_ID
            // column.
            DataColumn[] allGroups = new DataColumn[mainTable.Columns.Count];
            mainTable.Columns.CopyTo(allGroups, 0);

            DataTable parentTable = null;
            int i = 0;

            if (groups != null && groups.Count > 0)
            {
                foreach (GroupInfo groupInfo in groups)
                {
                    // The check runs after FixGroupExpressions, so an inner group with no fields
                    // of its own passes when an outer group has some; only a first group with no
                    // fields reaches this throw.
                    if (0 == groupInfo.GroupByList.Count)
                    {
                        string text = string.Format("No grouping criteria is specified for group #{0}. Please add some group fields for this group.", i + 1);
                        throw new InvalidOperationException(text);
                    }

                    if (null != parentTable)
                    {
                        // The previous group table's key columns go first into FieldList, because
                        // Relate later looks them up by name in this group's table to link parent
                        // and child.
                        foreach (DataColumn groupColumn in parentTable.PrimaryKey)
                        {
                            groupInfo.FieldList.Add(groupColumn.ColumnName);
                        }
                    }

                    // Every main-table column not already listed is then appended, so the field
                    // list never names a column twice.
                    foreach (DataColumn column in allGroups)
                    {
                        if (!groupInfo.FieldList.Contains(column.ColumnName))
                        {
                            groupInfo.FieldList.Add(column.ColumnName);
                        }
                    }

                    // Names run Group_0, Group_1 and so on; i and parentTable advance only after
                    // the table and its relations have been added.
                    string groupingTableName = string.Format("Group_{0}", i);
                    DataSetHelper dataSetHelper = new DataSetHelper(caseSensitive);
                    GroupTable gt = null;
                    try
                    {
                        gt = dataSetHelper.SelectGroupByInto(groupingTableName, mainTable, groupInfo);
                        dataSet.Tables.Add(gt);

                        // Links the group table's primary key to the same-named columns in
                        // mainTable; the next group then links to this one through parentTable.
                        Relate(dataSet, gt, mainTable, string.Format("{0}_MainTable", gt.TableName));
                        if (null != parentTable)
                        {
                            Relate(dataSet, parentTable, gt, parentTable.TableName);
                        }
                        parentTable = gt;
                        i++;
                    }
                    catch (Exception ex)
                    {
                        System.Console.Write(ex);
                    }
                }
            }
        }

        private System.Data.DataTable CreateReportTable(System.Data.DataSet dataSet)
        {
            DataTable reportTable = new DataTable("ReportGroupTable");
            foreach (DataColumn column in this.mainTable.Columns)
            {
                // Columns are copied by name, type and expression only, so the report table takes
                // no constraints from the main table.
                reportTable.Columns.Add(column.ColumnName, column.DataType, column.Expression);
            }

            // Auto-increment gives the single row an ID without it being passed in, and that ID is
            // the key for the relation to mainTable.
            DataColumn idColumn = new DataColumn("ReportGroupTable_ID", typeof(Int32));
            idColumn.AutoIncrement = true;
            idColumn.Unique = true;
            reportTable.Columns.Add(idColumn);
            reportTable.PrimaryKey = new DataColumn[] { idColumn };

            // With an empty main table the report table stays empty and the loop below finds no
            // rows, so Rows[0] is never read.
            if (this.mainTable.Rows.Count > 0)
            {
                ArrayList values = new ArrayList();

                foreach (DataColumn mainColumn in this.mainTable.Columns)
                {
                    // The one report row holds the first main row's values in mainTable's column
                    // order; values has one entry fewer than reportTable has columns, so the ID
                    // column is left to auto-increment.
                    values.Add(this.mainTable.Rows[0][mainColumn.ColumnName]);
                }
                reportTable.Rows.Add(values.ToArray());
            }

            dataSet.Tables.Add(reportTable);

            this.mainTable.Columns.Add("ReportGroupTable_ID", typeof(Int32));
            foreach (DataRow mainRow in mainTable.Rows)
            {
                // Every main row points at that single report row, making it the common parent of
                // all detail rows.
                mainRow["ReportGroupTable_ID"] = reportTable.Rows[0]["ReportGroupTable_ID"];
            }

            Relate(dataSet, reportTable, this.mainTable, "ReportGroupTable_MainTable");

            return reportTable;
        }

        static void Relate(DataSet dataSet, DataTable parentTable, DataTable childTable, string relationName)
        {
            // Child columns are found by the names of the parent key columns, so the child table
            // must already hold columns with those names.
            DataColumn[] parentColumns = parentTable.PrimaryKey;
            DataColumn[] childColumns = new DataColumn[parentColumns.Length];
            for (int i = 0; i < parentColumns.Length; i++)
            {
                childColumns[i] = childTable.Columns[parentColumns[i].ColumnName];
            }
            DataRelation relation = dataSet.Relations.Add(parentColumns, childColumns);
        }

        private static void FixGroupExpressions(ICollection<GroupInfo> groups)
        {
            if (groups != null && groups.Count > 1)
            {
                // Example: groups with fields [X], [Y], [Z] become [X], [Y, X], [Z, Y, X], because
                // each child is compared with a parent that was already extended; a null entry is
                // skipped and also leaves the next group without a parent.
                GroupInfo parent = null;
                foreach (GroupInfo child in groups)
                {
                    if (parent != null && null != child)
                    {
                        PropagateGroupByFieldsToChild(parent, child);
                    }

                    parent = child;
                }
            }
        }

        private static void PropagateGroupByFieldsToChild(GroupInfo parentGroup, GroupInfo childGroup)
        {
            FieldInfoCollection parentGroupByColumns = parentGroup.GroupByList;
            FieldInfoCollection childGroupByColumns = childGroup.GroupByList;
            for (int i = 0; i < parentGroupByColumns.Count; i++)
            {
                FieldInfo parentGroupByColumn = parentGroupByColumns[i];
                if (!childGroupByColumns.Contains(parentGroupByColumn))
                {
                    // A new FieldInfo built from the parent's is added, so the child's list never
                    // holds the parent's own instance; FieldInfoCollection.Contains decides
                    // whether the field is already present.
                    FieldInfo fieldInfoToAdd = new FieldInfo(parentGroupByColumn);
                    childGroup.GroupByList.Add(fieldInfoToAdd);
                }
            }
        }
    }
}
