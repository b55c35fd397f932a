/*
 * Base for aggregate functions. Evaluate runs OnValidate first; OnValidate accepts everything
 * unless a subclass overrides it. It then runs OnEvaluate, which combines one row's value
 * (srcValue) with the running result (destValue). rowCount is 1 for the first row, which
 * FirstFunction relies on. ReturnType is null unless a subclass passes a type, as CountFunction
 * does.
 */
using System;

namespace Telerik.Reporting.Data
{
    abstract class AggregateFunctionBase : IAggregateFunction
    {
         #region Member Variables and Related Properties

        private Type returnType;

        #endregion

        #region Constructor(s)

        protected AggregateFunctionBase() : this(null)
        {
        }
        
        protected AggregateFunctionBase(Type returnType)
        {
            this.returnType = returnType;
        }

        #endregion

        #region IAggregateFunction Members

        Object IAggregateFunction.Evaluate(Object srcValue, Object destValue, int rowCount)
        {
            OnValidate(srcValue, destValue, rowCount);
            return OnEvaluate(srcValue, destValue, rowCount);
        }

        Type IAggregateFunction.ReturnType
        {
            get
            {
                return returnType;
            }
        }

        #endregion

        #region Virtual Members

        protected abstract Object OnEvaluate(Object srcValue, Object destValue, int rowCount);

        protected virtual void OnValidate(Object srcValue, Object destValue, int rowCount)
        {
        }

        #endregion
    }
}
