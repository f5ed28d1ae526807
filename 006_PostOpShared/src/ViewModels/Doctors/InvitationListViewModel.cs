/*
 * Shows the invitation list on top of the patient list behavior, refreshing it when an
 * "InfoChanged" TeamPatientMessage arrives while the page is pushed, and opens the invitation
 * sending page for a chosen case.
 */
using System;
using System.Windows.Input;
using Mirolor.XCore.Mvvm;
using PostOp.Shared.Messages;
using PostOp.Shared.Models;

namespace PostOp.Shared.ViewModels.Doctors
{
	public class InvitationListViewModel : PatientListViewModel
	{
		public InvitationListViewModel()
		{

		}

		public override void OnPushed()
		{
			base.OnPushed();

			//订阅在 InfoChanged 更改了时间之后的通知，对当前数据进行刷新
			MessagingService.Subscribe<TeamPatientMessage, TeamPatient>(TeamPatientMessage.Instance, "InfoChanged", (s,e) => 
				{
					Refresh();
				});
		}

		public override void OnPoped()
		{
			base.OnPoped();
			// Uses the same message instance and key as the subscription in OnPushed, so the
			// refresh handler stops once the page is popped.
			MessagingService.Unsubscribe<TeamPatientMessage, TeamPatient>(TeamPatientMessage.Instance, "InfoChanged");
		}

		ICommand buttonCommand;

		public ICommand ButtonCommand
		{
			get
			{
				return this.buttonCommand ?? (this.buttonCommand = new BaseViewModel.Command(async (obj) =>
				{
					// The button's command parameter is the Case, whose team patient and Id are
					// both handed to the pushed page.
					var tp = obj as Case;
					//页面跳转InvitationSending   PostOp.Shared.ViewModels.InvitationSendingViewModel 这个页面的 target.caseId 表示 obj.Id
					await this.NavigationService.PushAsync<InvitationSendingViewModel, TeamPatient, long>(tp.CreateTeamPatient(), tp.Id, true);
				}));
			}
		}

		ICommand patientTapped;

		public ICommand PatientTapped
		{
			get
			{
				if (this.patientTapped == null)
				{
					this.patientTapped = new BaseViewModel.Command((obj) =>
					{
					});
				}
				return this.patientTapped;
			}
		}

	}
}
