/*
 * Type checks for simple data binding: which types count as bindable, and how to unwrap a
 * single-argument generic value type.
 */
using System;

namespace Telerik.Reporting.Data
{
    internal sealed class Utils
    {
        public static bool IsBindableType(Type type)
        {
            // Example: int? passes because its one type argument, int, is primitive, and any
            // single-argument generic struct is checked the same way.
            return type.IsPrimitive ||
                type == typeof(string) ||
                type == typeof(DateTime) ||
                type == typeof(decimal) ||
                type == typeof(Guid) ||
                type == typeof(byte[]) ||
                (type.IsValueType && type.IsGenericType && 1 == type.GetGenericArguments().Length && IsBindableType(type.GetGenericArguments()[0]));
        }

        public static Type GetUnderlyingType(Type type)
        {
            // Example: DateTime? gives DateTime, and non-generic types come back unchanged.
            if (type.IsGenericType && type.IsValueType && 1 == type.GetGenericArguments().Length)
            {
                return type.GetGenericArguments()[0];
            }

            return type;
        }
    }
}
