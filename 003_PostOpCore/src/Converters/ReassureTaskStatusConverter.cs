/*
 * Maps a completion flag to Chinese status text: true gives "已完成" (completed) and false gives
 * "待完成" (pending).
 */
using System;
using Xamarin.Forms;
using System.Globalization;

namespace PostOp.Core.Converters
{
    public class ReassureTaskStatusConverter:IValueConverter
    {
        #region IValueConverter implementation

        public ReassureTaskStatusConverter ()
        {
        }

        public object Convert (object value, Type targetType, object parameter, CultureInfo culture)
        {            
            // An unboxing cast, so a null value throws NullReferenceException and a non-bool value
            // throws InvalidCastException.
            if ((bool)value)
            {                
                return "已完成";
            }
            else
            {
                return "待完成";
            }
        }

        public object ConvertBack (object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Display-only; converting back throws.
            throw new NotImplementedException ();
        }

        #endregion
    }
}
