/*
 * Group-level table type that adds nothing beyond DataSourceTable and its key column.
 */
using System;

namespace Telerik.Reporting.Data
{
    internal class GroupTable : DataSourceTable
    {
        #region Constructor(s)

        public GroupTable() : base()
        {
        }

        public GroupTable(String tableName) : base(tableName)
        {
        }

        #endregion
    }
}
