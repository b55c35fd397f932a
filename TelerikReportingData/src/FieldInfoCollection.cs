using System;
using System.Collections.ObjectModel;

namespace Telerik.Reporting.Data
{
    /// <summary>
    /// Fields of a group; a field is identified by its alias (its column name), ignoring case as
    /// DataTable column names do.
    /// </summary>
    class FieldInfoCollection : Collection<FieldInfo>
    {
        /// <summary>
        /// Takes a definition in FieldInfo.Parse form, e.g. "Amount" or "Sum(Amount) Total".
        /// </summary>
        public void Add(string field)
        {
            Add(FieldInfo.Parse(field));
        }

        public bool Contains(string alias)
        {
            foreach (FieldInfo field in this)
            {
                if (String.Equals(field.FieldAlias, alias, StringComparison.OrdinalIgnoreCase))
                    return true;
            }
            return false;
        }

        public new bool Contains(FieldInfo field)
        {
            return Contains(field.FieldAlias);
        }
    }
}
