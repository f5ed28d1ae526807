/*
 * Backs a screen that lists one team's groups and lets the user create, delete, browse and switch
 * into an edit mode for them. Init takes the TeamCaseCount whose TeamId every service call uses,
 * and the first appearance loads the groups through Refresh. Refresh, DeleteGroupCommand and
 * CreateGroupCommand each refill ViewModelList from the doctor-team service and rebuild
 * ViewModelListOld as name-only copies. While the page is on the stack, group-selection and
 * case-delete messages also trigger Refresh, and OnPoped removes those subscriptions.
 */
using Mirolor.XCore;
using Mirolor.XCore.Mvvm;
using Mirolor.XCore.Services;
using System.Windows.Input;
using PostOp.Shared.Services;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Threading.Tasks;
using PostOp.Shared.Models;
using AutoMapper;

namespace PostOp.Shared.ViewModels.Doctors
{
    public class TeamGroupViewModel : BaseViewModel
    {
        public TeamGroupViewModel()
        {
            ViewModelList = new ObservableCollection<TeamGroup>();
            ViewModelListOld = new ObservableCollection<TeamGroup>();
        }

        /// <summary>
        /// Holds the team this screen shows. Init sets it, and every service call and navigation
        /// route reads its TeamId.
        /// </summary>
        TeamCaseCount teamCaseCount;
        public TeamCaseCount TeamCaseCount
        {
            get
            {
                return teamCaseCount;
            }
            set
            {
                if (teamCaseCount == value)
                    return;
                teamCaseCount = value;
                OnPropertyChanged("TeamCaseCount");
            }
        }

        bool isEditing = false;
        public bool IsEditing
        {
            get
            {
                return this.isEditing;
            }
            set
            {
                if (isEditing == value)
                    return;
                isEditing = value;
                // IsNoEditing and EidtingBtnText are computed from isEditing, so they are
                // announced here along with IsEditing.
                OnPropertyChanged("IsNoEditing");
                OnPropertyChanged("EidtingBtnText");
                OnPropertyChanged("IsEditing");
            }
        }

        public bool IsNoEditing
        {
            get {
                return !IsEditing;
            }
        }

        /// <summary>
        /// Only the flip of this value matters, not whether it is true or false; DeleteGroupCommand
        /// inverts it after each delete.
        /// </summary>
        bool isNeedRefresh = false;
        public bool IsNeedRefresh
        {
            get
            {
                return isNeedRefresh;
            }
            set
            {
                if (isNeedRefresh == value)
                    return;
                isNeedRefresh = value;
                OnPropertyChanged("IsNeedRefresh");
            }
        }

        public string EidtingBtnText
        {
            get
            {
                // Returns the first label while editing and the second otherwise, so the same
                // button both enters and leaves edit mode.
                return IsEditing ? "完成" : "管理";
            }
        }

        public ICommand DeleteGroupCommand
        {
            get
            {
                // Builds a new Command on every read of the property, unlike the create and manage
                // commands, which are cached.
                return new Command(async t =>
                {
                    try
                    {
                        var g = t as TeamGroup;
                        // A group with Id 0 is treated as the system group and is refused before
                        // any confirmation is shown.
                        if (g.Id.Equals(0))
                        {
                            await this.DialogService.AlertAsync("不能删除系统分组", string.Empty, "确认");
                            this.DialogService.HideLoading();
                            return;
                        }
                        var ok = await this.DialogService.ConfirmAsync($"确定删除分组 {g.Name} ?", string.Empty, "确认", "取消");
                        if (ok)
                        {
                            this.DialogService.ShowLoading();
                            var msg = await this.DTService.DeleteGroupAsync((int)g.Id);
                            this.ViewModelList.Remove(g);
                            // Rebuilds the name-only copy from the remaining groups instead of
                            // reloading from the service.
                            ViewModelListOld.Clear();
                            foreach (var i in ViewModelList)
                                ViewModelListOld.Add(new TeamGroup { Name = i.Name });
                            // The setter ignores unchanged values, so inverting it makes every
                            // delete raise a change. For example, false becomes true after the
                            // first delete and false again after the second.
                            this.IsNeedRefresh = !IsNeedRefresh;
                            this.DialogService.Toast(msg);
                        }
                    }
                    catch (Exception e)
                    {
                        this.DialogService.Toast(e.Message);
                    }
                });
            }
        }

        /// <summary>
        /// Cleared only when the first load's continuation runs, so another appearance before that
        /// load finishes starts a second load.
        /// </summary>
        bool IsFirstAppear = true;

        public ICommand OnTappedCellCommand
        {
            get
            {
                // Uses a command assigned through the setter if there is one, otherwise a fresh
                // one on each read.
                return onTappedCellCommand ?? new Command(async t =>
                {
                    // Taps are ignored while editing.
                    if (IsEditing)
                        return;
                    var g = t as TeamGroup;
                    // With TeamId 5 and group Id 12 the route is
                    // "/case/group?teamId=5&teamGroupId=12". The group's name and the group itself
                    // go to PatientListViewModel as the other two arguments.
                    await this.NavigationService.PushAsync<PatientListViewModel, string, string, TeamGroup>($"/case/group?teamId={this.TeamCaseCount.TeamId.ToString()}&teamGroupId={g.Id.ToString()}", g.Name, g);
                });
            }
            set
            {
                if (onTappedCellCommand == value)
                    return;
                onTappedCellCommand = value;
                OnPropertyChanged("OnTappedCellCommand");
            }
        }

        private ICommand onTappedCellCommand;

        public override void Init<TArg>(TArg arg)
        {
            base.Init(arg);
            // The argument must be a TeamCaseCount, because TeamName is read on the next line.
            TeamCaseCount = arg as TeamCaseCount;
            Title = TeamCaseCount.TeamName;
            IsEditing = false;
            // The setter raises nothing when IsEditing is already false, so the change is
            // announced here explicitly to sync the view on each Init.
            OnPropertyChanged("IsEditing");
        }

        /// <summary>
        /// Invokes when the page dispaing
        /// </summary>
        public override void OnViewAppearing()
        {
            base.OnViewAppearing();
            if (IsFirstAppear)
            {
                FirstLoad().ContinueWith(t =>
                {
                    IsFirstAppear = false;
                    return t;
                });
            }
        }
        public async Task FirstLoad()
        {
            await Refresh();
        }

        /// <summary>
        /// 页面入栈时调用
        /// </summary>
        public override void OnPushed()
        {
            base.OnPushed();
            // These two subscriptions use the same keys that OnPoped unsubscribes.
            MessagingService.Subscribe<Messages.GroupMessage, Messages.GroupMessage.SelectedArg>(this, "Selected", GroupSelected);
            MessagingService.Subscribe<Messages.CaseMessage>(this, "Delete", async e =>
            {
                await Refresh();
            });
        }

        private async void GroupSelected(Messages.GroupMessage sender, Messages.GroupMessage.SelectedArg arg)
        {
            // A null selection argument is ignored and causes no reload.
            if (arg != null)
            {
                await Refresh();
            }
        }
        /// <summary>
        /// 页面出栈时调用
        /// </summary>
        public override void OnPoped()
        {
            base.OnPoped();
            MessagingService.Unsubscribe<Messages.GroupMessage, Messages.GroupMessage.SelectedArg>(this, "Selected");
            MessagingService.Unsubscribe<Messages.CaseMessage>(this, "Delete");
        }

        ObservableCollection<TeamGroup> viewModelList;
        public ObservableCollection<TeamGroup> ViewModelList
        {
            get
            {
                return viewModelList;
            }
            set
            {
                if (viewModelList == value)
                    return;
                viewModelList = value;
                OnPropertyChanged("ViewModelList");
            }
        }
        /// <summary>
        /// Returns the assigned service if one is set. Otherwise it resolves one from
        /// ObjectContainer on every read without storing it.
        /// </summary>
        public IDoctorTeamService DTService
        {
            get
            {
                return dtservice ?? ObjectContainer.Resolve<IDoctorTeamService>();
            }
            private set
            {
                if (dtservice == value)
                    return;
                dtservice = value;
                OnPropertyChanged("DTService");
            }
        }
        public IDoctorTeamService dtservice;
        public ICommand CreateGroupCommand
        {
            get
            {
                // Created once and cached in createGroupCommand.
                return createGroupCommand = createGroupCommand ?? new SingleCommand(async () =>
                {
                    var inputMessage = await this.DialogService.PromptAsync("新分组名称", "确认", "取消", string.Empty, InputType.Default, "请输入分组名称");
                    if (inputMessage.Ok)
                    {
                        try
                        {
                            this.DialogService.ShowLoading();
                            var text = inputMessage.Text;
                            // A blank or whitespace name shows a toast and sends no create
                            // request.
                            if (string.IsNullOrWhiteSpace(text))
                            {
                                this.DialogService.Toast("分组名称不能为空");
                                return;
                            }
                            var group = await this.DTService.CreateGroupAsync(this.TeamCaseCount.TeamId, text);
                            this.DialogService.Toast("成功");
                            // Refresh reloads the list so the new group appears with its counts.
                            await Refresh();
                        }
                        catch (Exception e)
                        {
                            this.DialogService.Toast(e.Message);
                        }
                    }
                });
            }
        }
        
        private ICommand createGroupCommand;
        public ICommand ManageGroupCommand
        {
            get
            {
                return manageGroupCommand = manageGroupCommand ?? new SingleCommand(async () =>
                {
                    try
                    {
                        // Started without awaiting, so the edit toggle and Refresh below run
                        // without waiting for the sync to finish.
                        this.DTService.SyncTeamGroupAsync(this.TeamCaseCount.TeamId).ConfigureAwait(false);
                        this.IsEditing = !this.IsEditing;
                        await Refresh();
                    }
                    catch (Exception e)
                    {
                        this.DialogService.Toast(e.Message);
                    }
                });
            }
        }

        private ICommand manageGroupCommand;

        public async Task Refresh()
        {
            try
            {
                this.DialogService.ShowLoading();
                // Emptying both lists first clears the view before the service call completes.
                this.ViewModelList.Clear();
                this.ViewModelListOld.Clear();
                var fromTable = await this.DTService.GroupStatisticAsync(this.TeamCaseCount.TeamId.ToString());
                // Replacing the collection instead of refilling it raises a ViewModelList change,
                // so bindings pick up the new instance.
                this.ViewModelList = new ObservableCollection<TeamGroup>(fromTable);
                foreach (var i in this.ViewModelList)
                {
                    // The old list keeps only each group's Name, in the same order as
                    // ViewModelList.
                    this.ViewModelListOld.Add(new TeamGroup { Name = i.Name });
                }
                this.DialogService.HideLoading();
            }
            catch (Exception e)
            {
                // On failure the lists stay empty from the clears above and the error message is
                // shown as a toast.
                this.DialogService.Toast(e.Message);
            }

        }

        /// <summary>
        /// Filled by Refresh and DeleteGroupCommand with Name-only TeamGroup copies of
        /// ViewModelList. Both refill it in place, so its instance never changes after
        /// construction.
        /// </summary>
        public ObservableCollection<TeamGroup> ViewModelListOld
        {
            get
            {
                return viewModelListOld;
            }
            set
            {
                if (viewModelListOld == value)
                    return;
                viewModelListOld = value;
                OnPropertyChanged("ViewModelListOld");
            }
        }

        private ObservableCollection<TeamGroup> viewModelListOld;
    }
}
