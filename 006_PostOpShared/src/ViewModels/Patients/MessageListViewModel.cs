/*
 * Loads the patient's portal notices page by page into an observable list, and opens the screen
 * that a tapped notice points to. Refresh resets the page index and the load-more flag, then calls
 * the shared loader. The loader fetches one page from the portal service, clears the list when it
 * is on the first page, and appends only notices not already listed. The constructor fills a
 * parameter dictionary with the current user's details and stored token. The message command adds
 * the notice's business id to that dictionary and hands all of it to navigation.
 */
using System;
using PostOp.Shared;
using PostOp.Shared.Models;
using PostOp.Shared.Services;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using System.Collections.Generic;
using Mirolor.XCore;
using Mirolor.XCore.Mvvm;
using Newtonsoft.Json;

namespace PostOp.Shared.ViewModels.Patients
{
    public class MessageListViewModel : BaseViewModel
    {

        protected static readonly int defaultPageSIze = 10;
         

        /// <summary>
        /// Starts at 10 from defaultPageSIze and can be changed through the PageSize property.
        /// </summary>
        protected int pageSize = defaultPageSIze;

        /// <summary>
        /// The four services below are resolved on first access and then cached; subclasses can
        /// override the properties.
        /// </summary>
        IPatientBaseService patientBaseService;
        protected virtual IPatientBaseService PatientBaseService => patientBaseService ?? (patientBaseService = ObjectContainer.Resolve<IPatientBaseService>());

        IPatientTeamService patientTeamService;
        protected virtual IPatientTeamService PatientTeamService => patientTeamService ?? (patientTeamService = ObjectContainer.Resolve<IPatientTeamService>());

        IPatientFollowupService patientFollowupService;
        protected virtual IPatientFollowupService PatientFollowupService => patientFollowupService ?? (patientFollowupService = ObjectContainer.Resolve<IPatientFollowupService>());

        IPatientPortalService patientPortalService;
        protected virtual IPatientPortalService PatientPortalService => patientPortalService ?? (patientPortalService = ObjectContainer.Resolve<IPatientPortalService>());

        /// <summary>
        /// Unlike the cached services above, these three are resolved from the container on every
        /// access.
        /// </summary>
        public IDeviceService DeviceService => ObjectContainer.Resolve<IDeviceService>();

        public IContextService ContextService => ObjectContainer.Resolve<IContextService>();

        public IDBService DBService => ObjectContainer.Resolve<IDBService>();

        public override async void OnViewAppearing()
        {
            base.OnViewAppearing();
            // IsFirstAppear is cleared only after FirstLoad completes, so it stays true during the
            // one-second delay and the first fetch.
            if (IsFirstAppear)
            {
                await FirstLoad();
                IsFirstAppear = false;
            }
        }

        async Task FirstLoad()
        {
            await Task.Delay(1000);
            await Refresh();
        }

        /// <summary>
        /// Zeroing the page index makes the next load fetch page 0 and clear the list; the loader's
        /// success flag is returned.
        /// </summary>
        public Task<bool> Refresh()
        {
            CanLoadMoreData = true;
            pageIdx = default(int);
            return LoadingMoreData();
        }

        /// <summary>
        /// Returns true when the fetch and merge succeed; any exception is shown as a toast and
        /// yields false.
        /// </summary>
        protected async Task<bool> LoadingMoreData()
        {
            bool result = false;
            try
            {
                var trends = await PatientPortalService.GetPortalNotice(pageIdx, pageSize);
                // The list is cleared after the await, so old notices stay visible until the new
                // first page arrives.
                if (pageIdx == default(int))
                {
                    ViewModelList.Clear();
                }

                // Pages are zero-based: with TotalPages 3, loading pageIdx 2 gives 3 == 3 and
                // turns off further loading.
                if (pageIdx + 1 == trends.TotalPages)
                {
                    CanLoadMoreData = false;
                }
                // An empty page leaves the index unchanged, so the next load requests the same
                // page again.
                if (trends.List.Count > default(int))
                {
                    pageIdx++;
                }

                foreach (var item in trends.List)
                {
                    // A notice whose Id is already listed is skipped, so overlapping pages add no
                    // duplicates.
                    if (ViewModelList.FirstOrDefault(c => c.Id == item.Id) != default(Notice))
                    {
                        continue;
                    }
                    ViewModelList.Add(item);
                }

                OnPropertyChanged("ViewModelList");

                result = true;
            }
            catch (WebServiceException webEx)
            {
                DialogService.Toast(webEx.Message);
                result = false;
            }
            catch (Exception ex)
            {
                DialogService.Toast(ex.Message);
                result = false;
            }
            return result;
        }

        ObservableCollection<Notice> viewModelList;
        public ObservableCollection<Notice> ViewModelList
        {
            get
            {
                return viewModelList;
            }
            set
            {
                // Assigning the same instance does nothing; item changes are reported by the
                // collection itself.
                if (viewModelList == value)
                {
                    return;
                }
                viewModelList = value;
                OnPropertyChanged("ViewModelList");
            }
        }

        protected int pageIdx;
        protected int PageIdx
        {
            get
            {
                return pageIdx;
            }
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

        protected int PageSize
        {
            get
            {
                return pageSize;
            }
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

        System.Windows.Input.ICommand refreshCommand;
        /// <summary>
        /// IsRefreshing stays true for the whole of Refresh and is reset once it finishes.
        /// </summary>
        public System.Windows.Input.ICommand RefreshCommand => refreshCommand ?? (refreshCommand = new Command(async (obj) =>
        {
            IsRefreshing = true;
            await Refresh();
            IsRefreshing = false;
        }, 1000));

        System.Windows.Input.ICommand loadingMoreDataCommand;
        public System.Windows.Input.ICommand LoadingMoreDataCommand => loadingMoreDataCommand ?? (loadingMoreDataCommand = new Command(async (obj) =>
        {
            // Once the last page is reached this does nothing until Refresh sets CanLoadMoreData
            // back to true.
            if (CanLoadMoreData)
            {
                IsLoadingMoreData = true;
                await LoadingMoreData();
                IsLoadingMoreData = false;
            }
        }, 1000));

        System.Windows.Input.ICommand messageCommand;
        public System.Windows.Input.ICommand MessageCommand => messageCommand ?? (messageCommand = new Command(async (obj) =>
        {
            var notice = obj as Notice;

            // The notice is marked read before the route check, so notices without a route are
            // also marked read.
            notice.IsRead = true;

            if (string.IsNullOrEmpty(notice.RouteName))
            {
                return;
            }

            // The same BusinessId goes under all four keys; because the dictionary is reused
            // across taps, the indexer overwrites earlier values where Add would throw.
            if (@params.ContainsKey("taskId"))
            {
                @params["taskId"] = notice.BusinessId;
            }
            else
            {
                @params.Add("taskId", notice.BusinessId);
            }

            if (@params.ContainsKey("caseId"))
            {
                @params["caseId"] = notice.BusinessId;
            }
            else
            {
                @params.Add("caseId", notice.BusinessId);
            }

            if (@params.ContainsKey("doctorId"))
            {
                @params["doctorId"] = notice.BusinessId;
            }
            else
            {
                @params.Add("doctorId", notice.BusinessId);
            }

            if (@params.ContainsKey("advertisementId"))
            {
                @params["advertisementId"] = notice.BusinessId;
            }
            else
            {
                @params.Add("advertisementId", notice.BusinessId);
            }

            try
            {
                // A navigation failure is shown as an error dialog instead of escaping the
                // command.
                await NavigationService.RouteAsync(notice.RouteType, notice.RouteName, @params, true);
            }
            catch (Exception ex)
            {
                DialogService.ShowError(ex.Message);
            }
        }, 1000));

        /// <summary>
        /// Created at field initialization, before the constructor body adds the user entries.
        /// </summary>
        Dictionary<string, object> @params = new Dictionary<string, object>();

        public MessageListViewModel()
        {
            ViewModelList = new ObservableCollection<Notice>();
            Title = "通知";

            var device = DeviceService.Get();
            var currentUser = ContextService.CurrentUser;
            // These keys are added once per instance and travel with every route the message
            // command opens.
            @params.Add("UserId", currentUser.Id);
            @params.Add("UserName", currentUser.Name);
            @params.Add("Mobile", currentUser.Mobile);
            @params.Add("Sex", currentUser.Sex);
            @params.Add("Birthday", currentUser.Birthday);

            var userTokenTable = DBService.GetUserToken();
            @params.Add("Token", userTokenTable.Token);
        }
    }
}
