/*
 * Converts a FollowupStatus into its fixed Chinese label for display bindings; ConvertBack throws,
 * so the binding must be one-way.
 */
using System;
using Xamarin.Forms;
using PostOp.Shared.Models;

namespace PostOp.Core.Converters
{
	public class FollowupStatusConverter: IValueConverter
	{
		public FollowupStatusConverter ()
		{
		}

		public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
		{
			if (value is FollowupStatus) {
				switch ((FollowupStatus)value) {
				case FollowupStatus.None:
					return "未创建随访";
				case FollowupStatus.Draft:
					return "随访草稿";
				case FollowupStatus.Created:
					return "随访已创建";
				case FollowupStatus.InProcess:
					return "随访进行中";
				// SteppedIn reuses the InProcess label, so the UI does not tell these two statuses
				// apart.
				case FollowupStatus.SteppedIn:
					return "随访进行中";
				case FollowupStatus.Terminated:
					return "已终止随访";
				case FollowupStatus.Ended:
					return "已结束随访";
				case FollowupStatus.Removed:
					return "已删除随访";
				// An undefined numeric enum value gives an empty string instead of throwing, the
				// same as input that is not a FollowupStatus.
				default:
					return string.Empty;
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
