/*
 * Backs the rehabilitation-plan screen: the user fills in a case, and three commands each validate
 * it, save it and then open a different template source. Check guards every command and stops at
 * the first missing field, so SaveCase only runs on a case with an operation date, a main
 * diagnosis and an operation code. After saving, recommended templates go to a single-template
 * preview or to the plan list, personal templates go to the plan list, and the follow-up command
 * opens the template picker. All commands share the one Case instance, which the navigated screens
 * receive.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows.Input;
using PostOp.Shared.Messages;
using PostOp.Shared.Models;
using PostOp.Shared.Services;
using PostOp.Shared.ViewModels.Doctors;
using Mirolor.XCore;
using Mirolor.XCore.Mvvm;
using Mirolor.XCore.Services;


namespace PostOp.Shared.ViewModels
{
    /// <summary>
    /// Screen for building a rehabilitation plan: the case is validated and saved before
    /// recommended, personal or follow-up templates are offered.
    /// </summary>
    public class CustomPlanViewModel : CaseEditBaseViewModel
    {
        private List<FollowupTemplate> selectedTemplatesList;
        private List<FollowupTemplate> selectedReCommentList;
        private bool enableSave;

        private List<Case> existedCases;

        private string teamGroupDisplay;

        protected string treatmentItemCategory = "treatment";

        public CustomPlanViewModel()
        {
            Title = "定制康复计划";
            // Gives the screen a non-null Case from construction, so Check can read its fields
            // before any case is supplied through Init.
            Case = new Case();
        }

        /// <summary>
        /// The list setters compare by reference, so changing the contents of the list already
        /// assigned raises no change notification; only assigning a different instance does.
        /// </summary>
        public List<FollowupTemplate> SelectedTemplatesList
        {
            get { return selectedTemplatesList; }
            set
            {
                if (selectedTemplatesList == value) return;
                selectedTemplatesList = value;
                OnPropertyChanged();
            }
        }

        public List<FollowupTemplate> SelectedReCommentList
        {
            get { return selectedReCommentList; }
            set
            {
                if (selectedReCommentList == value) return;
                selectedReCommentList = value;
                OnPropertyChanged();
            }
        }

        public bool EnableSave
        {
            get { return enableSave; }
            set
            {
                if (enableSave == value) return;

                enableSave = value;
                OnPropertyChanged();
            }
        }

        public List<Case> ExistedCases
        {
            get { return existedCases; }
            set
            {
                if (existedCases == value) return;
                existedCases = value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// After the base class records the chosen diagnoses, navigation returns to this screen,
        /// discarding pages pushed above it. The method is async void, so callers cannot await it
        /// and exceptions are not returned to them.
        /// </summary>
        public override async void DiseaseListSelected(DiseaseMessage arg1, List<Diagnosis> arg2)
        {
            base.DiseaseListSelected(arg1, arg2);

            await NavigationService.PopToAsync<CustomPlanViewModel>(true);
        }

        /// <summary>
        /// Only the first argument is passed on to the base initialisation; arg2 is accepted to
        /// match the signature and then ignored.
        /// </summary>
        public override void Init<TArg1, TArg2>(TArg1 arg1, TArg2 arg2 = default(TArg2))
        {
            base.Init(arg1);
        }

        /// <summary>
        /// Checks run in a fixed order (operation date, main diagnosis, operation code), and only
        /// the first failure is shown. For example, a case with neither a date nor a diagnosis
        /// shows only the date alert and returns false.
        /// </summary>
        public bool Check()
        {
            if (!Case.OperationDate.HasValue)
            {
                DialogService.Alert("请填写手术日期", "错误", "确定");
                return false;
            }

            if (Case.FirstDiagnosis == null)
            {
                DialogService.Alert("请先选择主要诊断", "错误", "确定");
                return false;
            }

            if (string.IsNullOrEmpty(Case.OperationCode))
            {
                DialogService.Alert("请先选择治疗方式", "错误", "确定");
                return false;
            }

            return true;
        }

        public string TeamGroupDisplay
        {
            get { return teamGroupDisplay; }
            set
            {
                // Ordinal comparison means a value that differs only in letter case still counts
                // as a change and raises notification.
                if (string.Equals(teamGroupDisplay, value, StringComparison.Ordinal)) return;
                teamGroupDisplay = value;
                OnPropertyChanged();
            }
        }

        private ICommand reCommentCommand;
        public ICommand RecommentCommand
        {
            get
            {
                // The command is built on first access and reused. If Check fails, nothing is
                // saved and no loading indicator appears.
                return reCommentCommand ?? (reCommentCommand = new Command(async t =>
                {
                    if (!Check()) return;
                    try
                    {
                        DialogService.ShowLoading("正在匹配最佳...", MaskType.None);

                        // The case must be saved before fetching, because the recommendation
                        // lookup uses Case.Id.
                        await SaveCase();

                        
                        List<FollowupTemplate> list = await TemplateServiceV2.GetStandardTemplates4Instance(Case.Id);

                        // With exactly one match, the preview for that template opens directly.
                        // With zero or several, the plan list opens in "Recomment" mode with the
                        // whole list.
                        if (list.Count() == 1)
                        {
                            await
                                NavigationService.PushAsync<TemplatePreviewViewModel, FollowupTemplate, Case,
                                    bool>(list.First(), Case, true, true);
                            DialogService.HideLoading();
                            return;
                        }


                        await
                            NavigationService.PushAsync<PlanListViewModel, Case, bool, string, List<FollowupTemplate>>(
                                Case, true, "Recomment", list, true);
                        DialogService.HideLoading();
                    }
                    catch (Exception ex)
                    {
                        DialogService.Toast(ex.Message);
                    }

                }, 1000));
            }
        }

        private ICommand selectTemplateCommand;
        /// <summary>
        /// The follow-up templates, for the saved case.
        /// </summary>
        public ICommand SelectTemplateCommand
        {
            get
            {
                return selectTemplateCommand ?? (selectTemplateCommand = new Command(async t =>
                {
                    if (!Check()) return;
                    try
                    {
                        // Saving first ensures the follow-up template picker receives the case in
                        // its stored state.
                        await SaveCase();
                        await NavigationService.PushAsync<SelectFollowupTemplateViewModel, Case>(Case, true);
                    }
                    catch (Exception ex)
                    {
                        DialogService.Toast(ex.Message);
                    }
                }, 1000));
            }
        }

        private ICommand myTemplateCommand;
        public ICommand MyTemplateCommand
        {
            get
            {
                return myTemplateCommand ?? (myTemplateCommand = new Command(async t =>
                {
                    if (!Check()) return;
                    try
                    {
                        DialogService.ShowLoading("正在读取，时间可能有点长...", MaskType.None);
                        await SaveCase();
                        // This lookup takes no case argument, yet the case is still saved first so
                        // the plan list gets a stored case.
                        List<FollowupTemplate> list = await TemplateServiceV2.GetCustomTemplates4Instance();
                        await
                            NavigationService.PushAsync<PlanListViewModel, Case, bool, string, List<FollowupTemplate>>(
                                Case, true, "MyTemplate", list, true);
                        DialogService.HideLoading();
                    }
                    catch (Exception ex)
                    {
                        DialogService.Toast(ex.Message);
                    }
                }, 1000));
            }
        }
    }
}
