/*
 * DataTable base for the generated tables, able to add an auto-incrementing Int32 key column named
 * after the table, for example MainTable_ID for a table named MainTable.
 */
using System;
using System.Data;

namespace Telerik.Reporting.Data
{
    abstract class DataSourceTable : System.Data.DataTable
    {
        #region Constructor(s)

        protected DataSourceTable() : this(String.Empty)
        {
        }

        protected DataSourceTable(String tableName) : base(tableName)
        {
        }

        #endregion

        #region Public Properties

        /// <summary>
        /// Gets the name of the identifier column.
        /// </summary>
        public String IdColumnName
        {
            get
            {
                return String.Format("{0}_ID", TableName);
            }
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Adds the key column and makes it the primary key; a second call on the same table fails
        /// because that column name already exists.
        /// </summary>
        public System.Data.DataColumn SetPrimaryKey()
        {
            System.Data.DataColumn autoColumn = new DataColumn(IdColumnName, typeof(Int32));
            autoColumn.AutoIncrement = true;
            autoColumn.Unique = true;
            Columns.Add(autoColumn);
            PrimaryKey = new DataColumn[]{autoColumn};
            return autoColumn;
        }

        #endregion
    }
}
