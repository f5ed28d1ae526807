/*
 * Shows the patient's recovery plans. FirstLoad fetches the plans from the follow-up service and
 * replaces ViewModelList with them. It runs on the first appearance, on pull-to-refresh and after
 * a deletion. It also runs whenever a CaseMessage with the "Added" key arrives while the page is
 * pushed: OnPushed subscribes and OnPoped unsubscribes. The other commands open pages for creating
 * a plan or load a tapped plan's detail and open it. Failures show up as toasts.
 */
using System.Collections.ObjectModel;
using System.Threading.Tasks;
using System.Windows.Input;
using PostOp.Shared.Messages;
using PostOp.Shared.Models;
using PostOp.Shared.Services;
using PostOp.Shared.ViewModels.Doctors;
using Mirolor.XCore;
using Mirolor.XCore.Mvvm;

namespace PostOp.Shared.ViewModels.Patients
{
    public class MyRecoveryPlanViewModel : BaseViewModel
    {
        #region Fields

        /// <summary>
        /// The list is replaced as a whole on each load rather than edited in place, so the
        /// setter's PropertyChanged is what refreshes the binding.
        /// </summary>
        private ObservableCollection<RecoverPlan> viewModelList;

        // ServiceV2
        private IPatientFollowupService patientFollowupServiceV2;

        #endregion
        #region Ctor

        public MyRecoveryPlanViewModel()
        {
            Title = "我的康复计划";
            ViewModelList = new ObservableCollection<RecoverPlan>();
        }

        #endregion
        #region Properties

        public ObservableCollection<RecoverPlan> ViewModelList
        {
            get
            {
                return viewModelList;
            }

            set
            {
                if (viewModelList == value)
                {
                    return;
                }

                viewModelList = value;
                OnPropertyChanged();
            }
        }

        #endregion
        #region ServiceV2

        /// <summary>
        /// The service is resolved once and cached; the property is virtual, so a subclass can
        /// supply a different service.
        /// </summary>
        protected virtual IPatientFollowupService PatientFollowupServiceV2 => patientFollowupServiceV2 ?? (patientFollowupServiceV2 = ObjectContainer.Resolve<IPatientFollowupService>());

        #endregion
        #region Overrides
        public override async void OnViewAppearing()
        {
            base.OnViewAppearing();
            // Only the first appearance loads data; later reloads come from refresh, deletion or
            // the "Added" message.
            if (!IsFirstAppear)
            {
                return;
            }
            // IsFirstAppear is cleared only after the 100 ms delay and the load have both
            // finished.
            await Task.Delay(100);
            await FirstLoad();
            IsFirstAppear = false;
        }
        public override void OnPushed()
        {
            base.OnPushed();

            // The subscription lasts from push to pop, so plans added elsewhere reload the list
            // while this page is on the stack.
            MessagingService.Subscribe<CaseMessage>(this, "Added", async t =>
            {
                await FirstLoad();
            });
        }

        public override void OnPoped()
        {
            base.OnPoped();

            // The key must match the "Added" key used in OnPushed for the subscription to be
            // removed.
            MessagingService.Unsubscribe<CaseMessage>(this, "Added");
        }
        #endregion
        #region Methods

        /// <summary>
        /// FirstLoad catches its own errors, so a failed fetch leaves the current list in place and
        /// callers never see an exception.
        /// </summary>
        private async Task FirstLoad()
        {
            try
            {
                var list = await PatientFollowupServiceV2.GetRecoveryPlans();
                ViewModelList = new ObservableCollection<RecoverPlan>(list);
            }
            catch (System.Exception e)
            {
                DialogService.Toast(e.Message);
            }
        }
        #endregion

        #region Commands

        private ICommand refreshCommand;
        private ICommand deleteCommand;
        private ICommand getCustomRecoveryCommand;


        public ICommand RefreshCommand => refreshCommand ?? (refreshCommand = new Command(async obj =>
        {
            await FirstLoad();
            // IsRefreshing is reset even when the load fails, because FirstLoad never throws.
            IsRefreshing = false;
        }, 1000));

        public ICommand DeleteCommand => deleteCommand ?? (deleteCommand = new Command(async t =>
        {
            try
            {
                var plan = t as RecoverPlan;
                // A successful termination toasts the service's reply and then reloads the list. A
                // parameter that is not a RecoverPlan throws when CaseId is read, and that error
                // ends up in the toast.
                var result = await PatientFollowupServiceV2.TerminateSpecificPlan(plan.CaseId, string.Empty);
                DialogService.Toast(result);
                // Execute is not awaited, so this handler finishes before the reload does.
                RefreshCommand.Execute(null);
            }
            catch (System.Exception e)
            {
                DialogService.Toast(e.Message);
            }
        }, 1000));

        public ICommand GetCustomRecoveryCommand => getCustomRecoveryCommand ?? (getCustomRecoveryCommand = new Command(async t =>
        {
            await NavigationService.PushAsync<RecoveryPlanSettingViewModel>();
        }, 1000));

        private ICommand getTemplateRecoveryCommand;

        /// <summary>
        /// A plan from a disease template (the template list files the case).
        /// </summary>
        public ICommand GetTemplateRecoveryCommand => getTemplateRecoveryCommand ?? (getTemplateRecoveryCommand = new Command(async t =>
        {
            await NavigationService.PushAsync<TemplateListViewModel>();
        }, 1000));

        private ICommand onTappedCellCommand;

        public ICommand OnTappedCellCommand => onTappedCellCommand ?? (onTappedCellCommand = new Command(async obj =>
        {
            // Taps whose parameter is not a RecoverPlan do nothing.
            var plan = obj as RecoverPlan;
            if (plan == null)
            {
                return;
            }
            try
            {
                DialogService.ShowLoading();
                var template = await PatientFollowupServiceV2.RecoveryDetail(plan.CaseId);
                // If RecoveryDetail throws, the catch hides the loading indicator and shows the error.
                DialogService.HideLoading();
                // The detail page gets the fetched template, a null Case, false and the tapped
                // plan, in that order.
                await NavigationService.PushAsync<RecoverPlanViewModel, FollowupTemplate, Case, bool, RecoverPlan>(template, null, false, plan);
            }
            catch (System.Exception e)
            {
                DialogService.HideLoading();
                DialogService.Toast(e.Message);
            }
        }, 1000));

        #endregion
    }
}
