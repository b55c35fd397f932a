using System;
using System.Collections.Generic;
using System.Data;
using System.Text;

namespace Telerik.Reporting.Data
{
    /// <summary>
    /// Builds group tables: one row per distinct value set of a group's GroupByList fields.
    /// </summary>
    class DataSetHelper
    {
        private bool caseSensitive;

        public DataSetHelper(bool caseSensitive)
        {
            this.caseSensitive = caseSensitive;
        }

        /// <summary>
        /// The group-by fields come first and form the primary key, under their source names, so
        /// the table can be related to the source. Every other FieldList field becomes a column
        /// named by its alias, folded over the group's rows by its aggregate (Count, Sum, Min, Max,
        /// First, Last); a field without one takes the group's first value. Groups keep the order
        /// of their first row, unless SortList gives another.
        /// </summary>
        public GroupTable SelectGroupByInto(string tableName, DataTable source, GroupInfo info)
        {
            GroupTable table = new GroupTable(tableName);
            table.CaseSensitive = caseSensitive;
            List<FieldInfo> fields = new List<FieldInfo>(info.GroupByList);
            foreach (FieldInfo field in info.FieldList)
            {
                if (!info.GroupByList.Contains(field))
                    fields.Add(field);
            }

            IAggregateFunction[] functions = new IAggregateFunction[fields.Count];
            DataColumn[] key = new DataColumn[info.GroupByList.Count];
            for (int i = 0; i < fields.Count; i++)
            {
                functions[i] = CreateFunction(i < key.Length ? "" : fields[i].Aggregate);
                Type type = functions[i].ReturnType ?? source.Columns[fields[i].FieldName].DataType;
                DataColumn column = table.Columns.Add(i < key.Length ? fields[i].FieldName : fields[i].FieldAlias, type);
                if (i < key.Length)
                    key[i] = column;
            }
            table.PrimaryKey = key;

            Dictionary<DataRow, int> counts = new Dictionary<DataRow, int>();
            object[] keyValues = new object[key.Length];
            foreach (DataRow row in source.Rows)
            {
                for (int i = 0; i < key.Length; i++)
                    keyValues[i] = row[fields[i].FieldName];
                DataRow target = table.Rows.Find(keyValues);
                bool isNew = target == null;
                if (isNew)
                {
                    target = table.NewRow();
                    counts[target] = 0;
                }
                int rowCount = ++counts[target];
                for (int i = 0; i < fields.Count; i++)
                {
                    object value = row[fields[i].FieldName];
                    // The first value starts the fold as it is, except for functions of their own
                    // return type (Count).
                    target[i] = rowCount == 1 && functions[i].ReturnType == null ? value
                        : functions[i].Evaluate(value, rowCount == 1 ? DBNull.Value : target[i], rowCount);
                }
                if (isNew)
                    table.Rows.Add(target);
            }

            Sort(table, info.SortList);
            return table;
        }

        private static IAggregateFunction CreateFunction(string aggregate)
        {
            switch (aggregate)
            {
                case "": case "first": return new FirstFunction();
                case "count": return new CountFunction();
                case "sum": return new SumFunction();
                case "min": return new MinFunction();
                case "max": return new MaxFunction();
                case "last": return new LastFunction();
                default: throw new ArgumentException("Unknown aggregate function: " + aggregate, "aggregate");
            }
        }

        private static void Sort(DataTable table, FieldInfoCollection sortList)
        {
            StringBuilder sort = new StringBuilder();
            foreach (FieldInfo field in sortList)
            {
                if (table.Columns.Contains(field.FieldAlias))
                    sort.AppendFormat("{0}[{1}] {2}", sort.Length > 0 ? "," : "", field.FieldAlias, field.SortOrder);
            }
            if (sort.Length == 0)
                return;

            DataRow[] rows = table.Select("", sort.ToString());
            List<object[]> values = new List<object[]>();
            foreach (DataRow row in rows)
                values.Add(row.ItemArray);
            table.Rows.Clear();
            foreach (object[] value in values)
                table.Rows.Add(value);
        }
    }
}
