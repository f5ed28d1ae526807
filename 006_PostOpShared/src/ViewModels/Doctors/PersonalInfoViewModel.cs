/*
 * Backs a doctor's profile editing page. Init receives the doctor, keeps it as orignDoctor and
 * edits a mapped copy in Doctor1. On first appearance the region and title lists load. Hospital
 * and department choices come back from picker pages as messages: OnPushed subscribes to them and
 * OnPoped removes them, and each handler writes into Doctor1 and pops back here. Saving sends
 * Doctor1 to the service, refreshes the context service's current user and writes the result back
 * into orignDoctor. Photo upload and logout also update that shared current user.
 */
using AutoMapper;
using Newtonsoft.Json;
using PostOp.Shared;
using PostOp.Shared.Helpers;
using PostOp.Shared.Messages;
using PostOp.Shared.Models;
using PostOp.Shared.Services;
using PostOp.Shared.ViewModels.Doctors;
using Mirolor.XCore;
using Mirolor.XCore.Mvvm;
using Mirolor.XCore.Services;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;

namespace PostOp.Shared.ViewModels.Doctors
{
    public class PersonalInfoViewModel : BaseViewModel
    {
        /// <summary>
        /// Set only by the department-selected message handler; its setter copies the first entry
        /// into Doctor1.
        /// </summary>
        private List<Department> departments;

        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        private ObservableCollection<Department> _DepartmentList;

        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        private DictItem titleData;
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        private Department department;
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        private Doctor doctor1;
        /// <summary>
        /// The Doctor instance passed to Init, kept so that saved values and a new photo are
        /// written back into the object the caller holds.
        /// </summary>
        private Doctor orignDoctor;
        /// <summary>
        /// Filled from RegionHelper.Data in GetRegionData and handed to the province picker; null
        /// until that load runs.
        /// </summary>
        public ObservableCollection<Region> RegionList;
        private IDoctorBaseService doctorBaseService;
        private ICommand hospitalPickerClickCommand;
        private ICommand departmentPickerClickCommand;

        public bool IsFirstLoad = true;

        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        private ObservableCollection<DictItem> _TitleList;
        private ICommand saveOrUpdateCommand;
        private ICommand loginOutCommand;
        private IMappingExpression<Doctor, Doctor> doctorMapping;
        /// <summary>
        /// Non-null defaults let Init fill TitleData and Department in place and give bindings a
        /// value before Init runs.
        /// </summary>
        public PersonalInfoViewModel()
        {
            Title = "个人资料";
            Doctor1 = new Doctor();
            orignDoctor = new Doctor();
            TitleData = new DictItem { Name = "未填写" };
            Department = new Department { Title = "未填写" };
        }

        protected List<Department> Departments
        {
            get
            {
                return departments;
            }

            set
            {
                if (departments == value)
                    return;
                departments = value;
                OnPropertyChanged("Departments");
                // A null or empty list leaves Doctor1's department untouched. Otherwise only the
                // first entry counts, so picking two departments stores just the first one's title
                // and code. The Department property is not changed here.
                if (departments !=null && departments.Count>0)
                {
                    Doctor1.DepartmentName = departments[0].Title;
                    Doctor1.DepartmentCode = departments[0].Code;

                }
            }
        }
        public ObservableCollection<Department> DepartmentList
        {
            get
            {
                return _DepartmentList;
            }

            set
            {
                if (_DepartmentList == value)
                    return;
                _DepartmentList = value;
                OnPropertyChanged("DepartmentList");
            }
        }
        public DictItem TitleData
        {
            get
            {
                return titleData;
            }

            set
            {
                if (titleData == value)
                    return;
                titleData = value;
                OnPropertyChanged("TitleData");
            }
        }

        public Department Department
        {
            get
            {
                return department;
            }

            set
            {
                if (department == value)
                    return;
                department = value;
                OnPropertyChanged("Department");
            }
        }

        public Doctor Doctor1
        {
            get
            {
                return doctor1;
            }

            set
            {
                if (doctor1 == value)
                    return;
                doctor1 = value;
                // HospitalName and DepartmentName read through Doctor1, so replacing it must
                // refresh them too.
                OnPropertyChanged("HospitalName");
                OnPropertyChanged("DepartmentName");
                OnPropertyChanged("Doctor1");
            }
        }

        protected virtual IDoctorBaseService DoctorBaseService
        {
            get
            {
                // With no injected service, the container is asked on every get and the result is
                // not stored.
                if (doctorBaseService != null)
                    return doctorBaseService;

                return ObjectContainer.Resolve<IDoctorBaseService>();
            }
            private set
            {
                if (doctorBaseService == value)
                    return;

                doctorBaseService = value;
                OnPropertyChanged("DoctorBaseService");
            }
        }

        public override void Init<TArg>(TArg arg)
        {
            // arg must be a Doctor; any other type makes orignDoctor null and the lines below
            // throw.
            orignDoctor = arg as Doctor;

            // Mapping Doctor to Doctor builds a new instance, so edits to Doctor1 leave
            // orignDoctor as it was until a save or photo upload writes back.
            Doctor1 = Mapper.Map<Doctor, Doctor>(arg as Doctor);
            // TitleData and Department are mutated rather than replaced, so their setters and
            // change notifications do not run.
            TitleData.Code = orignDoctor.Title;
            TitleData.Name = orignDoctor.TitleName;
            Department.Code = orignDoctor.DepartmentCode;
            Department.Title = orignDoctor.DepartmentName;
        }
        public override async void OnViewAppearing()
        {
            base.OnViewAppearing();
            if (IsFirstAppear)
            {
                // The flag is cleared only after the load finishes, so an appearance during the
                // await starts a second load.
                await FirstLoad();

                IsFirstAppear = false;
            }
        }
        public async Task FirstLoad()
        {

            await GetRegionData();
        }
        public async Task GetRegionData()
        {
            try
            {
                RegionList = RegionHelper.Data;
                // Read before the await. With no original doctor the code is null, and only an
                // item whose Code is null matches.
                var titleCode = orignDoctor == null ? null : orignDoctor.Title;
                TitleList = await BaseDataHelper.LoadTitleList();
                // The title shown and saved is the list's item of the doctor's title code.
                TitleData = TitleList.FirstOrDefault(t => t.Code == titleCode) ?? TitleData;
            }
            catch (Exception e)
            {
                // RegionList is assigned before the title load, so it can be set even when
                // LoadTitleList throws and only the toast shows.
                DialogService.Toast(e.Message);
            }
        }
        public override void OnPushed()
        {
            base.OnPushed();
            // Subscriptions are keyed by message type and payload type and must match the
            // Unsubscribe calls in OnPoped. A department choice runs the Departments setter, which
            // writes the first department into Doctor1. After a 500 ms pause the stack pops back
            // to this page; that pop is not awaited.
            MessagingService.Subscribe<BaseDataMessage, IEnumerable<Department>>(this, BaseDataMessage.MessageType.DepartmentSelected, async (sender, arg) =>
             {
                 Departments = arg.ToList();
                 OnPropertyChanged("DepartmentName");
                 await Task.Delay(500);
                 NavigationService.PopToAsync<PersonalInfoViewModel>(this);
             });
            // A chosen hospital sets Doctor1's region, id and name, then the stack returns to this
            // page.
            MessagingService.Subscribe<BaseDataMessage, Hospital>(this, BaseDataMessage.MessageType.HospitalSelected, (sender, hospital) =>
             {
                 Doctor1.Region = hospital.Region;
                 Doctor1.HospitalId = hospital.Id;
                 Doctor1.HospitalName = hospital.Name;
                 OnPropertyChanged("HospitalName");
                 NavigationService.PopToAsync<PersonalInfoViewModel>(this);
             });
        }
        public string HospitalName
        {
            get
            {
                // Falls back to a prompt when there is no doctor or hospital name, so an empty
                // string is never shown.
                if (Doctor1 == null || string.IsNullOrEmpty(Doctor1.HospitalName))
                    return "请选择您工作的医院";
                return Doctor1.HospitalName;
            }
        }

        public string DepartmentName
        {
            get
            {
                if (Doctor1 == null || string.IsNullOrEmpty(Doctor1.DepartmentName))
                    return "请选择您工作的科室";
                return Doctor1.DepartmentName;
            }
        }
        public override void OnPoped()
        {
            base.OnPoped();
            // Removes both handlers added in OnPushed, so picker messages stop reaching this view
            // model once it leaves the stack.
            MessagingService.Unsubscribe<BaseDataMessage, IEnumerable<Department>>(this, BaseDataMessage.MessageType.DepartmentSelected);
            MessagingService.Unsubscribe<BaseDataMessage, Hospital>(this, BaseDataMessage.MessageType.HospitalSelected);

        }

        public ICommand HospitalPickerClickCommand
        {
            get
            {
                // Created once and cached. The province picker gets RegionList, and the chosen
                // hospital returns through the HospitalSelected message, not through this command.
                return hospitalPickerClickCommand ?? (hospitalPickerClickCommand = new Command(async () =>
                {
                    await NavigationService.PushAsync<ProvinceSelectViewModel, ObservableCollection<Region>>(RegionList);
                }));
            }
        }

        public ICommand DepartmentPickerClickCommand
        {
            get
            {
                // The chosen departments return through the DepartmentSelected message handled in
                // OnPushed.
                return departmentPickerClickCommand ?? (departmentPickerClickCommand = new Command(async () =>
                {
                    await NavigationService.PushAsync<DepartmentSectionViewModel>();
                }));
            }
        }

        public ObservableCollection<DictItem> TitleList
        {
            get
            {
                return _TitleList;
            }
            set
            {
                if (_TitleList == value)
                    return;
                _TitleList = value;
                OnPropertyChanged("TitleList");
            }
        }

        public async Task UserPhotoSeleted(string path)
        {
            // A null or empty path does nothing.
            if (!string.IsNullOrEmpty(path))
            {
                try
                {
                    var imageCompress = ObjectContainer.Resolve<IImageHelper>();
                    var deviceService = ObjectContainer.Resolve<IDeviceService>();
                    // The format gives 18 digits, down to ten-thousandths of a second, so two
                    // picks get distinct names unless they fall within the same 0.1 ms.
                    var fileName = "IMG_" + DateTime.Now.ToString("yyyyMMddHHmmssffff") + ".jpg";
                    imageCompress.ImageCompression(path, 1, 0.7f, fileName, deviceService.LocalPath);
                    // Must match where ImageCompression wrote: the folder it was given plus the
                    // same file name.
                    var newPath = deviceService.LocalPath + "/" + fileName;
                    await UpdateUserPhoto(newPath);
                }
                catch (Exception e)
                {
                    DialogService.Toast(e.Message);
                }
            }
        }

        /// <summary>
        /// Only WebServiceException is caught here; any other exception reaches the catch in
        /// UserPhotoSeleted and is toasted there.
        /// </summary>
        private async Task UpdateUserPhoto(string newPath)
        {
            try
            {
                var contextService = ObjectContainer.Resolve<IContextService>();
                DialogService.ShowLoading("正在上传图片");
                var encodedString = await DoctorBaseService.UploadUserPhotoAsync(newPath);
                DialogService.Toast("上传头像成功");
                // NotJoinTeam is read before CurrentUser is replaced by the fetched user and is
                // put back afterward, so the fetch does not reset it.
                var isReg = contextService.CurrentUser.NotJoinTeam;
                contextService.CurrentUser = await DoctorBaseService.GetCurrentUserAsync();
                contextService.CurrentUser.NotJoinTeam = isReg;

                // Both copies get the new photo, so the caller's doctor and the page's edited copy
                // agree.
                Doctor1.Photo = contextService.CurrentUser.Photo;
                orignDoctor.Photo = contextService.CurrentUser.Photo;

            }
            catch (WebServiceException e)
            {
                DialogService.Toast(e.Message);
            }
        }

        public ICommand SaveOrUpdateCommand
        {
            get
            {
                // The command is built on every get because the result is never stored in the
                // field; the trailing 1000 is passed to Command as shown, its meaning set by
                // Mirolor.XCore.
                return saveOrUpdateCommand ?? new Command(async t =>
                {
                    var contextService = ObjectContainer.Resolve<IContextService>();
                    // The selected title's code goes into Doctor1 before saving; with no selection
                    // an empty string is sent.
                    Doctor1.Title = TitleData == null ? string.Empty : TitleData.Code;
                    try
                    {
                        DialogService.ShowLoading("正在保存", default(MaskType));
                        var isReg = contextService.CurrentUser.NotJoinTeam;
                        var eCard = await DoctorBaseService.UpdateECardAsync(false, Doctor1 );
                        contextService.CurrentUser = await DoctorBaseService.GetCurrentUserAsync();
                        contextService.CurrentUser.NotJoinTeam = isReg;
                        // If the fetched user is not a Doctor this is null, so the next line
                        // throws and the error is toasted without leaving the page.
                        var currentUserOld = contextService.CurrentUser as Doctor;
                        orignDoctor.DepartmentName = currentUserOld.DepartmentName;
                        orignDoctor.TitleName = currentUserOld.TitleName;
                        orignDoctor.Name = currentUserOld.Name;
                        orignDoctor.HospitalName = currentUserOld.HospitalName;
                        orignDoctor.Genius = currentUserOld.Genius;
                        // Maps the fetched user onto the existing orignDoctor instance rather than
                        // a new one, so the object passed to Init shows the saved data.
                        Mapper.Map(contextService.CurrentUser as Doctor, orignDoctor);

                        DialogService.Toast("保存成功");
                        // The page closes only on success; any failure above is toasted and the
                        // edits stay on screen.
                        await NavigationService.PopAsync();

                    }
                    catch (Exception e)
                    {
                        DialogService.Toast(e.Message);
                    }

                }, 1000);
            }
        }

        public ICommand LoginOutCommand
        {
            get
            {
                // As with the save command, a new Command is returned on every get.
                return loginOutCommand ?? new Command(async t =>
                {
                    try
                    {
                        DialogService.ShowLoading("正在登出", default(MaskType));
                        await DoctorBaseService.LogoutAsync();
                        var pushService = ObjectContainer.Resolve<IPushService>();
                        // Clearing the push alias, dropping the current user and broadcasting
                        // Logout run in that order, and only after LogoutAsync succeeds. If it
                        // throws, none of them run and CurrentUser is left as it was.
                        pushService.SetAlias(string.Empty);
                        var contextService = ObjectContainer.Resolve<IContextService>();
                        contextService.CurrentUser = null;
                        MessagingService.Send<AccountMessage>(AccountMessage.Instance, AccountMessage.MessageType.Logout);
                        DialogService.HideLoading();

                    }
                    catch (Exception e)
                    {
                        DialogService.Toast(e.Message);
                    }
                }, 1000);


            }
        }
    }
}
