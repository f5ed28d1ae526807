using System.Windows.Input;
using Mirolor.XCore.Mvvm;
using PostOp.Shared.Messages;

namespace PostOp.Shared.ViewModels.Patients
{
    /// <summary>
    /// The health tab of a patient without a case: it leads to setting up a recovery plan, or to
    /// the plans already made. Once a plan is added (CaseMessage "Added") it closes as soon as it
    /// shows again, and the tab then loads the new case.
    /// </summary>
    public class HealthEmptyViewModel : BaseViewModel
    {
        bool planAdded;
        ICommand createPlanCommand;
        ICommand myPlansCommand;

        public HealthEmptyViewModel()
        {
            Title = "开始康复";
        }

        public override void OnPushed()
        {
            base.OnPushed();
            MessagingService.Subscribe<CaseMessage>(this, CaseMessage.Added, s => planAdded = true);
        }

        public override async void OnViewAppearing()
        {
            base.OnViewAppearing();
            IsFirstAppear = false;
            if (planAdded)
                await NavigationService.PopAsync();
        }

        public override void OnPoped()
        {
            base.OnPoped();
            MessagingService.Unsubscribe<CaseMessage>(this, CaseMessage.Added);
        }

        public ICommand CreatePlanCommand
        {
            get
            {
                return createPlanCommand ?? (createPlanCommand = new Command(async () =>
                {
                    await NavigationService.PushAsync<RecoveryPlanSettingViewModel>();
                }, 1000));
            }
        }

        public ICommand MyPlansCommand
        {
            get
            {
                return myPlansCommand ?? (myPlansCommand = new Command(async () =>
                {
                    await NavigationService.PushAsync<MyRecoveryPlanViewModel>();
                }, 1000));
            }
        }
    }
}
