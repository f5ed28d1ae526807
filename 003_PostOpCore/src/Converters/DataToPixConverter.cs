/*
 * Maps a bound value to a size by the length of its text form: one character gives 130, two give
 * 80, and anything else, including an empty string, gives 50; for example, 7 gives 130, 42 gives
 * 80 and 100 gives 50.
 */
using System;
using Xamarin.Forms;

namespace PostOp.Core.Converters
{
    class DataToPixConverter : IValueConverter
    {
        public DataToPixConverter()
        {
        }

        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            int dataWidth = value.ToString().Length;
            if (dataWidth == 1)
            {
                return 130;
            }
            else if (dataWidth == 2)
            {
                return 80;
            }
            return 50;

        }
        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // Only one-way use works; a binding that writes back throws here.
            throw new NotImplementedException();
        }

    }
}
