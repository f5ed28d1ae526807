/*
 * Supplies fallback text for bindings. When the bound value is null or its text is empty, the
 * parameter's text stands in for it, or an empty string if there is no parameter. Any other value
 * is returned as its ToString text, not as the original object.
 */
namespace PostOp.Core.Converters
{
    using System;
    using System.Diagnostics.CodeAnalysis;
    using System.Globalization;

    using Xamarin.Forms;

    /// <summary>
    /// If value is null or empty, convert to specific value.
    /// </summary>
    public class StringDefaultValueConverter : IValueConverter
    {
        #region IValueConverter implementation

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            string nullValue;
            if (parameter == null)
            {
                nullValue = string.Empty;
            }
            else
            {
                nullValue = parameter.ToString();
            }

            // Text made only of whitespace is not empty, so it passes through unchanged.
            if (value != null && !string.IsNullOrEmpty(value.ToString()))
            {
                return value.ToString();
            }
            else
            {
                return nullValue;
            }
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }

        #endregion
    }
}
