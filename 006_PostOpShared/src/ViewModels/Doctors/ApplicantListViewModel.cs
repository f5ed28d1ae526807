/*
 * Lists patients who have applied to the current doctor team and are waiting to be received,
 * reusing the paging, refresh and count machinery of CaseListViewModel. Data comes from the team
 * service, keyed by the current team's id, or 0 when no team is selected. From a row the doctor
 * can receive the applicant, which creates a case, tells listeners through the messaging service,
 * and opens the patient detail page. A tap elsewhere on the row opens the application page
 * instead.
 */
using Newtonsoft.Json;
using PostOp.Shared.Messages;
using PostOp.Shared.Models;
using PostOp.Shared.Services;
using System;
using System.Windows.Input;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Threading.Tasks;

namespace PostOp.Shared.ViewModels.Doctors
{
    public class ApplicantListViewModel : CaseListViewModel
    {
        /// <summary>
        /// While this field is null, the getter asks the object container again on every access
        /// instead of caching the result. Only the private setter can pin one instance.
        /// </summary>
        private IDoctorFollowupService dfService3;
        protected virtual IDoctorFollowupService DfService3
        {
            get
            {
                if (dfService3 == null)
                {
                    return Mirolor.XCore.ObjectContainer.Resolve<IDoctorFollowupService>();
                }
                return this.dfService3;
            }
            private set
            {
                if (dfService3 == value)
                {
                    return;
                }
                this.dfService3 = value;
                this.OnPropertyChanged("DfService3");
            }
        }

        /// <summary>
        /// Resolved the same way as DfService3: looked up from the container on each access until
        /// the private setter stores an instance.
        /// </summary>
        private PostOp.Shared.Services.IDoctorTeamService doctorTeamService;
        protected virtual PostOp.Shared.Services.IDoctorTeamService DoctorTeamService
        {
            get
            {
                if (doctorTeamService == null)
                {
                    return Mirolor.XCore.ObjectContainer.Resolve<PostOp.Shared.Services.IDoctorTeamService>();
                }
                return this.doctorTeamService;
            }
            private set
            {
                if (doctorTeamService == value)
                {
                    return;
                }
                this.doctorTeamService = value;
                this.OnPropertyChanged("DoctorTeamService");
            }
        }

        public ApplicantListViewModel()
        {
            Title = "待接收患者";
        }

        /// <summary>
        /// The service returns a dictionary of counts. Each count is copied only if its key is
        /// present, so a missing key or a null result leaves the previous total or today value in
        /// place.
        /// </summary>
        protected async override Task GetTotalAndToadyStatistics()
        {
            var allCases = await DoctorTeamService.GetTotalAndToadyStatistics(CurrentTeam == null ? 0 : CurrentTeam.TeamId);
            if (allCases != null)
            {
                if (allCases.ContainsKey("all"))
                    AllCaseCount = allCases["all"];

                if (allCases.ContainsKey("toDay"))
                    TodayCaseCount = allCases["toDay"];
            }
        }

        public async override Task<bool> Refresh(bool refreshAll = true)
        {
            return await base.Refresh(refreshAll);
        }

        /// <summary>
        /// Fetches the page at pageIdx and appends it. Any exception, including a null page object,
        /// is shown as a toast and returns false, and pageIdx is left unchanged so the same page is
        /// asked for again.
        /// </summary>
        protected async override Task<bool> LoadingMoreData()
        {
            bool isSuccess = false;
            try
            {
                var pageableDto = await DoctorTeamService.GetApplicantsAsync(CurrentTeam == null ? 0 : CurrentTeam.TeamId, pageIdx, pageSize);
                var viewModelList = ViewModelList;
                // ViewModelList and the local variable refer to the same collection, so loading
                // the first page clears what is shown before the new page is copied in.
                if (pageIdx == 0)
                {
                    viewModelList.Clear();
                }
                // Pages are numbered from 0. With TotalPages 3, loading pageIdx 2 gives 2 + 1 ==
                // 3, so no further loads are allowed.
                if ((pageIdx + 1) == pageableDto.TotalPages)
                {
                    CanLoadMoreData = false;
                }
                // An empty page does not advance the index.
                if(pageableDto.List.Count > 0)
                    pageIdx++;

                // A new collection with the old rows plus the new ones is assigned, so bindings on
                // ViewModelList see a replaced collection and not a series of adds.
                var newViewModelList = new ObservableCollection<Case>(ViewModelList);
                foreach (var c in pageableDto.List)
                {
                    newViewModelList.Add(c);
                }
                ViewModelList = newViewModelList;
                isSuccess = true;
            }
            catch (Exception ex)
            {
                DialogService.Toast(ex.Message, 3, null, Mirolor.XCore.Services.MaskType.Clear, true);
                isSuccess = false;
            }
            return isSuccess;

        }
        /// <summary>
        /// Runs only after the doctor confirms. Only WebServiceException is caught and shown as an
        /// error.
        /// </summary>
        private async void AcceptAndGoToPatientDetailPage(TeamPatient tmpApplicant)
        {
            try
            {
                if (null == tmpApplicant)
                {
                    return;
                }

                if (await DialogService.ConfirmAsync(string.Concat("接收 ", tmpApplicant.UserName, " ", tmpApplicant.Mobile), "接收并生成新病历"))
                {
                    var newCase = new Case(tmpApplicant);

                    DialogService.ShowLoading("接收中");
                    var addCase = await DfService3.AddCaseAsync(newCase);
                    // The status is changed on the local applicant object, which is then broadcast
                    // as "InfoChanged" so other views holding it can update.
                    tmpApplicant.Status = TeamPatientStatus.Joined;

                    DialogService.ShowSuccess("接收成功");
                    MessagingService.Send<TeamPatientMessage, TeamPatient>(TeamPatientMessage.Instance, "InfoChanged", tmpApplicant);

                    // The created case goes in as an already completed task, which is the argument
                    // type the detail page is opened with here.
                    NavigationService.PushAsync<PatientDetailViewModel, Task<Case>, bool, bool>(Task.FromResult(addCase), false, true);
                }
            }
            catch (WebServiceException ex)
            {
                DialogService.ShowError(ex.Message);
            }
        }

        /// <summary>
        /// Opens the association page with the applicant as the first argument and the candidate
        /// cases as the second, which is the order CaseAssociatingViewModel.Init reads them in.
        /// </summary>
        private void GoToCaseAssociationPage(TeamPatient tmpApplicant, List<Case> caseList)
        {
            try
            {
                NavigationService.PushAsync<CaseAssociatingViewModel, TeamPatient, List<Case>>(tmpApplicant, caseList);
            }
            catch (WebServiceException ex)
            {
                DialogService.ShowError(ex.Message);
            }
        }

        ICommand buttonCommand;
        /// <summary>
        /// The action of an applicant's row: the patient is received as a new case.
        /// </summary>
        public ICommand ButtonCommand
        {
            // Created once and cached. A parameter that is not a TeamPatient becomes null, and the
            // accept method then returns at once.
            get { return buttonCommand ?? (buttonCommand = new Command(t => AcceptAndGoToPatientDetailPage(t as TeamPatient), 1000)); }
        }

        ICommand cellCommand;
        /// <summary>
        /// A tap elsewhere on an applicant's row opens the application.
        /// </summary>
        public ICommand CellCommand
        {
            get
            {
                return cellCommand ?? (cellCommand = new Command(t =>
                {
                    var applicant = t as TeamPatient;
                    if (applicant != null)
                        NavigationService.PushAsync<PatientApplicationViewModel, long>(applicant.Id);
                }, 1000));
            }
        }

        /// <summary>
        /// Opens the same application page as CellCommand, but uses the case's TeamPatientId rather
        /// than a TeamPatient's Id.
        /// </summary>
        protected override void OnPatientTapped(Case c)
        {
            //跳转到申请患者详情
            NavigationService.PushAsync<PatientApplicationViewModel, long>(c.TeamPatientId);
        }

        protected async override Task changeStatusImpl(object obj)
        {
        }


    }
}
