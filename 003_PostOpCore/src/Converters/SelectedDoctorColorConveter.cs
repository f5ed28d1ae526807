/*
 * Maps a bool selection flag to a colour: true gives AppColors.MainColor and false a fixed hex
 * colour; ConvertBack throws, so bindings must be one-way.
 */
using System;
using System.Globalization;
using Xamarin.Forms;

namespace PostOp.Core.Converters
{
    class SelectedDoctorColorConveter : IValueConverter
    {
        public SelectedDoctorColorConveter()
        {
        }

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // A null or non-bool value throws here, since it is unboxed straight to bool.
            var isSelected = (bool)value;
            var color = Color.FromHex("#bdbdbd");

            if (isSelected)
            {
                return AppColors.MainColor;
            }

            return color;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
