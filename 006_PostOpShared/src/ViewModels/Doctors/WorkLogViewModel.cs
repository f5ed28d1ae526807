/*
 * Combines a sign list and a statistics list into one page. The constructor creates both children.
 * Each push or pop of this page is passed on to both of them after the base handling, so the
 * children follow the same navigation lifecycle as their parent.
 */
using PostOp.Shared.Models;
using PostOp.Shared.Services;
using PostOp.Shared.ViewModels.Patients;
using Mirolor.XCore;
using Mirolor.XCore.Mvvm;
using Mirolor.XCore.Services;

namespace PostOp.Shared.ViewModels.Doctors
{
	/// <summary>
	/// 医生工作日志
	/// </summary>
	public class WorkLogViewModel : BaseViewModel
	{
		SignListViewModel signListViewModel;
		public SignListViewModel SignListViewModel
		{
			get { return signListViewModel; }
			set
			{
				if (signListViewModel == value)
				{
					return;
				}
				signListViewModel = value; OnPropertyChanged("SignListViewModel");
			}
		}


		StatisticsListViewModel statisticsListViewModel;
		public StatisticsListViewModel StatisticsListViewModel
		{
			get { return statisticsListViewModel; }
			set
			{
				if (statisticsListViewModel == value)
				{
					return;
				}
				statisticsListViewModel = value; OnPropertyChanged("StatisticsListViewModel");
			}
		}

		/// <summary>
		/// The children are created here rather than on demand, so OnPushed and OnPoped can call
		/// them without null checks unless a caller later sets either property to null.
		/// </summary>
		public WorkLogViewModel()
		{
			Title = "工作日志";
			SignListViewModel = new SignListViewModel();
			StatisticsListViewModel = new StatisticsListViewModel();
		}

		public override void OnPushed()
		{
			base.OnPushed();
			SignListViewModel.OnPushed();
			StatisticsListViewModel.OnPushed();
		}

		public override void OnPoped()
		{
			base.OnPoped();
			SignListViewModel.OnPoped();
			StatisticsListViewModel.OnPoped();
		}
	}
}
