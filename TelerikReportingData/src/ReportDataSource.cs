/*
 * Turns a data source object and data member into a DataTable, through DataSourceHelper and
 * DataTableFromEnumerable, and then into a grouped, filtered and sorted DataSet through
 * ReportDataSourceAdapter. Each call resolves the source again, and nothing resolved is kept
 * between calls.
 */
using System;
using System.Data;
using System.Collections;
using Telerik.Reporting.Data;
using System.Collections.Generic;

namespace Telerik.Reporting.Data
{
    public class ReportDataSource : IDisposable
    {
        object dataSource = null;
        string dataMember = null;
        private ICollection<IGroup> groups;
        private ICollection<FilterExpression> filters;
        private ICollection<SortExpression> sorting;

        /// <summary>
        /// Stays false in this class and is passed both to the table builder and to the adapter.
        /// </summary>
        private bool caseSensitive = false;

        public ReportDataSource(object dataSource, string dataMember, ICollection<IGroup> groups, ICollection<FilterExpression> filters, ICollection<SortExpression> sorting)
        {
            this.dataSource = dataSource;
            this.dataMember = dataMember;
            this.groups = groups;
            this.filters = filters;
            this.sorting = sorting;
        }
        #region IDisposable Members

        public void Dispose()
        {
        }

        #endregion

        /// <summary>
        /// Retrieves the columns-definition for the specified datasource definition.
        /// </summary>
        /// <returns></returns>
        public System.Data.DataColumnCollection GetColumns()
        {
            // Builds the table with fillData false and returns only its column collection, without
            // applying groups, filters or sorting.
            System.Data.DataTable dataTable = ResolveDataSource(false);
            if (null != dataTable)
            {
                return dataTable.Columns;
            }
            return null;
        }

        public System.Data.DataSet GetResolvedDataSet()
        {
            // An unresolved source yields an empty DataSet rather than null, unlike GetColumns.
            System.Data.DataSet ds = new System.Data.DataSet();
            System.Data.DataTable dataTable = ResolveDataSource(true);
            if (null != dataTable)
            {
                ReportDataSourceAdapter adapter = new ReportDataSourceAdapter(dataTable, this.groups, this.filters, this.sorting, this.caseSensitive);
                adapter.Fill(ds);
            }
            return ds;
        }

        private DataTable ResolveDataSource(bool fillData)
        {
            IEnumerable enumerable = DataSourceHelper.ResolveDataSource(dataSource, dataMember);
            // Null when DataSourceHelper finds nothing enumerable for the data source and member,
            // and both public methods check for it.
            if (null == enumerable)
                return null;

            DataTableFromEnumerable adv = new DataTableFromEnumerable(enumerable, this.caseSensitive, fillData);
            return adv.GetDataTable();
        }

    }
}
