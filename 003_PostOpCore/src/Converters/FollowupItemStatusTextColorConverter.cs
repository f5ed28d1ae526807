/*
 * Picks a text color for a FollowupItemStatus in Xamarin.Forms bindings; the binding must be
 * one-way, since ConvertBack throws NotSupportedException.
 */
using System;
using Xamarin.Forms;
using PostOp.Shared.Models;

namespace PostOp.Core.Converters
{
	public class FollowupItemStatusTextColorConverter : IValueConverter
	{
		public FollowupItemStatusTextColorConverter ()
		{
		}

		public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
		{
			if (value is FollowupItemStatus) {
				FollowupItemStatus status = (FollowupItemStatus)value;
				// The switch key is the raw value plus one. Raw -1 hits case 0 and gets gray, and
				// raw 0 to 4 hit cases 1 to 5, which all share one hex color. Any other value, or
				// input that is not a status, ends at the empty string.
				switch ((int)status + 1) {
				case 0:
					return Color.Gray;
				case 1:
					return Color.FromHex("e16a6a");
				case 2:
					return Color.FromHex("e16a6a");
				case 3:
					return Color.FromHex("e16a6a");
				case 4:
					return Color.FromHex("e16a6a");
				case 5:
					return Color.FromHex("e16a6a");
				default:
					break;
				}
			}

			return string.Empty;
		}

		public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
		{
			throw new NotSupportedException();
		}
	}
}
