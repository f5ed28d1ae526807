/*
 * Returns whether the bound value is greater than the binding parameter, reading both as integers
 * from their ToString text. For example, value 5 with parameter "3" gives true, and equal numbers
 * give false. A null or non-integer value or parameter gives false instead of throwing.
 */
using System;
using Xamarin.Forms;
using System.Globalization;

namespace PostOp.Core.Converters
{
    public class IntegerGtParameterConverter:IValueConverter
    {
        public IntegerGtParameterConverter()
        {
        }

        #region IValueConverter implementation

        public object Convert (object value, Type targetType, object parameter, CultureInfo culture)
        {
            int iValue;
            int iParam;

            if (value != null && int.TryParse (value.ToString (), out iValue) && parameter != null && int.TryParse (parameter.ToString ().ToString (), out iParam)) {
                return iValue > iParam;
            }

            return false;
        }

        public object ConvertBack (object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException ();
        }

        #endregion
    }
}
