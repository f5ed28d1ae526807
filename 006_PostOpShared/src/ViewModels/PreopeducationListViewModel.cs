/*
 * Loads the guide articles page by page and gives each article its own open and send commands
 * before it reaches the list. The first appearance and a pull-to-refresh load page 0 and replace
 * the list. LoadMoreCommand appends the next page while the server reports more. pageIdx and
 * CanLoadMoreData are the state these paths share.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Threading.Tasks;
using System.Windows.Input;
using Mirolor.XCore;
using Mirolor.XCore.Mvvm;
using PostOp.Shared.Models;
using PostOp.Shared.Services;

namespace PostOp.Shared.ViewModels
{
    /// <summary>
    /// The pre-operation education articles for everyone, paged. An article opens in the web
    /// page; in the doctor app (AppType 0) it can also be sent to patients.
    /// </summary>
    public class PreopeducationListViewModel : BaseViewModel
    {
        const int PageSize = 10;

        int pageIdx;
        ObservableCollection<PreOpEduArticle> viewModelList = new ObservableCollection<PreOpEduArticle>();
        ICommand refreshCommand;
        ICommand loadMoreCommand;

        public PreopeducationListViewModel()
        {
            Title = "术前教育";
        }

        protected virtual IGuideService GuideService
        {
            // The container is asked on every access; the property is virtual so a subclass can
            // return another service.
            get { return ObjectContainer.Resolve<IGuideService>(); }
        }

        protected virtual IContextService ContextService
        {
            get { return ObjectContainer.Resolve<IContextService>(); }
        }

        public bool IsDoctorApp
        {
            get { return ContextService.AppType == 0; }
        }

        public ObservableCollection<PreOpEduArticle> ViewModelList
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

        public override async void OnViewAppearing()
        {
            base.OnViewAppearing();
            if (IsFirstAppear)
            {
                await LoadAsync(true);
                IsFirstAppear = false;
            }
        }

        async Task LoadAsync(bool fromStart)
        {
            try
            {
                // pageIdx moves on only after a page arrives, so a failed load-more asks for the
                // same page again.
                var page = fromStart ? 0 : pageIdx + 1;
                var dto = await GuideService.GetGuidesAsync(page, PageSize);
                // A null reply or a null list counts as an empty page.
                var list = dto == null || dto.List == null ? new List<PreOpEduArticle>() : dto.List;
                foreach (var article in list)
                    AttachCommands(article);
                if (fromStart)
                    ViewModelList = new ObservableCollection<PreOpEduArticle>(list);
                else
                    foreach (var article in list)
                        ViewModelList.Add(article);
                pageIdx = page;
                // page counts from 0 while TotalPages is a count. With 3 pages, loading page 2
                // makes 2 + 1 < 3 false and ends load-more; a null reply ends it too.
                CanLoadMoreData = dto != null && page + 1 < dto.TotalPages;
            }
            catch (WebServiceException e)
            {
                // Only WebServiceException is caught here; other exceptions reach the caller.
                DialogService.Toast(e.Message);
            }
        }

        void AttachCommands(PreOpEduArticle article)
        {
            // Each lambda captures its own article, so a row's binding runs the command for that
            // row's article.
            article.ItemCommand = new Command(async () =>
            {
                if (string.IsNullOrEmpty(article.Url))
                    return;
                await NavigationService.PushAsync<HtmlViewModel, string, string, bool, string, string>(article.Title, article.Url, true, article.SubTitle, null);
            }, 1000);
            article.NavigateToPatientSelectCommand = new Command(async () =>
            {
                // The send action does nothing outside the doctor app, whatever the view shows.
                if (!IsDoctorApp)
                    return;
                // Only these four fields are copied into the new Guide that the patient-selection
                // page receives.
                var guide = new Guide { Id = article.Id, Title = article.Title, SubTitle = article.SubTitle, Url = article.Url };
                await NavigationService.PushAsync<Doctors.PreopeduPatientSelectViewModel, Guide>(guide, true);
            }, 1000);
        }

        public ICommand RefreshCommand
        {
            get
            {
                return refreshCommand ?? (refreshCommand = new Command(async () =>
                {
                    await LoadAsync(true);
                    // Cleared after the load even when a WebServiceException was handled inside,
                    // so the refresh indicator stops.
                    IsRefreshing = false;
                }, 1000));
            }
        }

        public ICommand LoadMoreCommand
        {
            get
            {
                return loadMoreCommand ?? (loadMoreCommand = new Command(async () =>
                {
                    // A second trigger while a load-more runs is dropped, and so is any trigger
                    // once the last page is in.
                    if (!CanLoadMoreData || IsLoadingMoreData)
                        return;
                    IsLoadingMoreData = true;
                    await LoadAsync(false);
                    IsLoadingMoreData = false;
                }));
            }
        }
    }
}
