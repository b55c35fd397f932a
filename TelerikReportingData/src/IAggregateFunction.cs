/*
 * Declares an aggregate's result type and a step that combines source and destination values.
 */
using System;

namespace Telerik.Reporting.Data
{
    interface IAggregateFunction
    {
        Type ReturnType { get; }
        object Evaluate(object srcValue, object destValue, int rowCount);
    }
}
