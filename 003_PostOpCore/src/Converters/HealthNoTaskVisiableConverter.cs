/*
 * Returns true only when a PortalItemData is Pending and has no tasks, whether Tasks is null or
 * empty. Any other value, including null, gives false.
 */
using System;
using System.Globalization;
using Xamarin.Forms;
using PostOp.Shared.Models;
using System.Linq;

namespace PostOp.Core.Converters
{
    public class HealthNoTaskVisiableConverter:IValueConverter
    {
        public HealthNoTaskVisiableConverter()
        {
        }

        #region IValueConverter implementation

        public object Convert (object value, Type targetType, object parameter, CultureInfo culture)
        {
            var portalItemData = value as PortalItemData;
            if (portalItemData != null) {
                // The null test must come before Any(), because a null Tasks list counts as empty.
                return portalItemData.Status == PortalItemDataStatus.Pending && (portalItemData.Tasks == null || !portalItemData.Tasks.Any ());
            }
            return false;
        }

        public object ConvertBack (object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException ();
        }

        #endregion
    }
}
