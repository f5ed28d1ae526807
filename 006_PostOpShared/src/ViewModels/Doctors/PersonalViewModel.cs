/*
 * Backs the doctor's profile menu: it keeps a Doctor, reloads it from the server on every showing,
 * and offers one command per menu entry. Refresh writes the fetched user into the shared context
 * as well as into Doctor, so the pages pushed from here and the code reading the context see the
 * same record. Each entry command pushes its page and passes the current Doctor where the page
 * takes one. The rank entry first fetches the treating totals and hands them to the rank page.
 */
using System;
using System.Threading.Tasks;
using System.Windows.Input;
using PostOp.Shared.Models;
using PostOp.Shared.Services;
using Mirolor.XCore;
using Mirolor.XCore.Mvvm;
using Mirolor.XCore.Services;

namespace PostOp.Shared.ViewModels.Doctors
{
	/// <summary>
	/// 我 (the doctor's profile menu, pushed with the doctor from the personal statistics page):
	/// personal info, e-card, pennants, treating-data rank and settings.
	/// </summary>
	public class PersonalViewModel : BaseViewModel
	{
		public PersonalViewModel()
		{
			Title = "我";
		}

		private IContextService contextService;
		/// <summary>
		/// Resolved from the container on first use and then cached; it is virtual, so a subclass
		/// can supply another service.
		/// </summary>
		protected virtual IContextService ContextService
		{
			get { return contextService ?? (contextService = ObjectContainer.Resolve<IContextService>()); }
		}

		private IDoctorBaseService doctorBaseService;
		protected virtual IDoctorBaseService DoctorBaseService
		{
			get { return doctorBaseService ?? (doctorBaseService = ObjectContainer.Resolve<IDoctorBaseService>()); }
		}

		private IDoctorWorkLogService doctorWorkLogService;
		protected virtual IDoctorWorkLogService DoctorWorkLogService
		{
			get { return doctorWorkLogService ?? (doctorWorkLogService = ObjectContainer.Resolve<IDoctorWorkLogService>()); }
		}

		Doctor doctor;
		public Doctor Doctor
		{
			get { return doctor; }
			set
			{
				if (doctor == value)
					return;
				doctor = value;
				OnPropertyChanged();
			}
		}

		public override void Init<TArg>(TArg arg)
		{
			base.Init(arg);
			// An argument that is not a Doctor leaves Doctor null until Refresh fills it.
			Doctor = arg as Doctor;
		}

		public override async void OnViewAppearing()
		{
			base.OnViewAppearing();
			// The doctor is read again on every showing, so edits made on the pages pushed from
			// here show when coming back.
			await Refresh();
		}

		public async Task Refresh()
		{
			try
			{
				var current = await DoctorBaseService.GetCurrentUserAsync();
				// A null reply keeps the doctor already shown and leaves the context untouched. A
				// web service error is toasted and also keeps the old values.
				if (current != null)
				{
					ContextService.CurrentUser = current;
					Doctor = current;
				}
			}
			catch (WebServiceException ex)
			{
				DialogService.Toast(ex.Message);
			}
		}

		ICommand personalInfoCommand;
		public ICommand PersonalInfoCommand
		{
			get
			{
				return personalInfoCommand ?? (personalInfoCommand = new Command(async t =>
				{
					await NavigationService.PushAsync<PersonalInfoViewModel, Doctor>(Doctor, true);
				}, 1000));
			}
		}

		ICommand eCardCommand;
		public ICommand ECardCommand
		{
			get
			{
				return eCardCommand ?? (eCardCommand = new Command(async t =>
				{
					await NavigationService.PushAsync<ECardPreviewViewModel, Doctor>(Doctor, true);
				}, 1000));
			}
		}

		ICommand qrCodeCommand;
		/// <summary>
		/// The e-card with its QR code shown at once.
		/// </summary>
		public ICommand QrCodeCommand
		{
			get
			{
				return qrCodeCommand ?? (qrCodeCommand = new Command(async t =>
				{
					// Unlike ECardCommand, this pushes a bool along with the doctor.
					await NavigationService.PushAsync<ECardPreviewViewModel, Doctor, bool>(Doctor, true, true);
				}, 1000));
			}
		}

		ICommand pennantsCommand;
		public ICommand PennantsCommand
		{
			get
			{
				return pennantsCommand ?? (pennantsCommand = new Command(async t =>
				{
					await NavigationService.PushAsync<PennantsViewModel>(true);
				}, 1000));
			}
		}

		ICommand myRankCommand;
		public ICommand MyRankCommand
		{
			get
			{
				return myRankCommand ?? (myRankCommand = new Command(async t =>
				{
					try
					{
						// The loading indicator is hidden before the push on success, and in the
						// catch on a web service error. It therefore does not stay over the rank
						// page, and a failed fetch leaves the menu in place with a toast.
						DialogService.ShowLoading();
						var data = await DoctorWorkLogService.GetHistoryTreatingData();
						DialogService.HideLoading();
						await NavigationService.PushAsync<MyRankViewModel, DoctorTreatingTotalData>(data, true);
					}
					catch (WebServiceException ex)
					{
						DialogService.HideLoading();
						DialogService.Toast(ex.Message);
					}
				}, 1000));
			}
		}

		ICommand teamCommand;
		/// <summary>
		/// The doctor's care teams.
		/// </summary>
		public ICommand TeamCommand
		{
			get
			{
				return teamCommand ?? (teamCommand = new Command(async t =>
				{
					await NavigationService.PushAsync<TeamListViewModel>(true);
				}, 1000));
			}
		}

		ICommand guideCommand;
		/// <summary>
		/// The patient education articles the doctor sends.
		/// </summary>
		public ICommand GuideCommand
		{
			get
			{
				return guideCommand ?? (guideCommand = new Command(async t =>
				{
					await NavigationService.PushAsync<GuideViewModel>(true);
				}, 1000));
			}
		}

		ICommand settingCommand;
		public ICommand SettingCommand
		{
			get
			{
				return settingCommand ?? (settingCommand = new Command(async t =>
				{
					await NavigationService.PushAsync<SettingViewModel, Doctor>(Doctor, true);
				}, 1000));
			}
		}
	}
}
