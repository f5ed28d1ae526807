/*
 * Lets the doctor move one case to a team and to any of that team's groups. Init records the
 * case's id, team and group ids. Refresh loads the doctor's teams with their groups and
 * pre-selects the case's team and groups. TeamSelectCommand keeps at most one team picked,
 * GroupSelectCommand toggles groups of the picked team, and NewGroupCommand creates a group
 * already ticked. SaveCommand sends the picked team's ticked groups to the server, then sends case
 * and group messages and goes back.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using Mirolor.XCore;
using Mirolor.XCore.Mvvm;
using Mirolor.XCore.Services;
using PostOp.Shared.Messages;
using PostOp.Shared.Models;
using PostOp.Shared.Services;

namespace PostOp.Shared.ViewModels.Doctors
{
    /// <summary>
    /// Moves a case to a team and groups of it: the doctor's teams are listed, one team is picked
    /// (its groups open) and any of its groups ticked; a group can be added on the spot. Saving
    /// transfers the case and tells the case and group lists.
    /// </summary>
    public class SelectGroupViewModel : BaseViewModel
    {
        /// <summary>
        /// Holds at most the one case id from Init, which is passed as a list to the transfer call.
        /// </summary>
        readonly List<int> caseIds = new List<int>();
        long teamId;
        List<int> groupIds = new List<int>();
        ObservableCollection<Team> teams;
        ObservableCollection<TeamGroup> selectedTeamGroups;
        ICommand teamSelectCommand;
        ICommand groupSelectCommand;
        ICommand newGroupCommand;
        ICommand saveCommand;

        public SelectGroupViewModel()
        {
            Title = "设置分组";
        }

        protected virtual IDoctorTeamService TeamService
        {
            get { return ObjectContainer.Resolve<IDoctorTeamService>(); }
        }

        protected virtual IDoctorFollowupService FollowupService
        {
            get { return ObjectContainer.Resolve<IDoctorFollowupService>(); }
        }

        /// <summary>
        /// The case moved: its team and groups are the first choice.
        /// </summary>
        public override void Init<TArg>(TArg arg)
        {
            base.Init(arg);
            var c = arg as Case;
            if (c == null)
                return;
            // Case and group ids are narrowed to int, while the team id stays long.
            caseIds.Add((int)c.Id);
            teamId = c.TeamId;
            // A case with no groups keeps groupIds empty, so only its team is pre-selected.
            if (c.TeamGroups != null)
                groupIds = c.TeamGroups.Select(g => (int)g.Id).ToList();
        }

        /// <summary>
        /// The doctor's teams, each with its groups.
        /// </summary>
        public ObservableCollection<Team> Teams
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

        /// <summary>
        /// The groups added here; each one added gets its row in its team.
        /// </summary>
        public ObservableCollection<TeamGroup> SelectedTeamGroups
        {
            get { return selectedTeamGroups; }
            set
            {
                if (selectedTeamGroups == value)
                    return;
                selectedTeamGroups = value;
                OnPropertyChanged("SelectedTeamGroups");
            }
        }

        public override async void OnViewAppearing()
        {
            base.OnViewAppearing();
            if (IsFirstAppear)
            {
                await Refresh();
                IsFirstAppear = false;
            }
        }

        public async Task Refresh()
        {
            try
            {
                var list = await TeamService.GetGroupListAsync() ?? new List<Team>();
                // Null group lists become empty ones, so selecting, adding and saving can
                // enumerate Groups without a null check.
                foreach (var team in list)
                    team.Groups = team.Groups ?? new List<TeamGroup>();
                // A fresh collection is made on each load, so groups added before a reload are
                // dropped from it.
                SelectedTeamGroups = new ObservableCollection<TeamGroup>();
                Teams = new ObservableCollection<Team>(list);
                // If the case's team is not in the list, nothing is pre-selected, and the doctor
                // must pick a team before saving.
                var current = Teams.FirstOrDefault(t => t.Id == teamId);
                if (current != null)
                {
                    current.Selected = true;
                    current.SetGroupSelected(groupIds);
                }
            }
            catch (Exception ex)
            {
                // Every exception type is caught here and shown as a toast, which leaves Teams as
                // it was when the fetch failed.
                DialogService.Toast(ex.Message);
            }
        }

        Team TeamOf(object id)
        {
            // The parameter is a team id in any form Convert.ToInt32 accepts. For example, the
            // string "12" and a boxed long 12 both match the team with Id 12. No Teams or a null
            // id gives null.
            return Teams == null || id == null ? null : Teams.FirstOrDefault(t => t.Id == Convert.ToInt32(id));
        }

        /// <summary>
        /// One team at a time: picking a team closes the other; picking it again closes it.
        /// </summary>
        public ICommand TeamSelectCommand
        {
            get
            {
                return teamSelectCommand ?? (teamSelectCommand = new Command(t =>
                {
                    var team = TeamOf(t);
                    if (team == null)
                        return;
                    // Example: with A picked, tapping B unpicks A and picks B. Tapping B again
                    // only unpicks it, which leaves no team picked, and saving then shows an
                    // error.
                    if (!team.Selected)
                    {
                        foreach (var other in Teams.Where(x => x.Selected))
                            other.Selected = false;
                    }
                    team.Selected = !team.Selected;
                }));
            }
        }

        /// <summary>
        /// Ticks or unticks a group of the team picked.
        /// </summary>
        public ICommand GroupSelectCommand
        {
            get
            {
                return groupSelectCommand ?? (groupSelectCommand = new Command(t =>
                {
                    // The group is looked up in the picked team, not in the team of the tapped
                    // row, and the parameter is the group id. With no team picked, the tap does
                    // nothing.
                    var team = Teams == null ? null : Teams.FirstOrDefault(x => x.Selected);
                    if (team != null && t != null)
                        team.ReverseGroupSelected(Convert.ToInt32(t));
                }));
            }
        }

        /// <summary>
        /// Adds a group to the team given, ticked.
        /// </summary>
        public ICommand NewGroupCommand
        {
            get
            {
                return newGroupCommand ?? (newGroupCommand = new Command(async t =>
                {
                    var team = TeamOf(t);
                    if (team == null)
                        return;
                    var input = await DialogService.PromptAsync("新分组名称", "确认", "取消", string.Empty, InputType.Default, "请输入分组名称");
                    if (!input.Ok)
                        return;
                    if (string.IsNullOrWhiteSpace(input.Text))
                    {
                        DialogService.Toast("分组名称不能为空");
                        return;
                    }
                    try
                    {
                        // The name is trimmed before sending. The group is ticked before it is
                        // added, so it counts in SaveCommand. That holds only if its team is the
                        // one picked at save time, since the team here comes from the parameter
                        // and not from the selection.
                        var group = await TeamService.CreateGroupAsync(team.Id, input.Text.Trim());
                        group.Selected = true;
                        team.AddGroup(group);
                        SelectedTeamGroups.Add(group);
                    }
                    catch (Exception ex)
                    {
                        DialogService.Toast(ex.Message);
                    }
                }, 1000));
            }
        }

        /// <summary>
        /// Moves the case to the team picked and its groups ticked.
        /// </summary>
        public ICommand SaveCommand
        {
            get
            {
                return saveCommand ?? (saveCommand = new Command(async t =>
                {
                    var team = Teams == null ? null : Teams.FirstOrDefault(x => x.Selected);
                    if (team == null)
                    {
                        DialogService.ShowError("请选择医疗组");
                        return;
                    }
                    try
                    {
                        DialogService.ShowLoading();
                        // Ticks left in teams other than the picked one are ignored.
                        var selected = team.Groups.Where(g => g.Selected).Select(g => (int)g.Id).ToList();
                        await FollowupService.TransferCaseAsync(caseIds, team.Id, selected);
                        DialogService.ShowSuccess("设置成功");
                        // Three notices follow a successful transfer, in this order: the case
                        // transfer, the case info change and a group selection. The listening
                        // screens can update before this page is popped.
                        MessagingService.Send(CaseMessage.Instance, "Transfer");
                        MessagingService.Send(CaseMessage.Instance, CaseMessage.InfoChanged);
                        MessagingService.Send(GroupMessage.Instance, "Selected", new GroupMessage.SelectedArg());
                        await NavigationService.PopAsync();
                    }
                    catch (Exception ex)
                    {
                        // On failure the loading indicator is hidden and the page stays open,
                        // keeping the doctor's choices for another try.
                        DialogService.HideLoading();
                        DialogService.Toast(ex.Message);
                    }
                }, 1000));
            }
        }
    }
}
