using System.Windows.Input;
using Mirolor.XCore;
using Mirolor.XCore.Mvvm;
using Mirolor.XCore.Services;
using PostOp.Shared.Models;
using PostOp.Shared.Services;
using PostOp.Shared.ViewModels.Doctors;

namespace PostOp.Shared.ViewModels
{
    /// <summary>
    /// The doctor's first e-card, filled in right after registering: photo, name, title, hospital
    /// and department, picked as on the personal info page. Completing it saves the card and
    /// enters the app.
    /// </summary>
    public class ECardViewModel : PersonalInfoViewModel
    {
        ICommand completeCommand;

        public ECardViewModel()
        {
            Title = "完善名片";
        }

        /// <summary>
        /// The card being filled in (the working copy of the signed-in doctor).
        /// </summary>
        public Doctor Doctor
        {
            get { return Doctor1; }
        }

        public override void OnPropertyChanged(string propertyName = null)
        {
            base.OnPropertyChanged(propertyName);
            if (propertyName == "Doctor1")
                base.OnPropertyChanged("Doctor");
        }

        /// <summary>
        /// Opened without an argument after registering: the card starts from the signed-in doctor.
        /// </summary>
        public override void Init()
        {
            base.Init();
            Init(ObjectContainer.Resolve<IContextService>().CurrentUser as Doctor ?? new Doctor());
        }

        public ICommand CompleteCommand
        {
            get
            {
                return completeCommand ?? (completeCommand = new Command(async () =>
                {
                    if (string.IsNullOrWhiteSpace(Doctor1.Name))
                    {
                        DialogService.Toast("请输入姓名");
                        return;
                    }
                    if (TitleData == null || string.IsNullOrEmpty(TitleData.Code))
                    {
                        DialogService.Toast("请选择职称");
                        return;
                    }
                    if (Doctor1.HospitalId == 0)
                    {
                        DialogService.Toast("请选择医院");
                        return;
                    }
                    if (string.IsNullOrEmpty(Doctor1.DepartmentCode))
                    {
                        DialogService.Toast("请选择科室");
                        return;
                    }
                    Doctor1.Title = TitleData.Code;
                    try
                    {
                        DialogService.ShowLoading("正在保存");
                        await DoctorBaseService.UpdateECardAsync(false, Doctor1);
                        var contextService = ObjectContainer.Resolve<IContextService>();
                        contextService.CurrentUser = await DoctorBaseService.GetCurrentUserAsync();
                        DialogService.HideLoading();
                        if (RootViewModel.Current != null)
                            RootViewModel.Current.UnregisterMessages();
                        NavigationService.PushToMain<RootViewModel>(false);
                    }
                    catch (WebServiceException e)
                    {
                        DialogService.HideLoading();
                        DialogService.Toast(e.Message);
                    }
                }, 1000));
            }
        }
    }
}
