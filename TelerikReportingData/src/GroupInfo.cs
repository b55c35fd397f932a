/*
 * Collects the parsed fields of a report group. FromGroup turns each grouping expression into a
 * FieldInfo in GroupByList, and each sort expression into a FieldInfo in SortList with its order.
 * FieldList starts empty and is not filled here.
 */
namespace Telerik.Reporting.Data
{
    class GroupInfo
    {
        #region Member Variables and Related Properties

        FieldInfoCollection fieldList = new FieldInfoCollection();
        FieldInfoCollection groupByList = new FieldInfoCollection();
        FieldInfoCollection sortList = new FieldInfoCollection();

        public FieldInfoCollection FieldList
        {
            get
            {
                return fieldList;
            }
        }

        public FieldInfoCollection GroupByList
        {
            get
            {
                return groupByList;
            }
        }

        public FieldInfoCollection SortList
        {
            get
            {
                return sortList;
            }
        }

        #endregion

        #region Constructor(s)

        /// <summary>
        /// Private, so instances come only from FromGroup.
        /// </summary>
        GroupInfo()
        {
        }

        #endregion

        #region Public Static Methods

        public static GroupInfo FromGroup(IGroup group)
        {
            GroupInfo info = new GroupInfo();

            foreach (GroupExpression expression in group.Grouping)
            {
                // Grouping text goes through the same Parse, so aggregates and aliases are
                // accepted there too.
                info.groupByList.Add(FieldInfo.Parse(expression.FieldName));
            }

            foreach (SortExpression expression in group.Sorting)
            {
                FieldInfo info1 = FieldInfo.Parse(expression.FieldName);
                // Any sort order other than Desc becomes "Asc", replacing the empty order that
                // Parse leaves.
                info1.SortOrder = SortOrder.Desc == expression.SortOrder ? "Desc" : "Asc";
                info.sortList.Add(info1);
            }

            return info;
        }

        #endregion
    }
}
