/*
 * Searches operations page by page and broadcasts the one that is tapped. SearchCommand and
 * RefreshCommand reset pageIdx to 0 and turn CanLoadMoreData back on, then call LoadingMoreData.
 * LoadingMoreDataCommand calls it again for the next page while CanLoadMoreData holds.
 * LoadingMoreData shares pageIdx, CustomName and CanLoadMoreData with all three commands. It is
 * the only place that advances the page or turns paging off.
 */
using PostOp.Shared.Messages;
using PostOp.Shared.Models;
using PostOp.Shared.Services;
using Mirolor.XCore;
using Mirolor.XCore.Mvvm;
using System;
using System.Collections.ObjectModel;
using System.Diagnostics;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;

namespace PostOp.Shared.ViewModels.Doctors
{
    /// <summary>
    /// Paged search of treatment types (operations), 20 per page, through the template service.
    /// The chosen entry is broadcast as DiseaseMessage "SelectedSearchOperationResults", the
    /// operation counterpart of the diagnosis search.
    /// </summary>
    public class OperationSearchViewModel : BaseSearchViewModel
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private ObservableCollection<Operation> datas;
        private ICommand selectItemCommand;
        private ICommand refreshCommand;
        private ICommand loadingMoreDataCommand;
        private ICommand searchCommand;
        /// <summary>
        /// Index of the next page to fetch, counted from 0.
        /// </summary>
        protected int pageIdx;

        public OperationSearchViewModel()
        {
            Title = "搜索";
            Datas = new ObservableCollection<Operation>();
            HasResults = true;
            PlaceHolder = "拼音首字母缩写或中文名称";
            // SearchCommand is built here, so it is in the base class's commands list from
            // construction on.
            commands.Add(SearchCommand);
        }

        public ObservableCollection<Operation> Datas
        {
            get { return this.datas; }
            set
            {
                if (this.datas == value)
                    return;

                this.datas = value;
                this.OnPropertyChanged("Datas");
            }
        }

        /// <summary>
        /// 选中方法
        /// </summary>
        public override ICommand SelectItemCommand
        {
            get
            {
                return this.selectItemCommand ??
                       (this.selectItemCommand = new Command(t =>
                       {
                           var operation = t as Operation;
                           // The item is sent as it comes. A parameter that is not an Operation is
                           // sent as null.
                           MessagingService.Send(DiseaseMessage.Instance, "SelectedSearchOperationResults", operation);
                       }, throttle: 1000));
            }
        }

        /// <summary>
        /// 刷新
        /// </summary>
        public ICommand RefreshCommand
        {
            get
            {
                return this.refreshCommand ??
                       (this.refreshCommand = new Command(async obj =>
                       {
                           // A refresh repeats the current CustomName from its first page.
                           this.pageIdx = 0;
                           this.CanLoadMoreData = true;
                           await LoadingMoreData();
                           // Only false is set here. LoadingMoreData catches its own errors, so
                           // this line always runs.
                           this.IsRefreshing = false;
                       }, throttle: 1000));
            }
        }

        /// <summary>
        /// 加载更多
        /// </summary>
        public ICommand LoadingMoreDataCommand
        {
            get
            {
                return this.loadingMoreDataCommand ??
                       (this.loadingMoreDataCommand = new Command(async obj =>
                       {
                           // Ignored once the last page has been reached, so scrolling to the end
                           // no longer calls the server.
                           if (CanLoadMoreData)
                           {
                               IsLoadingMoreData = true;
                               await LoadingMoreData();
                               IsLoadingMoreData = false;
                           }
                       }, throttle: 1000));
            }
        }

        /// <summary>
        /// 搜索: the parameter is the search text.
        /// </summary>
        public override ICommand SearchCommand
        {
            get
            {
                return this.searchCommand ??
                       (this.searchCommand = new Command(async t =>
                       {
                           this.pageIdx = 0;
                           this.CanLoadMoreData = true;
                           // The parameter's text becomes CustomName, which is kept for later
                           // pages and refreshes.
                           CustomName = t.ToString();
                           await LoadingMoreData();
                       }, throttle: 1000));
            }
        }

        /// <summary>
        /// Loads page pageIdx of the operations matching CustomName; page 0 replaces the list.
        /// </summary>
        protected virtual async Task<bool> LoadingMoreData()
        {
            try
            {
                // Fetches 20 per page at the current pageIdx, before pageIdx moves.
                var searchResult = await TemplateService.SearchOperationAsync(this.CustomName, this.pageIdx, 20);

                // Clearing waits until the search call has returned, so an exception from that
                // call keeps the previous results on screen.
                if (this.pageIdx == 0)
                    this.Datas.Clear();

                // With TotalPages 3, fetching page 2 gives 2 + 1 >= 3, which stops paging. A
                // result with 0 pages stops paging at once.
                if (this.pageIdx + 1 >= searchResult.TotalPages)
                {
                    this.CanLoadMoreData = false;
                }
                // An empty page leaves pageIdx where it was, so the next call asks for the same
                // page again.
                if (searchResult.List.Count > 0)
                {
                    this.pageIdx++;
                }
                var list = Datas.ToList();
                list.AddRange(searchResult.List);
                // A new collection holding the old and the new rows replaces Datas. This raises
                // one change instead of one per row.
                Datas = new ObservableCollection<Operation>(list);
                // HasResults turns false only when the whole list is empty.
                HasResults = Datas.Count > 0;
                this.IsFirstAppear = false;
                return true;
            }
            catch (Exception ex)
            {
                // Any failure ends in this toast and returns false, and pageIdx stays where it
                // was.
                DialogService.Toast(ex.Message, 3);
                return false;
            }
        }
    }
}
