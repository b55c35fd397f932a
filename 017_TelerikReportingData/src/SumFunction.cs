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

            // Unboxing to decimal requires both values to be boxed decimals; any other numeric
            // type throws InvalidCastException.
            return (decimal)srcValue + (decimal)destValue;
        }
        #endregion
    }
}
