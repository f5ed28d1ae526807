/*
 * Picks a text color from a team-role string. "组长" (team leader), "组员" (member) and "未加入" (not
 * joined) each get their own hex color, while null, empty or any other text gets gray.
 */
using System;
using Xamarin.Forms;
using System.Globalization;

namespace PostOp.Core.Converters
{
    public class TeamColorConverter : IValueConverter
    {
        #region IValueConverter implementation

        public TeamColorConverter()
        {
        }

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {

            // A non-string value throws InvalidCastException here; null passes the cast and falls
            // into the gray branch.
            var s = (string)value;
            if (string.IsNullOrEmpty(s))
            {
                return Color.Gray;
            }
            else
            {
                // Matching is exact and ordinal via string.Equals, so surrounding whitespace or
                // other variants lead to gray.
                if (s.Equals("组长"))
                {
                    return Color.FromHex("F63f27");
                }
                else if (s.Equals("组员"))
                {
                    return Color.FromHex("3eb6e3");
                }
                else if (s.Equals("未加入"))
                {
                    return Color.FromHex("b2b2b2");
                }
                else
                {
                    return Color.Gray;
                }
            }
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }

        #endregion
    }
}
