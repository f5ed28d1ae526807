/*
 * Decides whether a follow-up cell button should be visible for a bound Case. Convert builds the
 * set of buttons the case allows from its team status, or from its follow-up instance status when
 * the team status is neither stopped nor refused. It always adds the confirm-refuse button, then
 * returns true when that set shares any flag with the button flags passed as the parameter.
 */
using System;
using Xamarin.Forms;
using System.Globalization;
using PostOp.Shared.Models;

namespace PostOp.Core.Converters
{
    public class ButtonVisibleConverter : IValueConverter
    {
        public ButtonVisibleConverter()
        {
        }
        #region IValueConverter implementation

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            var caseModel = value as Case;
            // A null or non-Case value hides every button.
            if (caseModel == null)
                return false;
            // The parameter may combine several flags, and the button shows if any one of them is
            // allowed.
            var flags = (FollowupCellButtonType)parameter;

            FollowupCellButtonType btnFlag = 0;

            var status = caseModel.Status;

			// Team status takes precedence, so Stopped and Refused cases never look at
			// InstanceStatus.
			if (status == Shared.Models.TeamPatientStatus.Stopped)
            {
                btnFlag = FollowupCellButtonType.proctocolButton | FollowupCellButtonType.stopButton | FollowupCellButtonType.rejectCaseButton;
            }
			else if (status == Shared.Models.TeamPatientStatus.Refused)
            {
                btnFlag = FollowupCellButtonType.acceptButton | FollowupCellButtonType.refuseButton | FollowupCellButtonType.rejectCaseButton;
            }
            else
            {
				var flupStatus = caseModel.InstanceStatus;
				switch (flupStatus) {
					case FollowupStatus.Waiting://未创建
						// A waiting case with no first diagnosis code gets the operation-date
						// button instead of create-followup.
						if(string.IsNullOrEmpty(caseModel.FirstDiagnosisCode))
						{
							btnFlag = FollowupCellButtonType.refuseButton | FollowupCellButtonType.operationDateButton | FollowupCellButtonType.rejectCaseButton;
						}
						else
						{
							btnFlag = FollowupCellButtonType.refuseButton | FollowupCellButtonType.createFlupButton | FollowupCellButtonType.rejectCaseButton;
						}
						break;
					case FollowupStatus.Draft://草稿
						btnFlag = FollowupCellButtonType.refuseButton | FollowupCellButtonType.createFlupButton | FollowupCellButtonType.rejectCaseButton;
						break;
					case FollowupStatus.Unconfirmed://待患者验证
						btnFlag = FollowupCellButtonType.acceptButton | FollowupCellButtonType.refuseButton | FollowupCellButtonType.rejectCaseButton;
						break;
					case FollowupStatus.Running://随访中
					case FollowupStatus.FollowupFeedback://随访反馈
						btnFlag = FollowupCellButtonType.flupdetailButton | FollowupCellButtonType.rejectCaseButton;
						break;
					// Terminated, Completed and Deleted fall through to default, so they allow
					// only reject-case plus the confirm-refuse flag added below.
					case FollowupStatus.Terminated://已终止
					case FollowupStatus.Completed://已完成
                
					case FollowupStatus.Deleted://已删除
                
					default:
                        btnFlag = FollowupCellButtonType.rejectCaseButton;
                        break;
                }
            }

            //所有的状态都有个“确认患者拒绝”按钮
            btnFlag = btnFlag | FollowupCellButtonType.confirmRefuseButton;

            // Example: a Running case allows flupdetail, rejectCase and confirmRefuse; with
            // acceptButton as the parameter the AND is zero and the result is false.
            return (btnFlag & flags) != 0;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }

        #endregion
    }
}
