/*
 * Lets a doctor either link an applicant to one of the existing cases passed in, or receive the
 * applicant as a brand-new case. Init must run after construction to supply the applicant and the
 * candidate list. Both paths send "Added" through the messaging service. They then go through
 * GotoDetailPage, which also sends "InfoChanged", returns to the applicant list, and opens the
 * resulting case in the detail page. Tapping a candidate just previews that case in the detail
 * page.
 */
using Newtonsoft.Json;
using PostOp.Shared.Messages;
using PostOp.Shared.Models;
using PostOp.Shared.Services;
using Mirolor.XCore;
using Mirolor.XCore.Mvvm;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Diagnostics;
using System.Threading.Tasks;
using System.Windows.Input;

namespace PostOp.Shared.ViewModels.Doctors
{
    /// <summary>
    /// 病历匹配界面
    /// </summary>
    public class CaseAssociatingViewModel : BaseViewModel
    {
        /// <summary>
        /// Until the private setter stores an instance, every access resolves the service from the
        /// container again.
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

        public CaseAssociatingViewModel()
        {
            Title = "关联病历";
            ViewModelList = new ObservableCollection<Case>();
        }

        /// <summary>
        /// Arguments are matched by runtime type. A first argument that is not a TeamPatient leaves
        /// Applicant unset. A second argument that is not a List&lt;Case&gt; keeps the empty
        /// collection created in the constructor, and a matching list is copied into a new
        /// observable collection.
        /// </summary>
        public override void Init<TArg1, TArg2>(TArg1 arg1, TArg2 arg2 = default(TArg2))
        {
            base.Init<TArg1, TArg2>(arg1, arg2);

            if (arg1 is TeamPatient)
            {
                this.Applicant = arg1 as TeamPatient;
            }
            if (arg2 is System.Collections.Generic.List<Case>)
            {
                ViewModelList = new System.Collections.ObjectModel.ObservableCollection<Case>(arg2 as System.Collections.Generic.List<Case>);
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private TeamPatient applicant;
        public TeamPatient Applicant
        {
            get { return this.applicant; }
            set
            {
                if (this.applicant == value)
                {
                    return;
                }
                this.applicant = value;
                this.OnPropertyChanged("Applicant");
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private ObservableCollection<Case> viewModelList;
        public ObservableCollection<Case> ViewModelList
        {
            get { return this.viewModelList; }
            set
            {
                if (this.viewModelList == value)
                {
                    return;
                }
                this.viewModelList = value;
                this.OnPropertyChanged("ViewModelList");
            }
        }

        /// <summary>
        /// The message carries a TeamPatient built from the case, not the Applicant property, so
        /// listeners see the data returned by the server.
        /// </summary>
        private async void GotoDetailPage(Case @case, bool isNewCase)
        {
            MessagingService.Send<TeamPatientMessage, TeamPatient>(TeamPatientMessage.Instance, "InfoChanged", @case.CreateTeamPatient());
            // Popping back to the applicant list first puts the detail page on top of that list,
            // so going back from it skips this association page.
            await NavigationService.PopToAsync<ApplicantListViewModel>();

            await NavigationService.PushAsync<PatientDetailViewModel, Task<Case>, bool, bool>(Task.FromResult(@case), false, isNewCase, true);
        }

        private ICommand cellCommand;
        /// <summary>
        /// cell点击事件命令
        /// </summary>
        public ICommand CellCommand
        {
            get
            {
                if (cellCommand == null)
                {
                    // A parameter that is not a Case is passed on as a completed task holding
                    // null.
                    cellCommand = new Command((Action<object>)(obj =>
                    {
                        Case c = obj as Case;
                        NavigationService.PushAsync<PatientDetailViewModel, Task<Case>, bool>(Task.FromResult(c), false, true);
                    }), 1000);
                }
                return this.cellCommand;
            }
        }

        private ICommand associateCommand;
        /// <summary>
        /// 关联病历命令
        /// </summary>
        public ICommand AssociateCommand
        {
            get
            {
                if (associateCommand == null)
                {
                    associateCommand = new Command((Action<object>)(async (obj) =>
                    {
                        var @case = obj as Case;
                        // The dialog text reads the case's PatientName before the try block, so it
                        // runs outside the WebServiceException handler.
                        if (await DialogService.ConfirmAsync(string.Empty, string.Concat("关联 ", @case.PatientName, " 的病历")))
                        {
                            try
                            {
                                // The local case is given the applicant's id before the server
                                // call, so it already carries the link even if the call throws.
                                @case.TeamPatientId = Applicant.Id;
                                DialogService.ShowLoading("正在关联");
                                // The detail page then opens the case returned by BindCaseAsync,
                                // not the local one.
                                Case caseInfo = await DfService3.BindCaseAsync(@case.Id, Applicant.Id);

                                MessagingService.Send<TeamPatientMessage>(TeamPatientMessage.Instance, "Added");
                                DialogService.ShowSuccess("关联成功");
                                GotoDetailPage(caseInfo, false);
                            }
                            catch (WebServiceException ex)
                            {
                                DialogService.ShowError(ex.Message);
                            }
                        }
                    }), 1000);
                }
                return this.associateCommand;
            }
        }

        private ICommand acceptCommand;

        public ICommand AcceptCommand
        {
            get
            {
                if (acceptCommand == null)
                {
                    acceptCommand = new Command((Action<object>)(async (obj) =>
                    {
                        try
                        {
                            // Without an applicant there is nothing to build a case from, so the
                            // command does nothing.
                            if (Applicant == null)
                                return;

                            if (await DialogService.ConfirmAsync(string.Concat("接收 ", Applicant.UserName), "接收并生成新病历"))
                            {
                                // Unlike the accept path in ApplicantListViewModel, the
                                // applicant's Status is not changed here. Listeners learn of the
                                // change from "Added" and from the "InfoChanged" message that
                                // GotoDetailPage sends.
                                var newCase = new Case(Applicant);

                                DialogService.ShowLoading("接收中");
                                var addCase = await DfService3.AddCaseAsync(newCase);

                                MessagingService.Send<TeamPatientMessage>(TeamPatientMessage.Instance, "Added");
                                DialogService.ShowSuccess("接收成功");

                                // True marks the opened case as new, in contrast to the false
                                // passed after associating an existing case.
                                GotoDetailPage(addCase, true);
                            }
                        }
                        catch (WebServiceException ex)
                        {
                            DialogService.ShowError(ex.Message);
                        }
                    }), 1000);
                }
                return acceptCommand;
            }
        }
    }
}
