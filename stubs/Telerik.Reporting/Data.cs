// Stand-in for the Telerik Reporting vendor library: the grouping, sorting and filtering definitions
// that the report data-source layer (TelerikReportingData) reads.
using System.Collections.Generic;

namespace Telerik.Reporting
{
    public enum SortOrder { Asc, Desc }

    public class GroupExpression
    {
        public GroupExpression(string fieldName)
        {
            FieldName = fieldName;
        }

        public string FieldName { get; set; }
    }

    public class SortExpression
    {
        public SortExpression(string fieldName, SortOrder sortOrder)
        {
            FieldName = fieldName;
            SortOrder = sortOrder;
        }

        public string FieldName { get; set; }

        public SortOrder SortOrder { get; set; }
    }

    /// <summary>Expression in DataView.RowFilter syntax, e.g. "Qty > 0".</summary>
    public class FilterExpression
    {
        public FilterExpression(string expression)
        {
            Expression = expression;
        }

        public string Expression { get; set; }
    }

    public interface IGroup
    {
        ICollection<GroupExpression> Grouping { get; }

        ICollection<SortExpression> Sorting { get; }
    }

    /// <summary>A report group: the fields it groups by and the order of its groups.</summary>
    public class Group : IGroup
    {
        public ICollection<GroupExpression> Grouping { get; } = new List<GroupExpression>();

        public ICollection<SortExpression> Sorting { get; } = new List<SortExpression>();
    }
}
