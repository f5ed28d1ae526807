/*
 * Base for a paged, selectable list of cases tied to one guide. Refresh and the load-more command
 * both go through LoadingMoreData, which asks the subclass's GetData for the current page and then
 * either replaces or extends ViewModelList. TappedCommand toggles selection on each case.
 */
using System;
using System.Threading.Tasks;
using System.Collections.ObjectModel;
using PostOp.Shared.Models;
using System.Windows.Input;
using System.Linq;
using Mirolor.XCore;
using PostOp.Shared.Services;
using System.Runtime.CompilerServices;
using Mirolor.XCore.Mvvm;
using System.Diagnostics;
using System.Collections.Generic;

namespace PostOp.Shared.ViewModels.Doctors
{
	public abstract class GuideListViewModel:BaseViewModel
	{

		protected static readonly int defaultPageSIze = 10;

		public GuideListViewModel ()
		{
			ViewModelList = new ObservableCollection<Case> ();
		}

		//实现下拉刷新功能
		ICommand refreshCommand;
		public ICommand RefreshCommand {
			get {
				return refreshCommand ??
					(refreshCommand = new Command (async obj => {
						await Refresh ();
						IsRefreshing = false;
					}));
			}
		}
		/// <summary>
		/// Writes the field rather than PageIdx, so no change notification fires; the next load
		/// then counts as page zero and replaces the list instead of appending.
		/// </summary>
		public async Task Refresh(){
			CanLoadMoreData = true;
			pageIdx = 0;
			await LoadingMoreData();
		}
		protected int pageIdx = 0;
		protected int pageSize = defaultPageSIze;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		Guide guide; 
		public Guide Guide
		{
			get { return guide; }
			set
			{
				if (guide == value)
					return;
				guide = value;
				OnPropertyChanged();
			}
		}



		/// <summary>
		/// 分页索引
		/// </summary>
		/// <value>The index of the page.</value>
		protected int PageIdx {
			get {
				return pageIdx;
			}
			set {
				if (pageIdx == value)
					return;
				pageIdx = value;
				OnPropertyChanged ();
			}
		}


		protected int PageSize {
			get {
				return pageSize;
			}
			set {
				if (pageSize == value)
					return;
				pageSize = value;
				OnPropertyChanged ();
			}
		}

		public async Task OnGetData()
		{
			// Loads only on the first call; the continuation clears IsFirstAppear once FirstLoad
			// ends, whether it completed or faulted, so later calls do nothing.
			base.OnViewAppearing ();
			if (IsFirstAppear) {
				await FirstLoad ().ContinueWith (t => {
					IsFirstAppear = false;
					return t;
				});
			}	
		}

		async Task FirstLoad ()
		{
			await Refresh ();
		}

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		ObservableCollection<Case> viewModelList; 
		public ObservableCollection<Case> ViewModelList
		{
			get { return viewModelList; }
			set
			{
				if (viewModelList == value)
					return;
				viewModelList = value;
				OnPropertyChanged();
			}
		}

		protected abstract Task<PageableDto<Case>> GetData (int guideId,int pageIdx,int pageSize);

		ICommand tappedCommand;
		public ICommand TappedCommand
		{
			get
			{
				return tappedCommand ??
					(tappedCommand = new Command (c => {
					if(c is Case){
						var item = c as Case;
						item.IsSelected = !item.IsSelected;
					}
				}));
			}
		}

		ICommand loadingMoreDataCommand;
		public ICommand LoadingMoreDataCommand
		{
			get
			{
				return loadingMoreDataCommand ??
					(loadingMoreDataCommand = new Command (async obj => {
						if(CanLoadMoreData){
							//加@继续刷勋
							IsLoadingMoreData = true;								
							await LoadingMoreData ();
							IsLoadingMoreData = false;
						}
				}));
			}
		}

		protected async Task LoadingMoreData ()
		{
			try {
				// Guide must be set before loading, because its Id is the guide id passed to
				// GetData.
				var list = await GetData(Convert.ToInt32(Guide.Id),pageIdx, pageSize);
				var vml = new ObservableCollection<Case>();
				// Taken before the index moves. Paging stops when pageIdx+1 equals TotalPages:
				// with 3 pages, the load at index 2 disables it.
				var isFirstPage = pageIdx == 0;
				//锁定加载更多按钮
				if (pageIdx+1==list.TotalPages)
				{
					//禁用加载更多功能
					CanLoadMoreData = false;
				}
				//保证存在数据才进行更新，解决末尾空值再次加载的问题
				// 当结果为零 时不+
				if (list.List.Count>0){

					// The index advances only on a non-empty page, so an empty page is requested
					// again on the next load.
					pageIdx++;

				}
				foreach (var item in list.List) {
					// Duplicates are dropped only within this batch, not against cases already in
					// ViewModelList.
					if (vml.FirstOrDefault (c => c.Id == item.Id) != null)
						continue;
					item.IsSelected = false;
					vml.Add (item);
				}
				if (isFirstPage) {
					ViewModelList = vml;
					return;
				}
				foreach (var item in vml) {
					ViewModelList.Add (item);
				}
			} catch (WebServiceException ex) {
				// A failed request shows a toast and leaves the list and page index as they were.
				DialogService.Toast (ex.Message);
			}
		}
	}
}
