/*
 * Drives a paged diagnosis search. The search and refresh commands reset pageIdx to zero and turn
 * paging back on. The load-more command fetches the next page only while CanLoadMoreData holds.
 * All three go through LoadingMoreData, which asks the template service for 20 items at a time and
 * rebuilds Datas. Choosing a result posts the selected Diagnosis through MessagingService rather
 * than returning it. pageIdx and LoadingMoreData are protected, so derived search pages can change
 * the data source and still use these commands.
 */
using PostOp.Shared.Models;
using PostOp.Shared.Services;
using Mirolor.XCore;
using Mirolor.XCore.Mvvm;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Diagnostics;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using PostOp.Shared.Messages;

namespace PostOp.Shared.ViewModels
{
    public class DiseaseSearchViewModel : BaseSearchViewModel
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private ObservableCollection<Diagnosis> datas;
        private ICommand selectItemCommand;
        private ICommand refreshCommand;
        private ICommand loadingMoreDataCommand;
        private ICommand searchCommand;
        /// <summary>
        /// Zero-based index of the next page to request. It only advances when a page returned
        /// items, so after an empty page the next load asks for the same page again.
        /// </summary>
        protected int pageIdx;


        public DiseaseSearchViewModel()
        {
            Title = "搜索";

            Datas = new ObservableCollection<Diagnosis>();
            // HasResults starts true and is only recomputed after a load succeeds.
            HasResults = true;
            PlaceHolder = "拼音首字母缩写或中文名称";
            commands.Add(SearchCommand);
        }


        public ObservableCollection<Diagnosis> Datas
        {
            get { return this.datas; }
            set
            {
                // Because of this reference check, only assigning a different collection raises
                // "Datas". LoadingMoreData relies on this by building a new collection on each
                // load.
                if (this.datas == value)
                    return;

                this.datas = value;
                this.OnPropertyChanged("Datas");
            }
        }


        public override void OnViewAppearing()
        {
            base.OnViewAppearing();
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
                           // Because of the as cast, a parameter that is not a Diagnosis is sent
                           // as null.
                           var person = t as Diagnosis;
                           MessagingService.Send(DiseaseMessage.Instance, "SelectedSearchResults", person);

                       }, throttle: 1000));
            }
        }

        /// <summary>
        /// 确定方法
        /// </summary>
        public override ICommand OkCommand
        {
            get
            {
                // A new no-op command is built on every read, so unlike the other commands it is
                // not cached.
                return new Command(t =>
                {
                }, throttle: 1000);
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
                           this.pageIdx = 0;
                           this.CanLoadMoreData = true;

                           await LoadingMoreData();
                           // IsRefreshing is cleared whether the load succeeds or fails, because
                           // LoadingMoreData catches the service errors itself and returns false.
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
                           // CanLoadMoreData becomes false once the last page arrives, and a new
                           // search or refresh sets it back to true.
                           if (CanLoadMoreData)
                           {
                               // IsLoadingMoreData is set around the await and is reset even when
                               // the load fails, since failures come back as false rather than as
                               // exceptions.
                               IsLoadingMoreData = true;
                               await LoadingMoreData();
                               IsLoadingMoreData = false;

                           }
                       }, throttle: 1000));
            }
        }

        /// <summary>
        /// 搜索
        /// </summary>
        public override ICommand SearchCommand
        {
            get
            {
                return this.searchCommand ??
                       (this.searchCommand = new  Command(async t =>
                       {
                           this.pageIdx = 0;
                           this.CanLoadMoreData = true;
                           // t must not be null, since ToString is called on it. The text becomes
                           // CustomName, the query that LoadingMoreData sends.
                           CustomName = t.ToString();
                           await LoadingMoreData();
                       }, throttle: 1000));
            }
        }

        /// <summary>
        /// 加载更多
        /// </summary>
        protected virtual async Task<bool> LoadingMoreData()
        {
            try
            {

                var searchResult =
                    await
                        TemplateService.SearchDiagnosisAsync(this.CustomName, this.pageIdx,
                            20);

                // A page index of zero means a fresh search or refresh, so earlier results are
                // dropped before the first page is appended.
                if (this.pageIdx == 0)
                    this.Datas.Clear();

                // Pages are zero-based. Example: with TotalPages 3, the request for page 2 gives 2
                // + 1 == 3 and stops further loads.
                if (this.pageIdx + 1 == searchResult.TotalPages)
                {
                    this.CanLoadMoreData = false;
                }
                if (searchResult.List.Count > 0)
                {
                    this.pageIdx++;
                }
                // Old items plus this page are copied into a new collection, so the Datas setter
                // sees a new reference and raises its change notification.
                var list = Datas.ToList();
                list.AddRange(searchResult.List);
                Datas = new ObservableCollection<Diagnosis>(list);
                // Computed after the clear and append above, so it reflects this response.
                HasResults = Datas.Count == 0 ? false : true;
                this.IsFirstAppear = false;
                return true;
            }
            catch (WebServiceException wsEx)
            {
                // If the service call fails, Datas, pageIdx and CanLoadMoreData are not yet
                // changed; the message is shown as a toast and the method returns false.
                DialogService.Toast(wsEx.Message, 3);
                return false;
            }
            catch (Exception ex)
            {
                DialogService.Toast(ex.Message, 3);
                return false;
            }
        }
    }
}
