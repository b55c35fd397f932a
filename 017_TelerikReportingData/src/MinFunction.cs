using System;

namespace Telerik.Reporting.Data
{
    class MinFunction : AggregateFunctionBase
    {
        protected override Object OnEvaluate(Object srcValue, Object destValue, int rowCount)
        {
            // A DBNull on either side yields DBNull, which then stays for every later row.
            if (srcValue is DBNull || destValue is DBNull)
                return DBNull.Value;

            if (-1 == ((IComparable)srcValue).CompareTo(destValue))
                return srcValue;

            return destValue;
        }
    }
}
