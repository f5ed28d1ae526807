/*
 * Yields true only when the period value in a PatientFollowupTask's PreUrl query string parses as
 * a date on or after the first of the current month, and false otherwise.
 */
using Xamarin.Forms;
using System.Linq;
using PostOp.Shared.Models;
using System;
namespace PostOp.Core.Converters
{
    public class CanGotoLastMonthConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            var task = value as PatientFollowupTask;
            if (task == null) return false;
            // Keeps the text after the first '?' and splits it into name=value pairs.
            var segements = task.PreUrl.Split(new char[] { '?' })[1]
                .Split(new char[] { '&' });
            var period = segements.SingleOrDefault(c => c.Contains("period="));
            if (period == null) return false;
            var periodStr = period.Split(new char[] { '=' })[1];
            DateTime targetTime;
            if (string.IsNullOrEmpty(periodStr) || !DateTime.TryParse(periodStr, out targetTime)) return false;

            var now = DateTime.Now;
            // A period in this month gives true, while one in last month gives false.
            return targetTime >= new DateTime(now.Year, now.Month, 1);

        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
