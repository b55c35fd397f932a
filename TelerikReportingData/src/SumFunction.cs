using System;

namespace Telerik.Reporting.Data
{
    class SumFunction : AggregateFunctionBase
    {
        #region AggregateFunctionBase Members

        /// <summary>
        /// DBNull on either side acts as identity, so a sum of all-DBNull values stays DBNull.
        /// </summary>
        protected override object OnEvaluate(object srcValue, object destValue, int rowCount)
        {
            if (srcValue is DBNull)
                return destValue;

            if (destValue is DBNull)
                return srcValue;

            // Both values are converted to decimal, so any boxed numeric type can be summed.
            return Convert.ToDecimal(srcValue) + Convert.ToDecimal(destValue);
        }
        #endregion
    }
}
