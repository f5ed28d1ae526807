/*
 * Labels a whole Case rather than a bare status, so the text can use other fields of the case: its
 * first diagnosis code and its terminal status. Input that is not a Case gives an empty string,
 * and ConvertBack throws, so the binding must be one-way.
 */
using System;
using Xamarin.Forms;
using PostOp.Shared.Models;

namespace PostOp.Core.Converters
{
	public class FollowupStatusConverter2: IValueConverter
	{
		public FollowupStatusConverter2 ()
		{
		}

		public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
		{
			if (value is Case) {
					Case instance = value as Case;
				switch (instance.InstanceStatus) {
				case FollowupStatus.None:
                    // A None case that already has a diagnosis code gets the same draft label as
                    // Draft.
                    if (String.IsNullOrEmpty (instance.FirstDiagnosisCode)) {
                        return "未创建随访";    
                    } else {
                        return "草稿";    
                    }
				case FollowupStatus.Draft:
					return "草稿";
				case FollowupStatus.Created:
					return "等待患者确认";
				case FollowupStatus.InProcess:
					return "随访中";
				case FollowupStatus.SteppedIn:
					return "随访中(已反馈)";
				case FollowupStatus.Terminated:
					// Terminated shows the case's own TerminalStatus text instead of a fixed
					// label.
					return instance.TerminalStatus;
				case FollowupStatus.Ended:
					return "已完成";
				case FollowupStatus.Removed:
					return "已删除";
				default:
					return "错误状态";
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
