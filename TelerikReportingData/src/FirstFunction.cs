/*
 * First aggregate: the value from the row where rowCount is 1 is kept as the result.
 */
using System;

namespace Telerik.Reporting.Data
{
    class FirstFunction : AggregateFunctionBase
    {
        protected override Object OnEvaluate(Object srcValue, Object destValue, int rowCount)
        {
            if (1 == rowCount)
            {
                return srcValue;
            }
            return destValue;
        }
    }
}
