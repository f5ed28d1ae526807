/*
 * Produces the Chinese status label shown for a bound Case. It checks the team status first, and
 * reads the follow-up instance status only when the case is neither stopped nor refused. A value
 * that is not a Case gives an empty string.
 */
using System;
using Xamarin.Forms;
using PostOp.Core;
using System.Globalization;
using PostOp.Shared.Models;

namespace PostOp.Core.Converters
{
    public class FlupStatusConveter:IValueConverter
    {
        public FlupStatusConveter()
        {
        }
        #region IValueConverter implementation

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (!(value is Case))
                return string.Empty;
            var caseModel = (Case)value;

			if(caseModel.Status == Shared.Models.TeamPatientStatus.Stopped)
			{
				// For stopped cases the label depends only on whether a first diagnosis code is
				// recorded, not on the follow-up status.
				if(string.IsNullOrEmpty(caseModel.FirstDiagnosisCode)){
					return "未手术" ;
				}
				return "已手术";
			}else if (caseModel.Status == Shared.Models.TeamPatientStatus.Refused)
            {
                return "患者拒绝加入";
            }
            else
            {
				var status = caseModel.InstanceStatus;
				switch (status) {
				case FollowupStatus.Waiting:
					return "未创建随访";
				case FollowupStatus.Draft://草稿
					return "草稿";
				case FollowupStatus.Unconfirmed://待患者验证
					return "等待患者确认";
				case FollowupStatus.Running://随访中
					return "随访中";
				case FollowupStatus.FollowupFeedback:
					return "随访中(已反馈)";
				case FollowupStatus.Terminated://已终止
					return "已终止";
				case FollowupStatus.Completed://已完成
					return "已完成";
				case FollowupStatus.Deleted://已删除
					return "已删除";
				// Any InstanceStatus outside the listed values gets the error-state label.
				default:
					return "错误状态";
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
