using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Threading.Tasks;
using System.Windows.Input;
using Mirolor.XCore;
using Mirolor.XCore.Mvvm;
using PostOp.Shared.Models;
using PostOp.Shared.Services;

namespace PostOp.Shared.ViewModels.Doctors
{
    /// <summary>
    /// The doctor's messages tab: the conversations of the doctor's chat groups as the message
    /// centre has them (it logs the doctor in to the IM service), the way to the teams' work chats,
    /// and the system notices, paged, which the second segment shows.
    /// </summary>
    public class MainMessageViewModel : MessageCenterViewModel
    {
        const int PageSize = 10;

        IDoctorPortalService portalService;
        protected virtual IDoctorPortalService PortalService
        {
            get { return portalService ?? (portalService = ObjectContainer.Resolve<IDoctorPortalService>()); }
        }

        ObservableCollection<Notice> notices = new ObservableCollection<Notice>();
        int noticePageIdx;
        ICommand noticeRefreshCommand;
        ICommand noticeLoadMoreCommand;
        ICommand noticeTappedCommand;
        ICommand teamListCommand;

        public ObservableCollection<Notice> Notices
        {
            get { return notices; }
            set
            {
                if (notices == value)
                    return;
                notices = value;
                OnPropertyChanged("Notices");
            }
        }

        public override async void Init()
        {
            base.Init();
            await LoadNoticesAsync(true);
        }

        /// <summary>
        /// The first page of notices replaces the list, a later one is added to it.
        /// </summary>
        public async Task LoadNoticesAsync(bool fromStart)
        {
            try
            {
                var page = fromStart ? 0 : noticePageIdx + 1;
                var dto = await PortalService.GetPortalNotice(page, PageSize);
                var list = dto == null || dto.List == null ? new List<Notice>() : dto.List;
                if (fromStart)
                    Notices = new ObservableCollection<Notice>(list);
                else
                    foreach (var notice in list)
                        Notices.Add(notice);
                noticePageIdx = page;
                CanLoadMoreData = dto != null && page + 1 < dto.TotalPages;
            }
            catch (Exception e)
            {
                DialogService.Toast(e.Message);
            }
        }

        public ICommand NoticeRefreshCommand
        {
            get
            {
                return noticeRefreshCommand ?? (noticeRefreshCommand = new Command(async () =>
                {
                    IsRefreshing = true;
                    await LoadNoticesAsync(true);
                    IsRefreshing = false;
                }, 1000));
            }
        }

        public ICommand NoticeLoadMoreCommand
        {
            get
            {
                return noticeLoadMoreCommand ?? (noticeLoadMoreCommand = new Command(async () =>
                {
                    if (!CanLoadMoreData || IsLoadingMoreData)
                        return;
                    IsLoadingMoreData = true;
                    await LoadNoticesAsync(false);
                    IsLoadingMoreData = false;
                }));
            }
        }

        /// <summary>
        /// Opens what the notice is about by its route; its business id stands for the id the route
        /// reads (a task, a case, an application).
        /// </summary>
        public ICommand NoticeTappedCommand
        {
            get
            {
                return noticeTappedCommand ?? (noticeTappedCommand = new Command(async obj =>
                {
                    var notice = obj as Notice;
                    if (notice == null)
                        return;
                    notice.IsRead = true;
                    if (string.IsNullOrEmpty(notice.RouteName))
                        return;
                    var @params = new Dictionary<string, object>
                    {
                        { "taskId", notice.BusinessId },
                        { "caseId", notice.BusinessId },
                        { "teamPatientId", notice.BusinessId },
                        { "handlingRecordId", notice.BusinessId }
                    };
                    try
                    {
                        await NavigationService.RouteAsync(notice.RouteType, notice.RouteName, @params);
                    }
                    catch (Exception e)
                    {
                        DialogService.ShowError(e.Message);
                    }
                }, 1000));
            }
        }

        /// <summary>
        /// The doctor's teams, whose work chats open from there.
        /// </summary>
        public ICommand TeamListCommand
        {
            get
            {
                return teamListCommand ?? (teamListCommand = new Command(async () =>
                {
                    await NavigationService.PushAsync<MessageTeamListViewModel>();
                }, 1000));
            }
        }
    }
}
