using System;

namespace Telerik.Reporting.Data
{
    class MinFunction : AggregateFunctionBase
    {
        protected override Object OnEvaluate(Object srcValue, Object destValue, int rowCount)
        {
            // A DBNull on either side is skipped and the other value is kept.
            if (srcValue is DBNull)
                return destValue;
            if (destValue is DBNull)
                return srcValue;

            if (-1 == ((IComparable)srcValue).CompareTo(destValue))
                return srcValue;

            return destValue;
        }
    }
}
