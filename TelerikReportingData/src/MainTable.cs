/*
 * Table type that DataTableFromEnumerable fills; it adds nothing to DataSourceTable beyond its
 * constructors.
 */
using System;

namespace Telerik.Reporting.Data
{
    class MainTable : DataSourceTable
    {
        #region Constructor(s)

        public MainTable() : base()
        {
        }

        public MainTable(String tableName) : base(tableName)
        {
        }

        #endregion
    }
}
