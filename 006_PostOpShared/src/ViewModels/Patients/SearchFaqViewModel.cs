/*
 * Shows a paged list of Guide items for one category and opens a chosen item in an HTML page. Init
 * supplies the category id and the title. The first appearance runs FirstLoad, which resets paging
 * and fetches page zero behind a loading indicator, and the load-more command fetches the pages
 * after it. LoadingMoreData is the single fetch path and shares pageIdx, CanLoadMoreData and
 * isLoadingData with that command.
 */
using PostOp.Shared.Models;
using PostOp.Shared.ViewModels.Doctors;
using PostOp.Shared.Services;

using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Threading.Tasks;
using System.Windows.Input;

using Mirolor.XCore;
using Mirolor.XCore.Services;
using Mirolor.XCore.Mvvm;

namespace PostOp.Shared.ViewModels.Patients
{
	public class SearchFaqViewModel : BaseViewModel
	{
		private string categoryId;

		ObservableCollection<Guide> viewModelList;
		public ObservableCollection<Guide> ViewModelList
		{
			get { return viewModelList; }
			set
			{
				if (viewModelList == value)
				{
					return;
				}
				viewModelList = value; OnPropertyChanged("ViewModelList");
			}
		}


		protected static readonly int defaultPageSIze = 10;

		protected int pageIdx;
		protected int PageIdx
		{
			get { return pageIdx; }
			set
			{
				if (pageIdx == value)
				{
					return;
				}
				pageIdx = value;
				OnPropertyChanged("PageIdx");
			}
		}
		protected int pageSize = defaultPageSIze;
		protected int PageSize
		{
			get { return pageSize; }
			set
			{
				if (pageSize == value)
				{
					return;
				}
				pageSize = value;
				OnPropertyChanged("PageSize");
			}
		}

		public SearchFaqViewModel()
		{
			Title = "常见问题";
			ViewModelList = new ObservableCollection<Guide>();
		}

		public override void OnViewAppearing()
		{
			base.OnViewAppearing();

			if (IsFirstAppear)
			{
				// The load is not awaited, and IsFirstAppear is cleared only when the task
				// completes, so later appearances do not reload the list.
				FirstLoad().ContinueWith(t =>
				{
					IsFirstAppear = false;
					return t;
				});
			}
		}

		protected async Task FirstLoad()
		{
			try
			{
				CanLoadMoreData = true;
				// Writes the field directly, so no PageIdx change notification is raised. Page
				// zero makes LoadingMoreData clear the list before adding items.
				pageIdx = 0;
				DialogService.ShowLoading();
				await LoadingMoreData();
				DialogService.HideLoading();
			}
			catch (Exception)
			{
			}
		}
		/// <summary>
		/// arg1 becomes the category id sent to the service and arg2 becomes the page title, both
		/// converted through ToString.
		/// </summary>
		public override void Init<TArg1, TArg2>(TArg1 arg1, TArg2 arg2 = default(TArg2))
		{
			base.Init<TArg1, TArg2>(arg1, arg2);
			this.categoryId = arg1.ToString();
			Title = arg2.ToString();
		}

		private bool isLoadingData;

		protected async Task LoadingMoreData()
		{
			isLoadingData = true;
			try
			{
				var dto = await CMService.GetReadingInformationAsync(this.categoryId, string.Empty, false, pageIdx, pageSize);
				if (pageIdx == 0)
				{
					ViewModelList.Clear();
				}
				// Example: with TotalPages 3, the fetch of pageIdx 2 gives 2 + 1 == 3, so no
				// further pages are requested. pageIdx advances only when items came back, so an
				// empty result leaves it unchanged and the next request asks for the same page.
				if (pageIdx + 1 == dto.TotalPages)
				{
					CanLoadMoreData = false;
				}
				if (dto.List.Count > 0)
				{
					pageIdx++;
				}
				foreach (var item in dto.List)
				{
					ViewModelList.Add(item);
				}
			}
			catch (Exception ex)
			{
				DialogService.Toast(ex.Message);
			}
			finally
			{
				isLoadingData = false;
			}
		}

		ICommand loadingMoreDataCommand;
		public ICommand LoadingMoreDataCommand
		{
			get
			{
				return loadingMoreDataCommand = loadingMoreDataCommand ?? new Command(async obj =>
				{
					// isLoadingData keeps the command from starting a second fetch while one is in
					// flight. IsLoadingMoreData is a separate flag that is set only around this
					// call.
					if (CanLoadMoreData && !isLoadingData)
					{
						IsLoadingMoreData = true;
						await LoadingMoreData();
						IsLoadingMoreData = false;
					}
				});
			}
		}

		ICommand goToHtmlCommand;
		public ICommand GoToHtmlCommand
		{
			get
			{
				return goToHtmlCommand = goToHtmlCommand ?? new Command(async t =>
				{
					var model = t as Guide;
					await NavigationService.PushAsync<HtmlViewModel, string, string, bool, string, string>(model.Title, model.Url, true, model.SubTitle, model.PictureUrl, true);
				});
			}
		}

		private IPatientCmsService cmService;
		private IPatientCmsService CMService
		{
			get
			{
				if (cmService != null)
				{
					return cmService;
				}
				return ObjectContainer.Resolve<IPatientCmsService>();
			}
			set
			{
				if (cmService == value)
				{
					return;
				}
				cmService = value;
				OnPropertyChanged("CMService");
			}
		}
	}
}
