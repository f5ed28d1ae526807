/*
 * Shows one week's treating counts next to the doctor's treating totals and ranks. The week's
 * CaseData, and whether that week is this week, arrive through Init. Only the totals come from the
 * server: they are fetched once on the first appearance and again on pull-to-refresh, both through
 * Refresh.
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
	/// 收治排名: the week's treating counts passed from the weekly report (this week or last
	/// week) together with the doctor's treating totals and their ranks from the server.
	/// </summary>
	public class TreatingDataRankingViewModel : BaseViewModel
	{
		public TreatingDataRankingViewModel()
		{
			Title = "收治排名";
		}

		private IDoctorWorkLogService doctorWorklogService;
		protected virtual IDoctorWorkLogService DoctorWorklogService
		{
			// Resolved once and kept, so every call uses the same service instance.
			get { return doctorWorklogService ?? (doctorWorklogService = ObjectContainer.Resolve<IDoctorWorkLogService>()); }
		}

		private CaseData week;
		public CaseData Week
		{
			get { return week; }
			set
			{
				if (week == value)
					return;
				week = value;
				OnPropertyChanged("Week");
			}
		}

		private bool isThisWeek;
		public bool IsThisWeek
		{
			get { return isThisWeek; }
			set
			{
				if (isThisWeek == value)
					return;
				isThisWeek = value;
				OnPropertyChanged("IsThisWeek");
			}
		}

		private string weekTitle;
		public string WeekTitle
		{
			get { return weekTitle; }
			set
			{
				if (String.Equals(weekTitle, value, StringComparison.CurrentCultureIgnoreCase))
					return;
				weekTitle = value;
				OnPropertyChanged("WeekTitle");
			}
		}

		private DoctorTreatingTotalData data;
		public DoctorTreatingTotalData Data
		{
			get { return data; }
			set
			{
				if (data == value)
					return;
				data = value;
				OnPropertyChanged("Data");
			}
		}

		public override void Init<TArg1, TArg2>(TArg1 arg1, TArg2 arg2)
		{
			base.Init(arg1, arg2);
			Week = arg1 as CaseData;
			// IsThisWeek changes only for a bool argument. Anything else leaves it false, so
			// WeekTitle gets the last-week label.
			if (arg2 is bool)
				IsThisWeek = Convert.ToBoolean(arg2);
			// WeekTitle is worked out once here; later changes to IsThisWeek do not update it.
			WeekTitle = IsThisWeek ? "本周" : "上周";
		}

		public async override void OnViewAppearing()
		{
			base.OnViewAppearing();
			if (IsFirstAppear)
			{
				await Refresh();
				IsFirstAppear = false;
			}
		}

		/// <summary>
		/// Returns false when the service throws a WebServiceException, which is toasted; Data then
		/// keeps its previous value.
		/// </summary>
		public async Task<bool> Refresh()
		{
			try
			{
				Data = await DoctorWorklogService.GetHistoryTreatingData();
				return true;
			}
			catch (WebServiceException ex)
			{
				DialogService.Toast(ex.Message);
				return false;
			}
		}

		ICommand refreshCommand;
		public ICommand RefreshCommand
		{
			get
			{
				return refreshCommand ?? (refreshCommand = new Command(async () =>
				{
					await Refresh();
					// Runs whatever Refresh returned, so the spinner stops after a failure too.
					IsRefreshing = false;
				}));
			}
		}
	}
}
