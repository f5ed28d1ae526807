/*
 * Shows a patient's recovery plan and lets a custom plan have its diagnosis and operation
 * replaced. Route takes a case id, loads the plan detail from the follow-up service, wraps it in a
 * RecoverPlan and passes it to Init, which copies the diagnosis and operation into tmpDiagnosis
 * and tmpOperation. While the page is pushed, two message subscriptions chain the edits. A chosen
 * diagnosis returns to this page and opens the operation search. A chosen operation returns and
 * calls SaveData, which posts a new follow-up case and writes both selections back into
 * RecoverPlan. OnPoped removes both subscriptions.
 */
using PostOp.Shared.Messages;
using PostOp.Shared.Models;
using PostOp.Shared.Services;
using PostOp.Shared.ViewModels.Doctors;
using Mirolor.XCore;
using Mirolor.XCore.Mvvm;
using Mirolor.XCore.Services;
using System;
using System.Diagnostics;
using System.Threading.Tasks;
using System.Windows.Input;

namespace PostOp.Shared.ViewModels.Patients
{
    public class RecoverPlanViewModel : TemplatePreviewViewModel
    {
        private IPatientFollowupService patientFollowupServiceV2;

        public RecoverPlanViewModel()
        {
            Title = "康复计划";
          
        }

        /// <summary>
        /// Resolved from ObjectContainer on first access and cached in the field, so later reads
        /// reuse the same instance; being virtual, a subclass can return a different service.
        /// </summary>
        protected virtual IPatientFollowupService PatientFollowupServiceV2
        {
            get { return patientFollowupServiceV2 ?? (patientFollowupServiceV2 = ObjectContainer.Resolve<IPatientFollowupService>()); }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private RecoverPlan recoverPlan;

        public RecoverPlan RecoverPlan
        {
            get { return recoverPlan; }
            set
            {
                // Returning early on an equal value keeps bound views from receiving a change
                // notice when nothing changed.
                if (recoverPlan == value)
                    return;

                recoverPlan = value;

                OnPropertyChanged("RecoverPlan");
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool isCustom;

        public bool IsCustom
        {
            get { return isCustom; }
            set
            {
                if (isCustom == value)
                    return;

                isCustom = value;
                OnPropertyChanged("IsCustom");
            }
        }

        /// <summary>
        /// Expects arg4 to be the RecoverPlan built by Route; any other arg4 leaves RecoverPlan,
        /// IsCustom and the temporary diagnosis and operation unchanged.
        /// </summary>
        public override void Init<TArg1, TArg2, TArg3, TArg4>(TArg1 arg1, TArg2 arg2, TArg3 arg3, TArg4 arg4 = default(TArg4))
        {

            try
            {
                base.Init(arg1, arg2, arg3, arg4);

                base.Init(arg1, arg2, arg3);

                if (arg4 is RecoverPlan)
                {
                    RecoverPlan = arg4 as RecoverPlan;
                    IsCustom = RecoverPlan.IsCustom;
                    // DiagnosisId must be numeric; if long.Parse throws, the catch below is
                    // reached with tmpOperation not yet set.
                    tmpDiagnosis = new Diagnosis() { Name = RecoverPlan.DiagnosisName, Id = long.Parse(RecoverPlan.DiagnosisId) };
                    long num = 0;
                    // OperationId may be missing or non-numeric, so it is tested first: "123"
                    // gives Id 123, while "" or null gives Id 0.
                    if (long.TryParse(RecoverPlan.OperationId, out num))
                    {
                        tmpOperation = new Operation() { Name = RecoverPlan.OperationName, Id = long.Parse(RecoverPlan.OperationId) };
                    }
                    else
                    {
                        tmpOperation = new Operation() { Name = RecoverPlan.OperationName, Id = 0 };
                    }
                }
                IsFirstAppear = false;
            }
            catch (Exception)
            {
            }
            finally
            {
                // Runs even when parsing failed, so GoToPlanCommand stops ignoring taps once Init
                // has been called.
                this.IsFirstAppear = false;
            }


        }
        /// <summary>
        /// Reads tmpDiagnosis and tmpOperation, so it needs both to be set, either by Init or by
        /// the search messages, before it is called.
        /// </summary>
        private async Task SaveData()
        {
            DialogService.ShowLoading("正在生成新的康复计划", default(MaskType));
            Case @case = new Case();
            @case.FirstDiagnosis = tmpDiagnosis.Name;
            @case.FirstDiagnosisCode = tmpDiagnosis.Id.ToString();
            @case.OperationNames = tmpOperation.Name;
            @case.OperationCode = tmpOperation.Id.ToString();
            // The plan's effect time is sent as the operation date of the new case.
            @case.OperationDate = RecoverPlan.EffectTime;
            string id = await this.PatientFollowupServiceV2.AddFollowup(@case);
            // Only reached when AddFollowup succeeds; on an exception the subscriber in OnPushed
            // hides the loading mask itself.
            DialogService.HideLoading();
            // RecoverPlan is updated only after the server accepts the case, so a failed save
            // leaves the displayed plan as it was.
            RecoverPlan.DiagnosisName = tmpDiagnosis.Name;
            RecoverPlan.DiagnosisId = tmpDiagnosis.Id.ToString();
            RecoverPlan.OperationName = tmpOperation.Name;
            RecoverPlan.OperationId = tmpOperation.Id.ToString();
            DialogService.Toast("操作成功");
        }

        #region commands
        private ICommand selectMainDiseaseCommand;
        public ICommand SelectMainDiseaseCommand
        {
            get
            {
                return selectMainDiseaseCommand ?? (selectMainDiseaseCommand = new Command(async t =>
                {
                    // Only custom plans open the search; for other plans the command does nothing.
                    if (RecoverPlan.IsCustom)
                    {
                        await this.NavigationService.PushAsync<PatientDiseaseSearchViewModel>();
                    }
                }, 1000));
            }
        }
        private ICommand goToPlanCommand;

        public ICommand GoToPlanCommand
        {
            get
            {
                return goToPlanCommand ?? (goToPlanCommand = new Command(async t =>
                {
                    // Taps are ignored while IsFirstAppear is still true, that is, before Init has
                    // finished.
                    if (IsFirstAppear)
                        return;

                    try
                    {
                        DialogService.ShowLoading();
                        Case @case = await this.PatientFollowupServiceV2.GetFollowupCaseAsync(RecoverPlan.CaseId);
                        DialogService.HideLoading();
                        // The fetched case, not the RecoverPlan, is what the recovery page
                        // receives.
                        await this.NavigationService.PushAsync<RecoverViewModel, Case, int>(@case, 1);
                    }
                    catch (Exception ex)
                    {
                        DialogService.Toast(ex.Message);
                    }

                }, 1000));
            }
        }
        private ICommand selectTreatmentsCommand;

        public ICommand SelectTreatmentsCommand
        {
            get
            {
                return selectTreatmentsCommand ?? (selectTreatmentsCommand = new Command(async t =>
                {
                    if (RecoverPlan.IsCustom)
                    {
                        await this.NavigationService.PushAsync<PatientOperationSearchViewModel>();
                    }
                }, 1000));
            }
        }



        #endregion
        public override void OnPushed()
        {
            base.OnPushed();

            // Subscriptions are keyed by this instance and the message name, and OnPoped removes
            // exactly these two pairs.
            MessagingService.Subscribe<DiseaseMessage, Diagnosis>(this,
               "SelectedSearchResults",
               async (s, t) =>
               {
                   tmpDiagnosis = t;
                   await this.NavigationService.PopToAsync<RecoverPlanViewModel>();
                   // Choosing a diagnosis immediately opens the operation search, so a new plan is
                   // only saved after both have been picked.
                   this.SelectTreatmentsCommand.Execute(null);
               });

            MessagingService.Subscribe<DiseaseMessage, Operation>(this,
               "SelectedSearchOperationResults",
               async (s, t) =>
               {
                   tmpOperation = t;
                   await this.NavigationService.PopToAsync<RecoverPlanViewModel>();
                   // The new diagnosis and operation make the plan anew.
                   try
                   {
                       await SaveData();
                   }
                   catch (Exception ex)
                   {
                       // SaveData shows a loading mask before its awaits, so it must be hidden
                       // here when the save throws.
                       DialogService.HideLoading();
                       DialogService.Toast(ex.Message);
                   }
               });


        }

        public override void OnPoped()
        {
            base.OnPoped();

            MessagingService.Unsubscribe<DiseaseMessage, Diagnosis>(this, "SelectedSearchResults");
            MessagingService.Unsubscribe<DiseaseMessage, Operation>(this, "SelectedSearchOperationResults");
        }
        private string MainDiseaseCode;
        private bool MainDiseaseModifyed;
        protected Diagnosis tmpDiagnosis;
        protected Operation tmpOperation;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string operationCodes;

        public string OperationCodes
        {
            get { return operationCodes; }
            set
            {
                // Ordinal comparison means values differing only in case still count as a change.
                if (string.Equals(operationCodes, value, StringComparison.Ordinal))
                    return;

                operationCodes = value;

                OnPropertyChanged("OperationCodes");
            }
        }


        /// <summary>
        /// As an async void override, its exceptions cannot reach the caller, so every failure is
        /// shown through ShowError instead, including a missing first parameter.
        /// </summary>
        public async override void Route(params object[] @params)
        {

            try
            {
                // The route gives caseId as an int.
                long caseId = Convert.ToInt64(@params[0]);

                PatientTemplate tempalte = await PatientFollowupServiceV2.GetRecoveryPlanDetail(caseId);


                RecoverPlan recoverPlan=new RecoverPlan
                {
                    CaseId = caseId,
                    IsCustom = tempalte.IsCustom,
                    DiagnosisId = tempalte.DiagnosisId.ToString(),
                    DiagnosisName = tempalte.Diagnosis,
                    OperationId = tempalte.operationId,
                    OperationName = tempalte.operation,
                    DoctorName = tempalte.DoctorName,
                    EffectTime = tempalte.EffectTime
                };

                // The template content goes to the base through Init; the case argument is null
                // and the built RecoverPlan travels as the fourth argument.
                this.Init(tempalte.Content, (Case)null, false, recoverPlan);


            }
            catch (Exception ex)
            {

                DialogService.ShowError(ex.Message);

            }
        }
    }
}
