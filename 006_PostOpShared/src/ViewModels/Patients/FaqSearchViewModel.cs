/*
 * Searches one category's articles by the typed key, ten per page, and opens a found article in
 * the HTML page. SearchCommand starts again from page 0 and replaces the list, while
 * LoadMoreCommand asks for the page after pageIdx and appends to the same collection. Both rely on
 * the Key, categoryId and pageIdx fields, so Init must set the category before any search. A blank
 * key clears the list and sends no request.
 */
using System;
using System.Collections.ObjectModel;
using System.Threading.Tasks;
using System.Windows.Input;
using Mirolor.XCore;
using Mirolor.XCore.Mvvm;
using PostOp.Shared.Models;
using PostOp.Shared.Services;

namespace PostOp.Shared.ViewModels.Patients
{
    /// <summary>
    /// Searches the articles of one category (common questions) by a key word, paged; a found
    /// article opens in the web page.
    /// </summary>
    public class FaqSearchViewModel : BaseViewModel
    {
        /// <summary>
        /// Number of articles requested for each page.
        /// </summary>
        const int PageSize = 10;

        string categoryId;
        string key;
        /// <summary>
        /// Zero-based index of the last page loaded. Only SearchAsync writes it, and only after a
        /// page arrives, so a failed request leaves it on the previous page.
        /// </summary>
        int pageIdx;
        ObservableCollection<Guide> viewModelList = new ObservableCollection<Guide>();
        ICommand searchCommand;
        ICommand loadMoreCommand;
        ICommand itemSelectedCommand;

        public FaqSearchViewModel()
        {
            Title = "搜索";
        }

        protected virtual IPatientCmsService CmsService
        {
            // Resolved again on every access, not cached.
            get { return ObjectContainer.Resolve<IPatientCmsService>(); }
        }

        public string Key
        {
            get { return key; }
            set
            {
                if (string.Equals(key, value, StringComparison.Ordinal))
                    return;
                key = value;
                OnPropertyChanged("Key");
            }
        }

        public ObservableCollection<Guide> ViewModelList
        {
            get { return viewModelList; }
            set
            {
                if (viewModelList == value)
                    return;
                viewModelList = value;
                OnPropertyChanged("ViewModelList");
            }
        }

        /// <summary>
        /// The title of the category page and its category id.
        /// </summary>
        public override void Init<TArg1, TArg2>(TArg1 arg1, TArg2 arg2 = default(TArg2))
        {
            base.Init(arg1, arg2);
            // A null first argument keeps the constructor's title "搜索".
            Title = arg1 == null ? Title : arg1.ToString();
            // A null category id becomes an empty string, and that string is sent as the category
            // with every search.
            categoryId = arg2 == null ? string.Empty : arg2.ToString();
        }

        async Task SearchAsync(bool fromStart)
        {
            if (string.IsNullOrWhiteSpace(Key))
            {
                ViewModelList = new ObservableCollection<Guide>();
                CanLoadMoreData = false;
                return;
            }
            try
            {
                // For example, after page 2 has loaded, load-more asks for page 3, and a fresh
                // search always asks for page 0.
                var page = fromStart ? 0 : pageIdx + 1;
                var dto = await CmsService.SearchGuideAsync(categoryId, Key.Trim(), string.Empty, page, PageSize);
                // A missing response or list counts as an empty page, so a fresh search still
                // empties the list and load-more adds nothing.
                var list = dto == null || dto.List == null ? new System.Collections.Generic.List<Guide>() : dto.List;
                // A fresh search swaps in a new collection and raises ViewModelList. Load-more
                // adds to the current collection, so the items already there stay.
                if (fromStart)
                    ViewModelList = new ObservableCollection<Guide>(list);
                else
                    foreach (var guide in list)
                        ViewModelList.Add(guide);
                pageIdx = page;
                // For example, with TotalPages 3, loading page 1 gives 2 < 3, which is true;
                // loading page 2 gives 3 < 3, which is false. A null response always gives false.
                CanLoadMoreData = dto != null && page + 1 < dto.TotalPages;
                // Only an empty fresh search shows the toast; an empty later page is silent.
                if (fromStart && list.Count == 0)
                    DialogService.Toast("没有找到相关内容");
            }
            catch (WebServiceException e)
            {
                // Only WebServiceException is caught. The list, pageIdx and CanLoadMoreData keep
                // their previous values.
                DialogService.Toast(e.Message);
            }
        }

        public ICommand SearchCommand
        {
            get
            {
                return searchCommand ?? (searchCommand = new Command(async () =>
                {
                    await SearchAsync(true);
                }, 1000));
            }
        }

        public ICommand LoadMoreCommand
        {
            get
            {
                return loadMoreCommand ?? (loadMoreCommand = new Command(async () =>
                {
                    // Skips the call when there is no next page or when a load-more is already
                    // running; the flag is set around the call to block overlapping loads.
                    if (!CanLoadMoreData || IsLoadingMoreData)
                        return;
                    IsLoadingMoreData = true;
                    await SearchAsync(false);
                    IsLoadingMoreData = false;
                }));
            }
        }

        public ICommand ItemSelectedCommand
        {
            get
            {
                return itemSelectedCommand ?? (itemSelectedCommand = new Command(async o =>
                {
                    var guide = o as Guide;
                    // A parameter that is not a Guide, or a guide with no URL, does nothing.
                    if (guide == null || string.IsNullOrEmpty(guide.Url))
                        return;
                    await NavigationService.PushAsync<HtmlViewModel, string, string, bool, string, string>(guide.Title, guide.Url, true, guide.SubTitle, guide.PictureUrl);
                }, 1000));
            }
        }
    }
}
