/*
 * Shows the signed-in doctor's personal statistics on the "我" tab as a pie chart and a bar chart.
 * Init reads the current user from the context service and falls back to an empty Doctor. Each
 * time the view appears, GetCurrentDoctorStatistics fetches the figures from the follow-up service
 * and refills both chart collections. It keeps only the largest bar values, then raises
 * LoadComplete. SettingCommand opens the personal page for the same Doctor.
 */
using System;
using System.Collections.ObjectModel;
using System.Threading.Tasks;
using System.Windows.Input;
using PostOp.Shared.Models;
using PostOp.Shared.Services;
using Mirolor.XCore;
using Mirolor.XCore.Mvvm;
using System.Linq;

namespace PostOp.Shared.ViewModels.Doctors
{
	/// <summary>
	/// 个人统计页面
	/// </summary>
	public class PersonalStatisticViewModel : BaseViewModel
	{
		/// <summary>
		/// Upper bound on how many bar-chart entries survive the ranking in
		/// GetCurrentDoctorStatistics.
		/// </summary>
		private static readonly int topCount = 5;

		/// <summary>
		/// Raised after both chart lists are refilled; null means no listener and the call is
		/// skipped.
		/// </summary>
		public Action LoadComplete;


		private IContextService contextService;

		protected virtual IContextService ContextService
		{
			get
			{
				// When no instance was assigned, the container is asked again on every read,
				// because the resolved service is not stored in the field.
				return contextService ?? ObjectContainer.Resolve<IContextService>();
			}
			set
			{
				if (contextService == value)
				    return;
				contextService = value;
				OnPropertyChanged();
			}
		}

		private IDoctorFollowupService dfService;
		protected virtual IDoctorFollowupService DfService
		{
			get
			{
				return dfService ?? ObjectContainer.Resolve<IDoctorFollowupService>();
			}
			private set
			{
				if (dfService == value)
					return;
				dfService = value;
				OnPropertyChanged();
			}
		}


		public PersonalStatisticViewModel()
		{
			Title = "我";
			Icon = "tab_btn_mine_n.png";

			//init ObservableList
			PieChartDataList = new ObservableCollection<ChartData>();
			BarChartDataList = new ObservableCollection<ChartData>();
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

		ObservableCollection<ChartData> pieChartDataList;
		public ObservableCollection<ChartData> PieChartDataList
		{
			get { return pieChartDataList; }
			set
			{
				if (pieChartDataList == value)
					return;
				pieChartDataList = value;
				OnPropertyChanged();
			}
		}

		ObservableCollection<ChartData> barChartDataList;
		public ObservableCollection<ChartData> BarChartDataList
		{
			get { return barChartDataList; }
			set
			{
				if (barChartDataList == value)
					return;
				barChartDataList = value;
				OnPropertyChanged();
			}
		}

		long operationCount;
		public long OperationCount
		{
			get
			{
				return operationCount;
			}
			set
			{
				if (operationCount == value)
					return;
				operationCount = value;
				OnPropertyChanged();
			}
		}

		public override void Init()
		{
			base.Init();

			// The as cast gives null when the current user is not a Doctor; an empty Doctor
			// replaces it so bindings and SettingCommand never see null.
			Doctor = ContextService.CurrentUser as Doctor;
			if (Doctor == null)
				Doctor = new Doctor();
		}

		public override void OnViewAppearing()
		{
			base.OnViewAppearing();
			// 获取统计数据
			GetCurrentDoctorStatistics();
		}

		ICommand settingCommand;
		public ICommand SettingCommand
		{
			get
			{
				// Created on first read and cached, so every later read returns the same command.
				return settingCommand ?? (settingCommand = new Command(async t =>
				{
					await NavigationService.PushAsync<PersonalViewModel, Doctor>(Doctor, true);
				}));
			}
		}

		/// <summary>
		/// 获取统计数据，更新UI
		/// </summary>
		/// <returns></returns>
		async Task GetCurrentDoctorStatistics()
		{
			//获取统计数据
			var doctorStatistics = await DfService.GetCurrentDoctorStatistics();
			var ofsi = doctorStatistics.OvernightAndFollowupStatistics;
			var osi = doctorStatistics.OperationStatistics;
			var psl = doctorStatistics.PatientsStatistics;

			// Because the method is async, these exceptions are stored in the returned Task rather
			// than raised directly at the call site.
			if (ofsi == null)
				throw new ArgumentNullException(nameof(DoctorInfoStatistics.OvernightAndFollowupStatistics));
			if (osi == null)
				throw new ArgumentNullException(nameof(DoctorInfoStatistics.OperationStatistics));
			if (psl == null)
				throw new ArgumentNullException(nameof(DoctorInfoStatistics.PatientsStatistics));

			// 个人信息ui数据
			OperationCount = ofsi.operationCount;

			//环状图统计数据
			PieChartDataList.Clear();
			// Clearing first stops repeated appearances from adding duplicate slices. All four
			// slices are rates taken from the overnight-and-follow-up statistics.
			PieChartDataList.Add(new ChartData("常规", ofsi.operationsNormalRate));
			PieChartDataList.Add(new ChartData("住院外", ofsi.operationsOutsideRate));
			PieChartDataList.Add(new ChartData(nameof(ofsi.operationsQuickRate), ofsi.operationsQuickRate));
			PieChartDataList.Add(new ChartData("再手术", ofsi.operationsAgainRate));

			//柱状图统计数据
			BarChartDataList.Clear();
			// Ten entries mixing counts and one rate from all three statistic groups are added
			// before ranking.
			BarChartDataList.Add(new ChartData("检测人数", osi.evaluationPresentationCount));
			BarChartDataList.Add(new ChartData("随访问卷", ofsi.followupsCount));
			BarChartDataList.Add(new ChartData("检测比率", osi.evaluationPresentationRate));
			BarChartDataList.Add(new ChartData("注意力下降", psl.concentrationCount));
			BarChartDataList.Add(new ChartData("智力情绪下降", psl.mentalEmotionCount));
			BarChartDataList.Add(new ChartData("肌力活动下降", psl.muscleMovementCount));
			BarChartDataList.Add(new ChartData("感觉知觉下降", psl.sensesPerceptionCount));
			BarChartDataList.Add(new ChartData("记忆力下降", psl.memoryCount));
			BarChartDataList.Add(new ChartData("思维语言下降", psl.languageCount));
			BarChartDataList.Add(new ChartData("视空结构下降", psl.visuospatialCount));

			// Sorts by Value, largest first, and keeps the first topCount entries. With ten values
			// and topCount 5, the five largest remain, and ties keep their insertion order.
			// Assigning a new collection raises the property change so the bound chart picks it
			// up. The next refresh clears this shorter collection.
			BarChartDataList = new ObservableCollection<ChartData>( BarChartDataList.OrderByDescending(t => t.Value).Take(topCount));

			if (LoadComplete != null)
				LoadComplete.Invoke();
		}

		/// <summary>
		/// 如果字符串太长了截取
		/// </summary>
		/// <param name="text"></param>
		/// <param name="maxStringLength"></param>
		/// <returns></returns>
		static string subString(string text, int maxStringLength = 7)
		{
			// With the default of 7, a 6-character label is returned unchanged. A 10-character
			// label becomes its first 6 characters plus "..", which is 8 characters in total.
			if (text.Length <= maxStringLength)
				return text;
			return text.Trim().Substring(0, maxStringLength - 1) + "..";
		}
	}
}
