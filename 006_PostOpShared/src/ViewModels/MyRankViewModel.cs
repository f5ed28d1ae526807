/*
 * Holds the signed-in doctor and a treating-totals object handed in through Init, and offers a
 * command that shares the screen. The doctor is read once in the constructor through the lazily
 * resolved context service. The totals arrive later, so Data stays null until Init runs. Sharing
 * runs in two stages: first the screen is shared, then the result is reported to the doctor
 * service, confirmed in a dialog and broadcast as a reassurance message.
 */
using PostOp.Shared.Models;
using PostOp.Shared.Services;
using Mirolor.XCore;
using Mirolor.XCore.Mvvm;
using Mirolor.XCore.Services;
using System;
using System.Windows.Input;

namespace PostOp.Shared.ViewModels
{
    public class MyRankViewModel : BaseViewModel
    {
		IContextService contextService;

		public MyRankViewModel()
		{
			this.Title = "我的排名";
			// The as cast leaves Doctor null when the current user is not a Doctor.
			this.Doctor = this.ContextService.CurrentUser as Doctor;
		}

		protected virtual IContextService ContextService
		{
			get
			{
				// The service is resolved on first access and then cached, and a value set through
				// the setter replaces it.
				if (contextService == null)
					contextService = ObjectContainer.Resolve<IContextService>();
				return contextService;
			}
			set
			{
				if (contextService == value)
					return;
				contextService = value;
				OnPropertyChanged("ContextService");
			}
		}

		protected virtual IDoctorBaseService DoctorBaseV2Service
		{
			// This is not cached, so each access resolves the service again.
			get { return ObjectContainer.Resolve<IDoctorBaseService>(); }
		}

        private Doctor _doctor;
        public Doctor Doctor
        {
            get
            {
                return _doctor;
            }
            set {
				if (_doctor == value)
					return;

                _doctor = value;
                OnPropertyChanged("Doctor");
            }
        }

        private DoctorTreatingTotalData _data;
        public DoctorTreatingTotalData Data
        {
            get
            {
                return _data;
            }

            set {
				if (_data == value)
					return;
                _data = value;
                OnPropertyChanged("Data");
            }
        }
		public override void Init<TArg>(TArg arg)
		{
			base.Init<TArg>(arg);
			// Any argument that is not a DoctorTreatingTotalData sets Data to null.
			this.Data = arg as DoctorTreatingTotalData;
		}
		ICommand shareCommand;
		public ICommand ShareCommand
		{
			get
			{
				if (shareCommand == null)
					shareCommand = new Command(id =>
					{
						var shareServcice = ObjectContainer.Resolve<IShareService>();
						// The reward is requested from the callback, so it runs only after the
						// screen share finishes; the success flag goes to the server with it.
						shareServcice.ShareSrceen(string.Empty, string.Empty, async success =>
							{
								try
								{
									var k = await DoctorBaseV2Service.Share(
										  SharePlatform.QQ, ShareContentType.ShareWorkLog, string.Empty, string.Empty, string.Empty, success);
									DialogService.ShareConfirm(k);
									MessagingService.Send<Messages.ReassuranceMessage>(Messages.ReassuranceMessage.Instance, "GettingReassurance");
								}
								catch (Exception)
								{
								}
							});
					}, intervalMillseconds: 1000);
				return shareCommand;
			}
		}
	}
}
