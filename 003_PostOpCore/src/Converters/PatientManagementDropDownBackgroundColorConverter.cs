/*
 * Maps a bound flag to a row background: a value whose text parses as true gives a fixed light
 * gray, and null, false or unparsable values give white. The converter only works one way.
 */
using Xamarin.Forms;

namespace PostOp.Core.Converters
{
    public class PatientManagementDropDownBackgroundColorConverter:IValueConverter
    {
        public PatientManagementDropDownBackgroundColorConverter()
        {
        }
        public object Convert(object value, System.Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            bool flag;
            // Parsing value.ToString() accepts a real bool as well as strings like "True" or
            // "true", since bool.TryParse ignores letter case.
            if (value!=null && bool.TryParse(value.ToString(), out flag) && flag)
            {
                return Color.FromHex("e3e7e8");
            }
            return  Color.White;
        }

        public object ConvertBack(object value, System.Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new System.NotSupportedException();
        }
    }
}
