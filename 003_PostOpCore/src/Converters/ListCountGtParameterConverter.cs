/*
 * Yields true only when the bound value is an IList and the parameter parses as an int smaller
 * than the list's count; for example, count 3 with parameter "2" gives true, and with "3" gives
 * false.
 */
using Xamarin.Forms;
using System.Collections;
using System;
namespace PostOp.Core.Converters
{
    public class ListCountGtParameterConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            var list = value as IList;
            if (list == null || parameter == null) return false;
            int gtNumber;
            if (int.TryParse(parameter.ToString(), out gtNumber))
            {
                return list.Count > gtNumber;
            }
            return false;
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
