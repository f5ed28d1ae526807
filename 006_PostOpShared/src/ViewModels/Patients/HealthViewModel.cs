/*
 * Reloads the portal list, the patient context and the reassurance count each time the tab
 * appears, and keeps the chosen case across reloads. Refresh fetches the portal list and finds
 * Current again by case id in the new list. It then fetches the context and the count one after
 * another. Every case command returns early while Current or its Case is null. The services are
 * resolved on first use and kept in fields.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using Mirolor.XCore;
using Mirolor.XCore.Mvvm;
using PostOp.Shared.Models;
using PostOp.Shared.Services;

namespace PostOp.Shared.ViewModels.Patients
{
    /// <summary>
    /// 健康: the health tab. One portal entry per case of the patient (recovery ring, the to-dos of
    /// the coming week); Current is the case shown, the first one unless the patient picked
    /// another that is still there after a reload. Above it the patient's context (sign-in days,
    /// reassurance notice) and reassurance count. Everything reloads each time the tab appears,
    /// so an answered task or a new case shows on return.
    /// </summary>
    public class HealthViewModel : BaseViewModel
    {
        IPatientFollowupService followupService;
        IPatientBaseService baseService;
        IPatientChatService chatService;
        List<PortalItemData> items;
        PortalItemData current;
        PatientContext context;
        int reassureCount;
        ICommand selectCaseCommand;
        ICommand goToTaskCommand;
        ICommand goToRecoverCommand;
        ICommand startCommand;
        ICommand signCommand;
        ICommand makeTestCommand;

        public HealthViewModel()
        {
            Title = "健康";
            Icon = "btn_healthy_h.png";
        }

        protected virtual IPatientFollowupService FollowupService
        {
            get { return followupService ?? (followupService = ObjectContainer.Resolve<IPatientFollowupService>()); }
        }

        protected virtual IPatientBaseService BaseService
        {
            get { return baseService ?? (baseService = ObjectContainer.Resolve<IPatientBaseService>()); }
        }

        protected virtual IPatientChatService ChatService
        {
            get { return chatService ?? (chatService = ObjectContainer.Resolve<IPatientChatService>()); }
        }

        public List<PortalItemData> Items
        {
            get { return items; }
            set
            {
                if (items == value)
                    return;
                items = value;
                OnPropertyChanged("Items");
                // IsEmpty is computed from Items, so its change is raised together with Items.
                OnPropertyChanged("IsEmpty");
            }
        }

        /// <summary>
        /// True once loaded with no case: the tab then offers to start a recovery plan.
        /// </summary>
        public bool IsEmpty
        {
            // Null Items, as before the first load, does not count as empty, so the start offer
            // stays hidden until a load returns.
            get { return Items != null && Items.Count == 0; }
        }

        public PortalItemData Current
        {
            get { return current; }
            set
            {
                if (current == value)
                    return;
                current = value;
                OnPropertyChanged("Current");
            }
        }

        public PatientContext Context
        {
            get { return context; }
            set
            {
                if (context == value)
                    return;
                context = value;
                OnPropertyChanged("Context");
            }
        }

        public int ReassureCount
        {
            get { return reassureCount; }
            set
            {
                if (reassureCount == value)
                    return;
                reassureCount = value;
                OnPropertyChanged("ReassureCount");
            }
        }

        public override async void OnViewAppearing()
        {
            base.OnViewAppearing();
            await Refresh();
            // Refresh catches every exception, so this line runs even after a failed load.
            IsFirstAppear = false;
        }

        public async Task Refresh()
        {
            try
            {
                // A null portal list becomes an empty list, which makes IsEmpty true.
                var list = await FollowupService.GetPortalDataAsync() ?? new List<PortalItemData>();
                // The match is by case id because the reload returns new objects. For example, if
                // Current has case 7 and the new list holds cases 5 and 7, Current becomes the new
                // item for 7. If case 7 is gone, Current becomes the first item (5). If the list
                // is empty, Current becomes null.
                var shown = Current == null || Current.Case == null ? null : list.FirstOrDefault(i => i.Case != null && i.Case.Id == Current.Case.Id);
                Items = list;
                Current = shown ?? list.FirstOrDefault();
                // The context and the count load only after the list is set. If the context call
                // throws, the count is not fetched, but the new list and Current stay in place.
                Context = await BaseService.GetPatientContext();
                ReassureCount = await ChatService.GetReassureCountAsync();
            }
            catch (Exception e)
            {
                DialogService.Toast(e.Message);
            }
        }

        public ICommand SelectCaseCommand
        {
            get
            {
                return selectCaseCommand ?? (selectCaseCommand = new Command(t =>
                {
                    // A parameter that is not a PortalItemData is ignored.
                    var item = t as PortalItemData;
                    if (item != null)
                        Current = item;
                }));
            }
        }

        public ICommand GoToTaskCommand
        {
            get
            {
                return goToTaskCommand ?? (goToTaskCommand = new Command(async t =>
                {
                    if (Current == null || Current.Case == null)
                        return;
                    // The task comes from the command parameter, and OpenTask returns at once for
                    // a null or non-task parameter.
                    await RecoverToDoListViewModel.OpenTask(NavigationService, t as FollowupTask, Current.Case.Id);
                }, 1000));
            }
        }

        /// <summary>
        /// Opens the current case's recovery page on the tab the parameter names (0 待填写,
        /// 1 康复历程).
        /// </summary>
        public ICommand GoToRecoverCommand
        {
            get
            {
                return goToRecoverCommand ?? (goToRecoverCommand = new Command(async t =>
                {
                    if (Current == null || Current.Case == null)
                        return;
                    int index;
                    // If parsing fails, index stays 0. So a missing or non-numeric parameter opens
                    // tab 0, and "1" opens tab 1.
                    int.TryParse(t == null ? null : t.ToString(), out index);
                    await NavigationService.PushAsync<RecoverViewModel, Case, int>(Current.Case, index);
                }, 1000));
            }
        }

        public ICommand StartCommand
        {
            get
            {
                return startCommand ?? (startCommand = new Command(async () =>
                {
                    await NavigationService.PushAsync<HealthEmptyViewModel>();
                }, 1000));
            }
        }

        /// <summary>
        /// 报平安: the daily sign-in page.
        /// </summary>
        public ICommand SignCommand
        {
            get
            {
                return signCommand ?? (signCommand = new Command(async () =>
                {
                    await NavigationService.PushAsync<SignViewModelV2>();
                }, 1000));
            }
        }

        /// <summary>
        /// 测一测: the self-tests of the current case and its doctor.
        /// </summary>
        public ICommand MakeTestCommand
        {
            get
            {
                return makeTestCommand ?? (makeTestCommand = new Command(async () =>
                {
                    // Needs both the case and its doctor; otherwise nothing opens.
                    if (Current == null || Current.Case == null || Current.Doctor == null)
                        return;
                    await NavigationService.PushAsync<MakeTestViewModel, Case, Doctor>(Current.Case, Current.Doctor);
                }, 1000));
            }
        }
    }
}
