using System;
using System.Threading.Tasks;
using System.Windows.Input;
using PostOp.Shared.Messages;
using PostOp.Shared.Models;
using PostOp.Shared.Services;
using Mirolor.XCore;
using Mirolor.XCore.Mvvm;

namespace PostOp.Shared.ViewModels.Doctors
{
    /// <summary>
    /// 患者申请: one patient's application to join the team, read from the server by its team
    /// patient id (tapped in the applicant list, or the "PatientApply/{teamPatientId}" route of a
    /// push notice). A pending application is handled on the receiving screen.
    /// </summary>
    public class PatientApplicationViewModel : RoutableBaseViewModel
    {
        private IDoctorTeamService doctorTeamService;

        private long teamPatientId;

        private TeamPatient applicant;

        private ICommand handleCommand;

        private ICommand refreshCommand;

        protected virtual IDoctorTeamService DoctorTeamService
        {
            get
            {
                if (doctorTeamService == null)
                {
                    doctorTeamService = ObjectContainer.Resolve<IDoctorTeamService>();
                }
                return doctorTeamService;
            }
        }

        public PatientApplicationViewModel()
        {
            Title = "患者申请";
        }

        public long TeamPatientId
        {
            get { return teamPatientId; }
            set
            {
                if (teamPatientId == value)
                {
                    return;
                }
                teamPatientId = value;
                OnPropertyChanged("TeamPatientId");
            }
        }

        public TeamPatient Applicant
        {
            get { return applicant; }
            set
            {
                if (applicant == value)
                {
                    return;
                }
                applicant = value;
                OnPropertyChanged("Applicant");
                OnPropertyChanged("IsApplying");
            }
        }

        /// <summary>
        /// Only a pending application can still be accepted or rejected.
        /// </summary>
        public bool IsApplying
        {
            get { return Applicant != null && Applicant.Status == TeamPatientStatus.Applying; }
        }

        public override void Init<TArg>(TArg arg)
        {
            base.Init(arg);
            object id = arg;
            if (id is long)
            {
                TeamPatientId = (long)id;
            }
            else if (id is int)
            {
                TeamPatientId = (int)id;
            }
        }

        public override void OnPushed()
        {
            base.OnPushed();
            // Rejecting on the receiving screen changes this application (accepting makes it a
            // case, and the receiving screen goes on to the case).
            MessagingService.Subscribe<TeamPatientMessage>(this, TeamPatientMessage.Deleted, async m => await Load());
        }

        public override void OnPoped()
        {
            base.OnPoped();
            MessagingService.Unsubscribe<TeamPatientMessage>(this, TeamPatientMessage.Deleted);
        }

        public override async void OnViewAppearing()
        {
            base.OnViewAppearing();
            if (IsFirstAppear)
            {
                IsFirstAppear = false;
                DialogService.ShowLoading();
                await Load();
                DialogService.HideLoading();
            }
        }

        private async Task<bool> Load()
        {
            try
            {
                Applicant = await DoctorTeamService.GetPatientApplicatonDetailAsync(TeamPatientId);
                return true;
            }
            catch (Exception ex)
            {
                DialogService.Toast(ex.Message);
                return false;
            }
        }

        public ICommand RefreshCommand
        {
            get
            {
                return refreshCommand ?? (refreshCommand = new BaseViewModel.Command(async obj =>
                {
                    await Load();
                    IsRefreshing = false;
                }, 1000));
            }
        }

        /// <summary>
        /// Opens the receiving screen (attendance details, accept into a new or matching case, or
        /// reject) for a pending application.
        /// </summary>
        public ICommand HandleCommand
        {
            get
            {
                return handleCommand ?? (handleCommand = new BaseViewModel.Command(async obj =>
                {
                    if (!IsApplying)
                    {
                        return;
                    }
                    await NavigationService.PushAsync<ApplicantReceivingViewModel, TeamPatient>(Applicant);
                }, 1000));
            }
        }
    }
}
