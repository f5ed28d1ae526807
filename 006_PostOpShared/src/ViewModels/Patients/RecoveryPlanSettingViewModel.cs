/*
 * Collects an operation date (today at first), a diagnosis and an operation for a new recovery
 * plan, and saves them through the follow-up service. The two picks come back from search pages by
 * message. The subscriptions start in OnPushed and end in OnPoped, so answers reach this page only
 * while it is on the stack. A diagnosis answer returns to this page and at once opens the
 * operation search, so the patient picks both in one pass. Save checks all three values before any
 * call, and on success it announces the new case and pops.
 */
using System;
using System.Threading.Tasks;
using System.Windows.Input;
using Mirolor.XCore;
using Mirolor.XCore.Mvvm;
using PostOp.Shared.Messages;
using PostOp.Shared.Models;
using PostOp.Shared.Services;

namespace PostOp.Shared.ViewModels.Patients
{
    /// <summary>
    /// The patient sets up a custom recovery plan: operation date, diagnosis and operation, then
    /// saves it as a new follow-up (sent as CaseMessage "Added"). Back with picks made asks first,
    /// through BackCallback (the page's confirm popup leaves through BackOkCommand).
    /// </summary>
    public class RecoveryPlanSettingViewModel : BaseViewModel
    {
        /// <summary>
        /// Resolved once, on first use of PatientFollowupServiceV2, and kept for the page's life.
        /// </summary>
        IPatientFollowupService patientFollowupServiceV2;
        /// <summary>
        /// Starts at today, which BackCommand reads as "not changed"; null means the date was
        /// cleared, and Save then refuses to run.
        /// </summary>
        DateTime? operationDate = DateTime.Today;
        Diagnosis diagnosis;
        Operation operation;
        Action backCallback;
        ICommand selectMainDiseaseCommand;
        ICommand selectTreatmentsCommand;
        ICommand saveCommand;
        ICommand backCommand;
        ICommand backOkCommand;

        public RecoveryPlanSettingViewModel()
        {
            Title = "定制康复计划";
        }

        /// <summary>
        /// A subclass may override this to supply another service; the base getter caches the
        /// container's answer in the field above.
        /// </summary>
        protected virtual IPatientFollowupService PatientFollowupServiceV2
        {
            get { return patientFollowupServiceV2 ?? (patientFollowupServiceV2 = ObjectContainer.Resolve<IPatientFollowupService>()); }
        }

        public DateTime? OperationDate
        {
            get { return operationDate; }
            set
            {
                if (operationDate == value)
                    return;
                operationDate = value;
                OnPropertyChanged("OperationDate");
            }
        }

        public Diagnosis Diagnosis
        {
            get { return diagnosis; }
            set
            {
                if (diagnosis == value)
                    return;
                diagnosis = value;
                OnPropertyChanged("Diagnosis");
            }
        }

        public Operation Operation
        {
            get { return operation; }
            set
            {
                if (operation == value)
                    return;
                operation = value;
                OnPropertyChanged("Operation");
            }
        }

        /// <summary>
        /// Set by the page: shows the confirm popup for leaving with unsaved picks.
        /// </summary>
        public Action BackCallback
        {
            get { return backCallback; }
            set
            {
                if (backCallback == value)
                    return;
                backCallback = value;
                OnPropertyChanged("BackCallback");
            }
        }

        public override void OnPushed()
        {
            base.OnPushed();
            // The lambdas capture this view model. OnPoped removes both by the same message type,
            // payload type and name, so each pair must stay in step if either is renamed.
            MessagingService.Subscribe<DiseaseMessage, Diagnosis>(this, "SelectedSearchResults", async (s, t) =>
            {
                Diagnosis = t;
                // A diagnosis pick leads straight into the operation pick, as on the plan page.
                await NavigationService.PopToAsync<RecoveryPlanSettingViewModel>();
                SelectTreatmentsCommand.Execute(null);
            });
            MessagingService.Subscribe<DiseaseMessage, Operation>(this, "SelectedSearchOperationResults", async (s, t) =>
            {
                Operation = t;
                await NavigationService.PopToAsync<RecoveryPlanSettingViewModel>();
            });
        }

        public override void OnPoped()
        {
            base.OnPoped();
            MessagingService.Unsubscribe<DiseaseMessage, Diagnosis>(this, "SelectedSearchResults");
            MessagingService.Unsubscribe<DiseaseMessage, Operation>(this, "SelectedSearchOperationResults");
        }

        /// <summary>
        /// Checks the date, then the diagnosis, then the operation; the first gap raises an alert
        /// and returns before any loading indicator or service call.
        /// </summary>
        async Task Save()
        {
            if (!OperationDate.HasValue)
            {
                DialogService.Alert("请填写手术日期", "错误", "确定");
                return;
            }
            if (Diagnosis == null)
            {
                DialogService.Alert("请先选择主要诊断", "错误", "确定");
                return;
            }
            if (Operation == null)
            {
                DialogService.Alert("请先选择治疗方式", "错误", "确定");
                return;
            }
            try
            {
                DialogService.ShowLoading("正在生成新的康复计划");
                // Ids go to the service as strings, e.g. a diagnosis Id of 42 becomes
                // FirstDiagnosisCode "42"; the date is the nullable value already checked above.
                var @case = new Case
                {
                    FirstDiagnosis = Diagnosis.Name,
                    FirstDiagnosisCode = Diagnosis.Id.ToString(),
                    OperationNames = Operation.Name,
                    OperationCode = Operation.Id.ToString(),
                    OperationDate = OperationDate
                };
                // The answer is the new case's id.
                await PatientFollowupServiceV2.AddFollowup(@case);
                DialogService.HideLoading();
                DialogService.Toast("操作成功");
                // Sent before popping, so pages listening for new cases can reload while this one
                // leaves.
                MessagingService.Send(CaseMessage.Instance, "Added");
                await NavigationService.PopAsync();
            }
            catch (Exception ex)
            {
                DialogService.HideLoading();
                DialogService.Toast(ex.Message);
            }
        }

        public ICommand SelectMainDiseaseCommand
        {
            get
            {
                return selectMainDiseaseCommand ?? (selectMainDiseaseCommand = new Command(async () =>
                {
                    await NavigationService.PushAsync<PatientDiseaseSearchViewModel>();
                }, 1000));
            }
        }

        public ICommand SelectTreatmentsCommand
        {
            get
            {
                return selectTreatmentsCommand ?? (selectTreatmentsCommand = new Command(async () =>
                {
                    await NavigationService.PushAsync<PatientOperationSearchViewModel>();
                }, 1000));
            }
        }

        public ICommand SaveCommand
        {
            get
            {
                return saveCommand ?? (saveCommand = new Command(async () => await Save(), 1000));
            }
        }

        /// <summary>
        /// Pops at once when nothing was picked (the date still today, as the page opens with it);
        /// otherwise asks through BackCallback.
        /// </summary>
        public ICommand BackCommand
        {
            get
            {
                return backCommand ?? (backCommand = new Command(async () =>
                {
                    // A cleared date (null) is not equal to today, so it counts as a change and
                    // asks first; with no BackCallback set, the page always pops.
                    if ((OperationDate == DateTime.Today && Diagnosis == null && Operation == null) || BackCallback == null)
                    {
                        await NavigationService.PopAsync();
                        return;
                    }
                    BackCallback();
                }, 1000));
            }
        }

        /// <summary>
        /// Leaves without saving: the picks are dropped.
        /// </summary>
        public ICommand BackOkCommand
        {
            get
            {
                return backOkCommand ?? (backOkCommand = new Command(async () =>
                {
                    await NavigationService.PopAsync();
                }, 1000));
            }
        }
    }
}
