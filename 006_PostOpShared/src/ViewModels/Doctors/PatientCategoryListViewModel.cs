/*
 * Loads per-category patient counts from the follow-up service into ViewModelList and tags each
 * row with the url passed to Init. The first appearance runs this load behind a loading dialog,
 * and RefreshCommand reloads it later. Init has to run before a load, because the url is read when
 * the rows are built.
 */
using System;
using System.Collections.ObjectModel;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Windows.Input;
using Mirolor.XCore;
using Mirolor.XCore.Mvvm;
using PostOp.Shared.Models;
using PostOp.Shared.Services;

namespace PostOp.Shared.ViewModels.Doctors
{
	public class PatientCategoryListViewModel : BaseViewModel
	{
		public PatientCategoryListViewModel()
		{
			this.ViewModelList = new ObservableCollection<PatientsStatistics>();
		}

		protected virtual IDoctorFollowupService3 DfService3
		{
			get
			{
				// While the field is unset, every read resolves the service from ObjectContainer
				// again, and the resolved instance is not stored.
				return dfService3 ?? (ObjectContainer.Resolve<IDoctorFollowupService3>());
			}
			private set
			{
				if (dfService3 == value)
					return;
				dfService3 = value;
				this.OnPropertyChanged("DfService3");
			}
		}

		IDoctorFollowupService3 dfService3 = null;

		string url = string.Empty;
		public override void Init<TArg1, TArg2>(TArg1 arg1, TArg2 arg2 = default(TArg2))
		{
			base.Init(arg1, arg2);
			// A string first argument becomes the url given to every row and a string second
			// argument becomes the title; arguments of other types are ignored.
			if (arg1 is string)
				this.url = arg1.ToString();
			if (arg2 is string)
				this.Title = arg2.ToString();
		}

		public override void OnViewAppearing()
		{
			base.OnViewAppearing();
			if (this.IsFirstAppear)
			{
				// IsFirstAppear is cleared only after the first load finishes successfully, so a second
				// appearance during that load starts another load.
				this.FirstLoad().ContinueWith(t =>
				{
					// A failed load is only written to debug output and is not rethrown.
					if (t.IsFaulted)
						System.Diagnostics.Debug.WriteLine(t.Exception);
					else
						this.IsFirstAppear = false;
					return t;
				});
			}
		}

		async Task FirstLoad()
		{
			DialogService.ShowLoading();
			try
			{
				await Refresh();
			}
			finally
			{
				// Runs even when Refresh throws, so the dialog is hidden before the fault reaches
				// the continuation in OnViewAppearing.
				DialogService.HideLoading();
			}
		}


		public async Task Refresh()
		{
			#region 获取最新的数据

			var cases = await this.DfService3.GetTeamPatientCountAsync();
			if (cases != null)
			{
				var ct = new List<PatientsStatistics>(cases);
				// A null or empty result leaves the current rows in place instead of clearing the
				// list.
				if (ct.Count > 0)
				{
					this.ViewModelList.Clear();

					// Rows are rebuilt rather than reused, so each one pairs this page's url with
					// the service's Display and Value.
					ct.ForEach(item => this.ViewModelList.Add(new PatientsStatistics { Url = this.url, Display = item.Display, Value = item.Value }));
				}
			}

			#endregion
		}

		async Task LoadingMoreData()
		{
			await Task.Run(() => { });
		}




		/// <summary>
		/// 使用新的 refresh loadmore 控件，需要支持 Refresh LoadMore command
		/// </summary>
		ICommand refreshCommand;

		public ICommand RefreshCommand
		{
			get
			{
				return this.refreshCommand ?? (this.refreshCommand = new BaseViewModel.Command(async (obj) =>
				{
					try
					{
						await this.Refresh();
					}
					catch (Exception ex)
					{
						System.Diagnostics.Debug.WriteLine(ex);
					}
					finally
					{
						// Ends the pull-to-refresh spinner after reloading, also when Refresh throws.
						this.IsRefreshing = false;
					}
				}));
			}
		}

		ICommand loadingMoreDataCommand;

		public ICommand LoadingMoreDataCommand
		{
			get
			{
				return this.loadingMoreDataCommand ?? (this.loadingMoreDataCommand = new BaseViewModel.Command(async (obj) =>
				{
					// The command does nothing unless more data can be loaded, and
					// IsLoadingMoreData is set only around that load.
					if (this.CanLoadMoreData)
					{
						this.IsLoadingMoreData = true;
						await this.LoadingMoreData();
						this.IsLoadingMoreData = false;
					}
				}));
			}
		}

		public ObservableCollection<PatientsStatistics> ViewModelList
		{
			get
			{
				return viewModelList;
			}

			set
			{
				if (viewModelList == value)
				{
					return;
				}

				viewModelList = value;
				this.OnPropertyChanged("ViewModelList");
			}
		}
		[System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
		ObservableCollection<PatientsStatistics> viewModelList;
	}
}
