using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Windows.Input;
using PostOp.Shared.Messages;
using PostOp.Shared.Models;
using Mirolor.XCore.Mvvm;

namespace PostOp.Shared.ViewModels.Doctors
{
    /// <summary>
    /// 完善资料: one screen with two tabs (个人信息, 本次病例) over the same edited copy of the case.
    /// Editing and saving come from CaseEditBaseViewModel; saving sends CaseMessage "InfoChanged",
    /// which the patient detail screen refreshes on.
    /// </summary>
    public class PatientEditMoreInfoViewModel : CaseEditBaseViewModel
    {
        private ICommand saveCommand;

        public override void Init<TArg1>(TArg1 arg1)
        {
            base.Init<TArg1>(arg1);
            Title = "完善资料";
        }

        public override async void DiseaseListSelected(DiseaseMessage arg1, List<Diagnosis> arg2)
        {
            base.DiseaseListSelected(arg1, arg2);
            // The main diagnosis picked, the picker pages close, as CustomPlanViewModel's do.
            await NavigationService.PopToAsync<PatientEditMoreInfoViewModel>(true);
        }

        /// <summary>
        /// Told by the case tab when a locked field (operation date, diagnoses, treatment) is
        /// tapped after the follow-up plan was created.
        /// </summary>
        public void ShowWarnning(string fieldName)
        {
            DialogService.Toast(string.Format("随访计划已创建，{0}不能修改", fieldName));
        }

        public ICommand SaveCommand
        {
            get
            {
                return saveCommand ?? (saveCommand = new BaseViewModel.Command(async obj =>
                {
                    // SaveCase shows its own error; a save that went through sends "InfoChanged".
                    var saved = false;
                    MessagingService.Subscribe<CaseMessage>(this, "InfoChanged", s => saved = true);
                    DialogService.ShowLoading();
                    try
                    {
                        await SaveCase();
                    }
                    finally
                    {
                        MessagingService.Unsubscribe<CaseMessage>(this, "InfoChanged");
                        DialogService.HideLoading();
                    }
                    if (saved)
                    {
                        DialogService.Toast("保存成功");
                        await NavigationService.PopAsync();
                    }
                }, 1000));
            }
        }
    }
}
