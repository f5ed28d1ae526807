/*
 * Picks a tag background color from a fixed list by numeric id, so the same id always gets the
 * same color. Ids that are neither int nor long, including null, get white.
 */
using System;
using Xamarin.Forms;

namespace PostOp.Core.Converters
{
    public class TagBackgroundColorConverter : IValueConverter
    {
        private string[] colorlist = new string[] { "EEA54E", "5DA2D2", "53C3BF", "EEA54E" };

        public TagBackgroundColorConverter()
        {
        }
        public object Convert(object id, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            if (id is int || id is long)
            {
                // Example: id 23 gives 23 % 10 = 3, then 3 % 4 = 3, the last entry; id 17 gives 7,
                // then 3. A negative id keeps a negative remainder, and indexing the array with it
                // throws.
                long intId = System.Convert.ToInt64(id) % 10;
                string hcolor = colorlist[intId % colorlist.Length];
                return Color.FromHex(hcolor);
            }

            return Color.White;
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
