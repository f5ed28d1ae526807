/*
 * Turns a bool binding into a color: true gives the hex color passed as the converter parameter,
 * false gives transparent, and converting back is not supported.
 */
using System;
using System.Globalization;
using Xamarin.Forms;
namespace PostOp.Core.Converters
{
    public class BooleanToColorConvert : IValueConverter
    {

        #region IValueConverter implementation

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Both casts are direct, so the value must be a bool and the parameter a hex string.
            bool boolValue = (bool)value;
            string color = (string)parameter;
            return boolValue ? Color.FromHex(color) : Color.Transparent;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }

        #endregion
    }
}
