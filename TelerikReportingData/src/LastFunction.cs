/*
 * Last aggregate: every row's value replaces the result, so the final one remains.
 */
using System;

namespace Telerik.Reporting.Data
{
    class LastFunction : AggregateFunctionBase
    {
        protected override Object OnEvaluate(Object srcValue, Object destValue, int rowCount)
        {
            return srcValue;
        }
    }
}
