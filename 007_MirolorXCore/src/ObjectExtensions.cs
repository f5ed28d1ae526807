using System;
using System.Globalization;

namespace Mirolor.XCore
{
    /// <summary>
    /// Conversions of plain values.
    /// </summary>
    public static class ObjectExtensions
    {
        /// <summary>
        /// The value as a T (a number as another number type, a string as a number, ...), in the
        /// invariant culture. A value that has no such conversion throws.
        /// </summary>
        public static T ConvertTo<T>(this object value)
        {
            return (T)Convert.ChangeType(value, typeof(T), CultureInfo.InvariantCulture);
        }
    }
}
