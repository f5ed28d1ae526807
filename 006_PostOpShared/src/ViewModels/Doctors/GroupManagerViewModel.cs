/*
 * Lists the groups of one doctor team and lets the user reorder, rename, delete and create them
 * through the team service. Init supplies the team id from the navigation argument, and every
 * service call made here passes that id, so Init needs to run before the view appears and triggers
 * Refresh. Refresh clears and refills ViewModelList from the service's group statistics inside the
 * dialog service's loading indicator, then invokes CallBack. RefreshCommand is cached in its
 * field, while the other command getters build a new command on each read.
 */
using System;
using Mirolor.XCore.Mvvm;
using System.Windows.Input;
using PostOp.Shared.Models;
using System.Collections.ObjectModel;
using PostOp.Shared.Services;
using Mirolor.XCore;
using Mirolor.XCore.Services;
using System.Threading.Tasks;

namespace PostOp.Shared.ViewModels.Doctors
{
    public class GroupManagerViewModel : BaseViewModel
    {
        
		/// <summary>
		/// Invoked at the end of each Refresh that completes without an exception; when null,
		/// nothing runs.
		/// </summary>
		private System.Action _CallBack = null;
        public System.Action CallBack
        {
            get { return _CallBack; }
            set
            {
                if (_CallBack == value)
                {
                    return;
                }
                _CallBack = value;
				OnPropertyChanged(nameof(CallBack));
            }
        }
		
		private string _PlantForm = null;
        public string PlantForm
        {
            get { return _PlantForm; }
            set
            {
                // Ordinal comparison, so only an exact string change raises a notification; the
                // constructor fills this from the device service.
                if (string.Equals(_PlantForm, value, StringComparison.Ordinal))
                {
                    return;
                }
                _PlantForm = value;
				OnPropertyChanged(nameof(PlantForm));
            }
        }
		
        public IDoctorTeamService dtservice = null;
        public IDoctorTeamService DTService
        {
            // When the field is null, the container is asked on every read and the resolved
            // service is not stored. Assigning the public field directly raises no notification;
            // only the private setter does.
            get { if (this.dtservice != null) { return dtservice; } return ObjectContainer.Resolve<IDoctorTeamService>(); }
            private set
            {
                if (this.dtservice == value)
                {
                    return;
                }
                this.dtservice = value;
                OnPropertyChanged(nameof(DTService));
            }
        }
        
        private ObservableCollection<TeamGroup> _ViewModelList = null;
        public ObservableCollection<TeamGroup> ViewModelList
        {
            get { return _ViewModelList; }
            set
            {
                if (_ViewModelList == value)
                {
                    return;
                }
                _ViewModelList = value;
				OnPropertyChanged(nameof(ViewModelList));
            }
        }
		
		public GroupManagerViewModel()
		{
			// Created once here so that Refresh can Clear and Add on the same instance, and a
			// bound view sees item-level changes rather than a replaced collection.
			ViewModelList = new ObservableCollection<TeamGroup>();
			var ds = ObjectContainer.Resolve<IDeviceService>();
			this.PlantForm = ds.PlantForm;
		}
		
		public override void Init<TArg>(TArg arg)
        {
			base.Init(arg);
			// Convert.ToInt32 accepts, for example, the string "42" or a boxed 42 and gives 42; a
			// null argument gives 0, and a non-numeric string throws FormatException.
			TeamId = Convert.ToInt32(arg);
		}

        public override void OnViewAppearing()
        {
            base.OnViewAppearing();
            // The returned task is not awaited, so appearing finishes before the list is loaded.
            Refresh();
        }

        private ICommand _RefreshCommand;
        public ICommand RefreshCommand
        {
            get
            {
                return _RefreshCommand ?? (_RefreshCommand = new Command(async (obj) =>
                {
                    await Refresh();
                    // Reached after both success and failure, because Refresh catches its own
                    // exceptions.
                    this.IsRefreshing = false;
                }));
            }
        }
        
        public async Task Refresh()
        {
            try
            {
                DialogService.ShowLoading();
                // The list is emptied before the fetch. If the service throws, the list stays
                // empty and the exception message is shown as a toast.
                this.ViewModelList.Clear();
                foreach (var group in await this.DTService.GroupStatisticAsync(TeamId.ToString()))
                {
                    this.ViewModelList.Add(group);
                }
                DialogService.HideLoading();
                CallBack?.Invoke();
            }
            catch (Exception ex)
            {
                DialogService.Toast(ex.Message);
            }
        }
		
		public ICommand SaveOrder
        {
            get
            {
                return new Command(async t =>
                {
                    // The parameter is expected to hold the groups in their new order. Any other
                    // type returns without calling the service.
                    var group = t as ObservableCollection<object>;
                    if (group == null)
                        return;
                    var gids = string.Empty;
                    foreach (var item in group)
                    {
                        var i = item as TeamGroup;
                        // Items that are not TeamGroup are skipped. Groups with Ids 3, 1 and 2 in
                        // that order build "3,1,2,", including the trailing comma.
                        if (i != null)
                            gids += i.Id + ",";
                    }
                    try
                    {
                        DialogService.ShowLoading();
                        // The service's returned string is shown as the toast. The local list is
                        // not reloaded after reordering.
                        var result = await DTService.ReSortTeamGroup(TeamId, gids);
                        DialogService.Toast(result);
                    }
                    catch (Exception ex)
                    {
                        DialogService.Toast(ex.Message);
                    }
                });
            }
        }

        public ICommand DeleteGroupCommand
        {
            get
            {
                return new Command(async t =>
                {
                    try {
                        DialogService.ShowLoading();
                        TeamGroup group = t as TeamGroup;
                        // The parameter is the group being deleted, and its Id is cast to int for
                        // the service.
                        var result = await DTService.DeleteGroupAsync((int)group.Id);
                        // The list is reloaded before the delete result is shown, so the removed
                        // group disappears first.
                        await Refresh();
                        DialogService.Toast(result);
                    }
                    catch (Exception ex)
                    {
                        DialogService.Toast(ex.Message);
                    }
                });
            }
        }

        private ICommand _OnTappedCellCommand;
        public ICommand OnTappedCellCommand
        {
            get { return _OnTappedCellCommand ?? new Command(async t =>
            {
                foreach (var item in this.ViewModelList)
                {

                }
            }); }
            set
            {
                if (_OnTappedCellCommand == value)
                {
                    return;
                }
                _OnTappedCellCommand = value;
                OnPropertyChanged(nameof(OnTappedCellCommand));
            }
        }

        public ICommand EditGroupCommand
        {
            get
            {
                return new Command(async t =>
                {
                    TeamGroup group = t as TeamGroup;
                    // The prompt is prefilled with the group's current name. Cancelling skips the
                    // service call entirely.
                    var result = await DialogService.PromptAsync("新分组名称", ok: "确认", cancel: "取消", defaultText: group.Name, inputType: InputType.Default);
                    if (result.Ok)
                    {
                        try
                        {
                            DialogService.ShowLoading();
                            var strResult = result.Text;
                            // This sends the group id and the entered text, unchanged, and toasts
                            // the returned string; the list is not reloaded here.
                            var success = await DTService.ModifyGroupAsync((int)group.Id, strResult);
                            DialogService.Toast(success);
                        }
                        catch (Exception ex)
                        {
                            DialogService.Toast(ex.Message);
                        }
                    }
                });
            }
        }

        public ICommand CreateGroupCommand
        {
            get
            {
                // SingleCommand takes a parameterless action, so this command ignores any command
                // parameter.
                return new SingleCommand(async () =>
                {
                    var result = await DialogService.PromptAsync("新分组名称", ok: "确认", cancel: "取消", defaultText: string.Empty, inputType: InputType.Default, placeholder: "请输入分组名称");
                    if (result.Ok)
                    {
                        try
                        {
                            var groupName = result.Text;
                            // The created group that is returned is not used. The list is rebuilt
                            // from the service by Refresh instead.
                            var group = await this.DTService.CreateGroupAsync(this.TeamId, groupName);
                            DialogService.Toast("成功");
                            // Refresh is started without await, so this action ends before the
                            // reload finishes. Errors from the reload are handled inside Refresh.
                            Refresh();
                        }
                        catch (Exception ex)
                        {
                            DialogService.Toast(ex.Message);
                        }
                    }
                });
            }

        }
        
        private int _TeamGroupId;
		public int TeamGroupId
        {
            get
            {
                return _TeamGroupId;
            }
            set
            {
                // Setting the same value returns early and raises no event.
                if (this._TeamGroupId == value)
                {
                    return;
                }
                this._TeamGroupId = value;
                OnPropertyChanged(nameof(TeamGroupId));
            }
        }

        private int _TeamId;
        /// <summary>
        /// Refresh sends this value as a string, while the reorder and create calls pass it as an
        /// int.
        /// </summary>
        public int TeamId
        {
            get
            {
                return _TeamId;
            }
            set
            {
                if (this._TeamId == value)
                {
                    return;
                }
                this._TeamId = value;
                OnPropertyChanged(nameof(TeamId));
            }
        }
    }
}
