using System;
using System.Globalization;
using Xamarin.Forms;
using PostOp.Shared.Models;

namespace PostOp.Core.Converters
{
    /// <summary>
    /// The health page's top area: white while the case is in follow-up, gray for a case without
    /// a running plan (not approved, no follow-up) or no case at all.
    /// </summary>
    public class HealthTopAreaBackgroundColorConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value is PortalItemDataStatus && (PortalItemDataStatus)value == PortalItemDataStatus.Followup)
            {
                return Color.White;
            }
            return AppColors.GrayBarBgColor;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
