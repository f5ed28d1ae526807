/*
 * Shows the doctor's teams and opens a team's work chat. The list loads once on the first
 * appearance and again on pull-to-refresh, both through LoadAsync, which replaces Teams as a
 * whole. Tapping a team first asks the chat service whether the doctor may chat in it. Only then
 * does it fetch the group detail by team id and push the message list with that detail. Every
 * failure ends in a toast rather than an exception.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Windows.Input;
using Mirolor.XCore;
using Mirolor.XCore.Mvvm;
using PostOp.Shared.Models;
using PostOp.Shared.Services;

namespace PostOp.Shared.ViewModels.Doctors
{
    /// <summary>
    /// The doctor's teams; a team opens its work chat, once the doctor may chat in it.
    /// </summary>
    public class MessageTeamListViewModel : BaseViewModel
    {
        /// <summary>
        /// Resolved on first use and then kept, while ChatService below is resolved again on every
        /// access.
        /// </summary>
        IDoctorTeamService teamService;
        protected virtual IDoctorTeamService TeamService
        {
            get { return teamService ?? (teamService = ObjectContainer.Resolve<IDoctorTeamService>()); }
        }

        protected virtual IDoctorChatService ChatService
        {
            get { return ObjectContainer.Resolve<IDoctorChatService>(); }
        }

        List<Team> teams = new List<Team>();
        ICommand refreshCommand;
        ICommand teamTappedCommand;

        public MessageTeamListViewModel()
        {
            Title = "工作群";
        }

        public List<Team> Teams
        {
            get { return teams; }
            set
            {
                if (teams == value)
                    return;
                teams = value;
                OnPropertyChanged("Teams");
            }
        }

        public override async void OnViewAppearing()
        {
            base.OnViewAppearing();
            // IsFirstAppear is cleared only after the load finishes, so later appearances do not
            // reload. Reloading is left to RefreshCommand.
            if (IsFirstAppear)
            {
                await LoadAsync();
                IsFirstAppear = false;
            }
        }

        public async Task LoadAsync()
        {
            try
            {
                // A null answer becomes an empty list, so the bound view never gets null. On an
                // error the previous Teams stays.
                Teams = await TeamService.GetMyTeamsAsync() ?? new List<Team>();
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
                    IsRefreshing = true;
                    // LoadAsync catches its own errors, so IsRefreshing is always reset after it.
                    await LoadAsync();
                    IsRefreshing = false;
                }, 1000));
            }
        }

        public ICommand TeamTappedCommand
        {
            get
            {
                return teamTappedCommand ?? (teamTappedCommand = new Command(async obj =>
                {
                    var team = obj as Team;
                    if (team == null)
                        return;
                    try
                    {
                        // The group detail is fetched only after this check passes. A refusal
                        // stops here with a toast and nothing is pushed.
                        if (!await ChatService.CheckWorkChatAsync(team.Id))
                        {
                            DialogService.Toast("请在加入医疗组后进行聊天");
                            return;
                        }
                        var detail = await ChatService.GroupMemberByTeamId(team.Id);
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
