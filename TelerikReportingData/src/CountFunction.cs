/*
 * Count aggregate: ignores both values and returns rowCount as its Int32 result.
 */
using System;

namespace Telerik.Reporting.Data
{
    class CountFunction : AggregateFunctionBase
    {
        internal CountFunction() : base(typeof(Int32))
        {
        }

        protected override Object OnEvaluate(Object srcValue, Object destValue, int rowCount)
        {
            return rowCount;
        }
    }
}
