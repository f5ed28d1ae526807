/*
 * Shows the user's chat groups and opens a chosen group's chat. LoadAsync fills Groups from the
 * chat service of the running app on the first appearance and on pull-to-refresh. A tap fetches
 * the group's detail and pushes the message list with it. Service errors are shown as toasts and
 * leave the current list as it is.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Windows.Input;
using Mirolor.XCore;
using Mirolor.XCore.Mvvm;
using PostOp.Shared.Models;
using PostOp.Shared.Services;

namespace PostOp.Shared.ViewModels
{
    /// <summary>
    /// The chat groups the user is in; a group opens its chat. Each app asks its own chat service.
    /// </summary>
    public class GroupListViewModel : BaseViewModel
    {
        IContextService contextService;
        protected virtual IContextService ContextService
        {
            // Resolved lazily on first use and then kept for the life of the view model.
            get { return contextService ?? (contextService = ObjectContainer.Resolve<IContextService>()); }
        }

        List<ChatGroup> groups;
        ICommand refreshCommand;
        ICommand groupTappedCommand;

        public GroupListViewModel()
        {
            Title = "群聊";
            // Starts as an empty list so the view never binds to null before loading ends.
            Groups = new List<ChatGroup>();
        }

        bool IsDoctorApp
        {
            // AppType 0 is the doctor app, any other value the patient app.
            get { return ContextService.AppType == 0; }
        }

        public List<ChatGroup> Groups
        {
            get { return groups; }
            set
            {
                // Compares references only, so assigning a new list with the same content still
                // raises the change.
                if (groups == value)
                    return;
                groups = value;
                OnPropertyChanged("Groups");
            }
        }

        public override async void OnViewAppearing()
        {
            base.OnViewAppearing();
            if (IsFirstAppear)
            {
                // IsFirstAppear is cleared only after loading ends; later appearances do not
                // reload, so new groups need a refresh.
                await LoadAsync();
                IsFirstAppear = false;
            }
        }

        public async Task LoadAsync()
        {
            try
            {
                // A null answer becomes an empty list. On an exception the old Groups stays as it
                // was.
                Groups = (IsDoctorApp
                    ? await ObjectContainer.Resolve<IDoctorChatService>().GetGroupInfoAsync()
                    : await ObjectContainer.Resolve<IPatientChatService>().GetGroupInfoAsync()) ?? new List<ChatGroup>();
            }
            catch (Exception e)
            {
                DialogService.Toast(e.Message);
            }
        }

        public ICommand RefreshCommand
        {
            get
            {
                return refreshCommand ?? (refreshCommand = new Command(async () =>
                {
                    // LoadAsync catches every exception itself, so IsRefreshing is always set back
                    // to false.
                    IsRefreshing = true;
                    await LoadAsync();
                    IsRefreshing = false;
                }, 1000));
            }
        }

        public ICommand GroupTappedCommand
        {
            get
            {
                return groupTappedCommand ?? (groupTappedCommand = new Command(async obj =>
                {
                    // Any parameter that is not a ChatGroup, including null, is ignored.
                    var group = obj as ChatGroup;
                    if (group == null)
                        return;
                    try
                    {
                        // The list entry is enough to find the group by Id, but the chat page
                        // needs the full detail, so it is fetched first.
                        var detail = IsDoctorApp
                            ? await ObjectContainer.Resolve<IDoctorChatService>().GetGroupInfoById(group.Id)
                            : await ObjectContainer.Resolve<IPatientChatService>().GetGroupInfoById(group.Id);
                        await NavigationService.PushAsync<IMMessageListViewModel, ChatGroupDetail>(detail);
                    }
                    catch (Exception e)
                    {
                        DialogService.Toast(e.Message);
                    }
                }, 1000));
            }
        }
    }
}
