/*
 * Formats an integer with an explicit sign for display: 3 becomes "+3", 0 stays "0" and -2 stays
 * "-2".
 */
using System;
using Xamarin.Forms;
using System.Globalization;

namespace PostOp.Core.Converters
{
    public class NumToSignConverter : IValueConverter
    {
        #region IValueConverter implementation

        public NumToSignConverter ()
        {
        }

        public object Convert (object value, Type targetType, object parameter, CultureInfo culture)
        {
            // The value goes through ToString and int.Parse, so a null value or non-integer text
            // throws instead of returning a fallback.
            var v = int.Parse(value.ToString());
            if (v > 0)
            {
                return "+" + v.ToString();
            }
            else if (v <= 0)
            {
                return v.ToString();
            }
            else {
                return string.Empty;
            }

        }

        public object ConvertBack (object value, Type targetType, object parameter, CultureInfo culture)
        {
            // One-way only; converting back throws.
            throw new NotImplementedException ();
        }

        #endregion
    }
}
