/*
 * Colors a status string: null or blank gives transparent, the exact label "已设置" gives the app's
 * main color, and every other non-blank string, including "未设置", gives red.
 */
using System;
using Xamarin.Forms;
using System.Globalization;

namespace PostOp.Core.Converters
{
    public class SringToColorConvert:IValueConverter
    {
        public SringToColorConvert()
        {
        }
        #region IValueConverter implementation

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // The value must be a string or null, because other types fail this cast.
            string strvalue = (string)value;

            if (string.IsNullOrWhiteSpace(strvalue)) {
                return Xamarin.Forms.Color.Transparent;
            }
            // Red is the fallback, so unknown labels render the same as the "未设置" label.
            Color clr = Color.Red;
            if(strvalue.Equals("未设置"))
            {
                clr = Color.Red;
            }
            else if(strvalue.Equals("已设置"))
            {
                clr = AppColors.MainColor;
            }

            return clr;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
        #endregion
    }
}
