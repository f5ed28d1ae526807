/*
 * Turns an AttendanceStatus into a background color for a binding. The bound status is compared
 * with the status given as the converter parameter: a match gives a fixed highlight color, and
 * anything else, including null, gives white. Conversion back is not supported.
 */
using PostOp.Shared.Models;
using Xamarin.Forms;

namespace PostOp.Core.Converters
{
    public class AttendanceStatusBackgroundColorConverter:IValueConverter
    {
        public AttendanceStatusBackgroundColorConverter()
        {
        }
        public object Convert(object value, System.Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            if (value!=null && parameter!=null)
            {
                // Both unboxing casts throw if value or parameter is not an AttendanceStatus, such
                // as a plain string parameter; only null is screened out above.
                var status = (AttendanceStatus)value;
                var parameterStatus = (AttendanceStatus)parameter;
                if (status==parameterStatus)
                {
                    return Color.FromHex("eaae37");
                }
            }
            return  Color.White;
        }

        public object ConvertBack(object value, System.Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new System.NotSupportedException();
        }
    }
}
