/*
 * Chooses an icon file for one numbered slot from a day count. The converter parameter is the slot
 * number, and each slot up to the count gets its own numbered icon.
 */
using System;
using Xamarin.Forms;
using System.Globalization;

namespace PostOp.Core.Converters
{
    public class RunningDaysConverter : IValueConverter
    {
        #region IValueConverter implementation

        public RunningDaysConverter()
        {
        }

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            try
            {     
                int days = (int)value;
                int current = int.Parse(parameter as string);
                // Example: with value 3 and parameter "2", 2 <= 3 gives "icon_2.png", while
                // parameter "5" gives "icon_round.png".
                if (current <= days)
                {
                    return "icon_" + current + ".png";
                }
                else
                {
                    return "icon_round.png";
                }
            }
            catch (Exception)
            {             
                // A null or non-int value, or a missing or non-numeric parameter, ends here with
                // no image.
                return null;
            }
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }

        #endregion
    }

   
}
