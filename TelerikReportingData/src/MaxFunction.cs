/*
 * Max aggregate: a DBNull on either side is skipped. Otherwise srcValue replaces the result only
 * when its CompareTo against the running result returns exactly 1.
 */
using System;

namespace Telerik.Reporting.Data
{
    class MaxFunction : AggregateFunctionBase
    {
        protected override Object OnEvaluate(Object srcValue, Object destValue, int rowCount)
        {
            if (srcValue is DBNull)
                return destValue;

            if (destValue is DBNull)
                return srcValue;

            if (((IComparable)srcValue).CompareTo(destValue) == 1)
                return srcValue;

            return destValue;
        }
    }
}
