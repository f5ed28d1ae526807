/*
 * CompletePersonalViewModel lets a user finish a profile before entering the main page. Init, with
 * or without an argument, picks the user to edit and copies the user's sex and birthday into
 * editable fields. A picked photo is compressed and uploaded right away, and the returned photo is
 * stored on the user. Finish checks the name and sex, writes sex and birthday back into the user,
 * saves it to the server and makes the saved user current. It then replaces the navigation stack
 * with the main view.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using Mirolor.XCore;
using Mirolor.XCore.Mvvm;
using PostOp.Shared.Models;
using PostOp.Shared.Services;

namespace PostOp.Shared.ViewModels.Patients
{
    /// <summary>
    /// 完善资料: a new patient completes the profile (photo, name, sex, birthday) and then enters
    /// the app. It works on the user it is given, else the current user. Name and sex are needed,
    /// as on the profile page; with no birthday known the picker starts at 40 years ago.
    /// </summary>
    public class CompletePersonalViewModel : BaseViewModel
    {
        /// <summary>
        /// Cached after its first resolve by PatientBaseService.
        /// </summary>
        IPatientBaseService patientBaseService;
        User patient1;
        Sex sex;
        /// <summary>
        /// Default for the picker when the user has no stored birthday: forty years before today.
        /// </summary>
        DateTime birthday = DateTime.Today.AddYears(-40);
        ICommand finishCommand;

        public CompletePersonalViewModel()
        {
            Title = "完善资料";
        }

        protected virtual IPatientBaseService PatientBaseService
        {
            get { return patientBaseService ?? (patientBaseService = ObjectContainer.Resolve<IPatientBaseService>()); }
        }

        protected virtual IContextService ContextService
        {
            get { return ObjectContainer.Resolve<IContextService>(); }
        }

        /// <summary>
        /// The user being edited. Name and photo are changed on it directly, while sex and birthday
        /// are held apart until Finish.
        /// </summary>
        public User Patient1
        {
            get { return patient1; }
            set
            {
                if (patient1 == value)
                    return;
                patient1 = value;
                OnPropertyChanged("Patient1");
            }
        }

        /// <summary>
        /// The choices come from Sex.All; Show picks the entry whose Type matches the user's sex.
        /// </summary>
        public List<Sex> Sexs
        {
            get { return Sex.All; }
        }

        public Sex Sex
        {
            get { return sex; }
            set
            {
                if (sex == value)
                    return;
                sex = value;
                OnPropertyChanged("Sex");
            }
        }

        public DateTime Birthday
        {
            get { return birthday; }
            set
            {
                if (birthday == value)
                    return;
                birthday = value;
                OnPropertyChanged("Birthday");
            }
        }

        public override void Init()
        {
            base.Init();
            // The argument-less Init always edits the current user.
            Show(ContextService.CurrentUser);
        }

        public override void Init<TArg>(TArg arg)
        {
            base.Init(arg);
            // An argument that is not a User falls back to the current user.
            Show((arg as User) ?? ContextService.CurrentUser);
        }

        void Show(User user)
        {
            Patient1 = user;
            // With no user, the fields keep their defaults and Finish will ask for a name.
            if (user == null)
                return;
            // If no entry matches, Sex stays null and the user has to choose one before Finish
            // passes.
            Sex = Sexs.FirstOrDefault(s => s.Type == user.Sex);
            // Only a stored birthday replaces the default; its time part is dropped.
            if (user.Birthday.HasValue)
                Birthday = user.Birthday.Value.Date;
            // IsFirstAppear is cleared only when a user was shown.
            IsFirstAppear = false;
        }

        /// <summary>
        /// The picked photo is compressed into the app's folder and uploaded at once; the photo the
        /// server keeps is shown.
        /// </summary>
        public async void UserPhotoSeleted(string path)
        {
            if (string.IsNullOrEmpty(path) || Patient1 == null)
                return;
            try
            {
                var imageHelper = ObjectContainer.Resolve<IImageHelper>();
                var deviceService = ObjectContainer.Resolve<IDeviceService>();
                // A timestamp down to ten-thousandths of a second gives each picked photo its own
                // file name.
                var newFileName = "IMG_" + DateTime.Now.ToString("yyyyMMddHHmmssffff") + ".jpg";
                // The compressed copy is written to LocalPath under the new name, and the upload
                // then reads that same path.
                imageHelper.ImageCompression(path, 1.0f, 0.7f, newFileName, deviceService.LocalPath);
                DialogService.ShowLoading("正在上传图片");
                // Photo is set to whatever the upload returns, so the page shows the server's
                // copy.
                Patient1.Photo = await PatientBaseService.UploadUserPhotoAsync(deviceService.LocalPath + "/" + newFileName);
                DialogService.HideLoading();
                DialogService.Toast("上传头像成功");
            }
            catch (Exception e)
            {
                DialogService.HideLoading();
                DialogService.Toast(e.Message);
            }
        }

        public ICommand FinishCommand
        {
            get
            {
                return finishCommand ?? (finishCommand = new Command(async () => await Finish(), 1000));
            }
        }

        public async Task Finish()
        {
            // The name is checked before the sex, so a form missing both reports only the name.
            if (Patient1 == null || string.IsNullOrWhiteSpace(Patient1.Name))
            {
                DialogService.ShowError("请输入姓名");
                return;
            }
            if (Sex == null)
            {
                DialogService.ShowError("请选择性别");
                return;
            }
            try
            {
                DialogService.ShowLoading();
                // Sex and birthday are written into Patient1 only here, just before saving.
                Patient1.Sex = Sex.Type;
                Patient1.Birthday = Birthday;
                var patient = await PatientBaseService.UpdateCurrentUserAsync(Patient1);
                var current = ContextService.CurrentUser as PostOp.Shared.Models.Patient;
                // HasNoDoctor is copied from the current patient onto the returned user, so that
                // flag survives when the saved user replaces the current one.
                if (current != null)
                    patient.HasNoDoctor = current.HasNoDoctor;
                ContextService.CurrentUser = patient;
                DialogService.HideLoading();
                DialogService.Toast("保存成功");
                // The true argument is passed to PushToMain on the way to MainViewModel.
                NavigationService.PushToMain<MainViewModel>(true);
            }
            catch (Exception e)
            {
                DialogService.HideLoading();
                DialogService.Toast(e.Message);
            }
        }
    }
}
