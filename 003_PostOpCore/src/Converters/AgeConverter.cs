/*
 * Formats a nullable integer age for display by appending a fixed suffix, and supports only
 * one-way binding.
 */
using System;
using Xamarin.Forms;
using System.Globalization;

namespace PostOp.Core.Converters
{
    public class AgeConverter : IValueConverter
    {
        public AgeConverter()
        {
        }

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // The cast throws InvalidCastException if the bound value is boxed as another type,
            // such as long or string; a null value becomes an empty int?.
            int? age = (int?)value;
            if (!age.HasValue)
            {
                return string.Empty;
            }
            // For example, 42 becomes "42" followed by the suffix.
            return age + "岁";
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
