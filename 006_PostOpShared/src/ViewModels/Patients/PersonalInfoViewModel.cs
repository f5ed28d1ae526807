/*
 * Backs a page where the signed-in patient edits name, email, sex, age, region and photo. Init
 * receives a User, keeps it as OriginalPatient and edits a mapped copy, UpLoadPatient, so edits
 * reach the original only after FinishCommand's update call returns. On first appearance the page
 * builds an age picker in years and a month picker that fills only for ages under six; SetBirthDay
 * later turns those picks back into a birthday. Region choice goes through a pushed selection page
 * whose answer comes back as a RegionSelected message, subscribed in OnPushed and dropped in
 * OnPoped. Photo upload, saving and logout go through IPatientBaseService and report errors as
 * toasts.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using AutoMapper;
using PostOp.Shared.Helpers;
using PostOp.Shared.Messages;
using System.Collections.ObjectModel;
using PostOp.Shared.Models;
using PostOp.Shared.Services;
using Mirolor.XCore;
using Mirolor.XCore.Mvvm;
using Mirolor.XCore.Services;
namespace PostOp.Shared.ViewModels.Patients
{
    public class PersonalInfoViewModel : BaseViewModel
    {
        private IPatientBaseService patientBaseService;

        /// <summary>
        /// Resolved from the container on first read and cached in the field; being protected
        /// virtual, a subclass can supply its own instance instead.
        /// </summary>
        protected virtual IPatientBaseService PatientBaseService
        {
            get { return patientBaseService ?? (patientBaseService = ObjectContainer.Resolve<IPatientBaseService>()); }
        }

        private IPatientTeamService patientTeamService;

        /// <summary>
        /// Same lazy resolve-and-cache pattern as PatientBaseService.
        /// </summary>
        protected virtual IPatientTeamService PatientTeamService
        {
            get { return patientTeamService ?? (patientTeamService = ObjectContainer.Resolve<IPatientTeamService>()); }
        }        
        private IContextService contextService;
        protected virtual IContextService ContextService
        {
            get { return contextService ?? ObjectContainer.Resolve<IContextService>(); }
            set
            {
                if(contextService == value) return;
                contextService = value;
                this.OnPropertyChanged();
            }
        }

        private List<PickerData> list1;
        /// <summary>
        /// Age picker items in whole years, replaced once in OnViewAppearing; like the other
        /// setters here, assigning the same instance raises no notification.
        /// </summary>
        public List<PickerData> List1
        {
            set
            {
                if (list1 == value) return;
                list1 = value;
                this.OnPropertyChanged();
            }
            get { return list1; }
        }
        public PersonalInfoViewModel()
        {
            Title = "个人资料";
            List1 = new List<PickerData>();
            List2 = new List<PickerData>();

            // Registers the age-selection command with the base class's commands collection.
            commands.Add(Selected1Command);
        }
        public override void Init<TArg>(TArg arg)
        {
            base.Init(arg);
            // Only a User argument sets up editing state; any other argument leaves
            // OriginalPatient and UpLoadPatient null.
            if (arg is User)
            {
                OriginalPatient = arg as User;
                // The page edits this mapped copy, so OriginalPatient stays untouched until a save
                // succeeds. It must be assigned before Sex on the next line, because setting Sex
                // runs OnPropertyChanged, which writes into UpLoadPatient.
                UpLoadPatient = Mapper.Map<User, User>(arg as User);
                Sex = new Sex(UpLoadPatient.Sex);
            }
        }
        public override void OnPropertyChanged([System.Runtime.CompilerServices.CallerMemberName] string propertyName = null)
        {
            base.OnPropertyChanged(propertyName);
            // Keeps the copy's sex code in step with the picker: each change of the Sex property
            // is written straight to UpLoadPatient.Sex.
            if (propertyName == "Sex")
            {
                UpLoadPatient.Sex = Sex.Type;
            }
        }
        public override async void OnViewAppearing()
        {
            base.OnViewAppearing();
            // Lists are built only on the first appearance; IsFirstAppear is cleared at the end,
            // so later returns, such as coming back from the region page, keep the user's picks.
            if (IsFirstAppear)
            {
               // Waits 500 ms before building the lists; the method is async void, so the view
               // does not wait for it.
               await Task.Delay(500);
                var yearData = new List<PickerData>();
                int year = -1;
                int month = -1;
                // With no birthday, year and month stay -1, so no age or month is preselected.
                if (UpLoadPatient.Birthday != null)
                {
                    var age = UpLoadPatient.Birthday.Value.CalcAge();
                    year = age.Item1;
                    month = age.Item2;
                }
                // Ages 0 to 109; the index equals the age, so List1[40] below is the 40-year entry
                // used as the picker default.
                for (var i = 0; i < 110; i++)
                {
                    yearData.Add(new PickerData { Code = i.ToString(), Name = i.ToString() + "岁" });
                }
                tmpData2 = new List<PickerData>();
                // Months 0 to 11, kept in tmpData2 so Selected1Command can reuse the same items
                // later.
                for (var i = 0; i <= 11; i++)
                {
                    tmpData2.Add(new PickerData { Code = i.ToString(), Name = i.ToString() + "月" });
                }
                List1 = yearData;
                DefaultValue1 = List1[40];
                if (year != -1)
                {
                    Selected1Data = yearData.FirstOrDefault(t => t.Code == year.ToString());
                    // Months are offered only for ages under six; for older ages List2 stays the
                    // empty list from the constructor.
                    if (year < 6)
                    {
                        // A new list holding the same PickerData objects, so renaming List2[0]
                        // also renames tmpData2[0].
                        List2 = tmpData2.ToArray().ToList();
                        if (year == 0)
                        {
                            // For age 0 the month-0 entry gets the under-one-month label instead
                            // of its plain number label.
                            List2[0].Name = "小于1月";
                        }
                        // Example: a stored birthday giving age (2, 7) selects the Code "2" year
                        // entry above and the Code "7" month entry here.
                        Selected2Data = List2.FirstOrDefault(t => t.Code == month.ToString());
                    }
                }
                // Region data later handed to the province picker by RegionPickerClickCommand.
                RegionList = RegionHelper.Data;
                IsFirstAppear = false;
            }
        }
        /// <summary>
        /// An empty or null path does nothing. The file at path is compressed into the device's
        /// local folder under a timestamped name, then that new file is uploaded; any failure,
        /// including one passed up from UpdateUserPhoto, ends in a toast.
        /// </summary>
        public async void UserPhotoSeleted(string path)
        {
            if (!string.IsNullOrEmpty(path))
            {
                try
                {
                    var imageHepler = ObjectContainer.Resolve<IImageHelper>();
                    var deviceService = ObjectContainer.Resolve<IDeviceService>();
                    // The name carries the current time down to ten-thousandths of a second: IMG_
                    // followed by year, month, day, hours, minutes, seconds and four fraction
                    // digits.
                    var newFileName = "IMG_" + DateTime.Now.ToString("yyyyMMddHHmmssffff") + ".jpg";
                    imageHepler.ImageCompression(path, 1.0f, 0.7f, newFileName, deviceService.LocalPath);
                    string newPath = deviceService.LocalPath + "/" + newFileName;
                    await UpdateUserPhoto(newPath);
                }
                catch (Exception e)
                {
                    DialogService.Toast(e.Message);
                }
            }
        }
        /// <summary>
        /// Uploads the photo, then reloads the current user from the server and copies its Photo
        /// into both the edited copy and the original. Only WebServiceException is handled here;
        /// other exceptions reach the catch in UserPhotoSeleted.
        /// </summary>
        private async Task UpdateUserPhoto(string newPath)
        {
            var contextService = ObjectContainer.Resolve<IContextService>();
            try
            {
                DialogService.ShowLoading("正在上传图片");
                string filePath = await PatientBaseService.UploadUserPhotoAsync(newPath);
                DialogService.Toast("上传头像成功");
                MessagingService.Send(ReassuranceMessage.Instance, MessageNames.GettingReassurance);
                contextService.CurrentUser = await PatientBaseService.GetCurrentUserAsync();
                UpLoadPatient.Photo = contextService.CurrentUser.Photo;
                OriginalPatient.Photo = contextService.CurrentUser.Photo;
            }
            catch (WebServiceException e)
            {
                DialogService.Toast(e.Message);
            }
            
        }
        private PickerData selected2Data;
        /// <summary>
        /// Chosen month entry; used only while the age is under six, and read by SetBirthDay.
        /// </summary>
        public PickerData Selected2Data
        {
            set {
                if (selected2Data == value) return;
                selected2Data = value;
                this.OnPropertyChanged();
            }
            get
            {
                return selected2Data;
            }
        }

        PickerData defaultValue2;
        public PickerData DefaultValue2
        {
            get { return defaultValue2; }
            set
            {
                if (defaultValue2 == value) return;
                defaultValue2 = value;
                this.OnPropertyChanged();
            }
        }
        private PickerData selected1Data;
        /// <summary>
        /// Chosen age entry; set on first appearance from the stored birthday and read by
        /// SetBirthDay.
        /// </summary>
        public PickerData Selected1Data
        {
            set
            {
                if (selected1Data == value) return;
                selected1Data = value;
                this.OnPropertyChanged();
            }
            get { return selected1Data; }
        }
        PickerData defaultValue1;
        public PickerData DefaultValue1
        {
            get { return defaultValue1; }
            set
            {
                if (defaultValue1 == value) return;
                defaultValue1 = value;
                this.OnPropertyChanged();
            }
        }
        List<PickerData> list2;
        public List<PickerData> List2
        {
            set
            {
                if (list2 == value) return;
                list2 = value;
                this.OnPropertyChanged();
            }
            get { return list2; }
        }
        /// <summary>
        /// A public field rather than a property, so assigning it raises no change notification.
        /// </summary>
        public ObservableCollection<Region> RegionList;
        private User originalPatient;
        /// <summary>
        /// The object passed to Init; it changes only after a successful save or photo upload.
        /// </summary>
        public User OriginalPatient
        {
            set
            {
                if (originalPatient == value) return;
                originalPatient = value;
                this.OnPropertyChanged();
            }
            get { return originalPatient; }
        }

        private User upLoadPatient;
        /// <summary>
        /// Mapped copy bound to the edit form and sent to UpdateCurrentUserAsync.
        /// </summary>
        public User UpLoadPatient
        {
            set
            {
                if (upLoadPatient == value) return;
                upLoadPatient = value;
                this.OnPropertyChanged();
            }
            get { return upLoadPatient; }
        }
        private string regionName;
        public string RegionName
        {
            set
            {
                // Case-insensitive check: a value differing only in letter case returns early,
                // keeping the old text and raising no notification.
                if (string.Equals(regionName, value, StringComparison.OrdinalIgnoreCase)) return;
                regionName = value;
                this.OnPropertyChanged();
            }
            get { return regionName; }
        }
        private string regionCode;
        public string RegionCode
        {
            set
            {
                // Same case-insensitive early return as RegionName.
                if (string.Equals(regionCode, value, StringComparison.OrdinalIgnoreCase)) return;
                regionCode = value;
                this.OnPropertyChanged();
            }
            get { return regionCode; }
        }
        private List<Sex> sexs = Sex.All;
        public List<Sex> Sexs
        {
            get { return sexs; }
        }

        private DateTime? patientBirthday;

        public DateTime? PatientBirthday
        {
            set
            {
                if (patientBirthday == value) return;
                patientBirthday = value;
                OnPropertyChanged();
            }
            get { return patientBirthday; }
        }
        private Sex sex;
        public Sex Sex
        {
            get { return sex; }
            set
            {
                if (sex == value) return;
                sex = value;
                OnPropertyChanged();
            }
        }
        /// <summary>
        /// Subscribes while this page is on the navigation stack; OnPoped removes the subscription,
        /// so the pair must stay matched.
        /// </summary>
        public override void OnPushed()
        {
            base.OnPushed();
            MessagingService.Subscribe<BaseDataMessage, Region>(this, MessageNames.RegionSelected, (sender, region) =>
            {
                // A region with a parent is shown as the parent's name and its own joined by a
                // space; a region without one shows only its own name.
                if (region.Parent != null)
                {
                    RegionName = region.Parent.Name + " " + region.Name;
                }
                else
                {
                    RegionName = region.Name;
                }
                RegionCode = region.Code;
                UpLoadPatient.RegionFullName = RegionName;
                UpLoadPatient.Region = region.Code;
                // Pops back to this page, closing the selection pages pushed above it.
                NavigationService.PopToAsync<PersonalInfoViewModel>(this, true);
            });
        }
        public override void OnPoped()
        {
            base.OnPoped();
            MessagingService.Unsubscribe<BaseDataMessage, Region>(this, MessageNames.RegionSelected);
        }
        private ICommand select1Command;

        public ICommand Selected1Command
        {
            get
            {
                return select1Command ??
                       (select1Command = new Command(t =>
                       {
                           var data = t as PickerData;
                           // Example: picking Code "3" fills the month list and picking "6" or
                           // higher empties it. Age 0 relabels month 0, while other ages restore
                           // the plain label, because earlier picks may have renamed the same
                           // tmpData2 item.
                           if (data != null && int.Parse(data.Code) < 6)
                           {
                               int m = Int32.Parse(data.Code);
                               // Assigning an empty list first forces a notification: if List2
                               // already holds tmpData2, assigning it again alone would be ignored
                               // by the setter and the relabelled item would not refresh.
                               this.List2 = new List<PickerData>();
                               if (m == 0)
                               {
                                   this.tmpData2[0].Name = "小于1月";
                               }
                               else
                               {
                                   this.tmpData2[0].Name = "0月";
                               }
                               this.List2 = tmpData2;

                           }
                           else
                           {
                               this.List2 = new List<PickerData>();
                           }
                       }, 1));
            }
        }
        private ICommand okCommand;
        public ICommand OkCommand
        {
            get
            {
                return okCommand ?? (okCommand = new Command((t) =>
                {
                }, 1000));
            }
        }
        private ICommand cutStringCommand;
        public ICommand CutStringCommand
        {
            get
            {
                return cutStringCommand ?? (cutStringCommand = new Command(async (t) =>
                {
                    // Shows a warning when the passed text is longer than 10 characters, then
                    // waits 500 ms.
                    string tmpString = t.ToString();
                    if (tmpString.Length > 10)
                    {
                        DialogService.Toast("您输入的名字长度超过10个字符，文字将会自动截取");
                        await System.Threading.Tasks.Task.Delay(500);
                    } 
                 
                }, 1000));
            }
        }
        private ICommand logoutCommand;
        public ICommand LogoutCommand
        {
            get
            {
                // Asks for confirmation, logs out on the server, clears the push alias and
                // broadcasts Logout; any exception ends in a toast.
                return logoutCommand ?? (logoutCommand = new Command(async (id) =>
                {
                    try
                    {
                        var confirm = await DialogService.ConfirmAsync("是否退出？", "退出", "确认", "取消");
                        if(!confirm) return;
                        DialogService.ShowLoading("正在登出", default(MaskType));
                        await PatientBaseService.LogoutAsync();
                        var service = ObjectContainer.Resolve<IPushService>();
                        service.SetAlias(string.Empty); 

                        MessagingService.Send(AccountMessage.Instance, MessageNames.Logout);
                        DialogService.HideLoading();
                    }
                    catch (Exception e)
                    {
                        DialogService.Toast(e.Message);
                    }
                }, 1000));
            }
        }
        private ICommand regionPickerClickCommand;

        public ICommand RegionPickerClickCommand
        {
            get
            {
                return regionPickerClickCommand ?? (regionPickerClickCommand = new Command(async () =>
                {
                    // The choice does not come back as a return value but through the
                    // RegionSelected message handled in OnPushed.
                    await NavigationService.PushAsync<ProvinceSelectViewModel, ObservableCollection<Region>, bool>(RegionList, true, true);
                }));
            }
        }

        private ICommand finishCommand;

        public ICommand FinishCommand
        {
            get
            {
                return finishCommand ?? (finishCommand = new Command(async () =>
                {
                    try
                    {
                        // Checks run in the order name, email, sex, and the first failure shows an
                        // error and stops. An empty email is allowed; a non-empty one must pass
                        // IsEmail.
                        if (String.IsNullOrWhiteSpace(UpLoadPatient.Name))
                        {
                            DialogService.ShowError("请输入姓名");
                            return;
                        }
                        if (!String.IsNullOrWhiteSpace(UpLoadPatient.Email) && !UpLoadPatient.Email.IsEmail())
                        {
                            DialogService.ShowError("请输入正确的Email");
                            return;
                        }
                        if (Sex == null)
                        {
                            DialogService.ShowError("请选择性别");
                            return;
                        }
                        // Turns the picker choices into UpLoadPatient.Birthday before upload.
                        SetBirthDay();
                        DialogService.ShowLoading();
                        UpLoadPatient.Sex = Sex.Type;
                        var patient = await PatientBaseService.UpdateCurrentUserAsync(UpLoadPatient);
                        // Copies the fields returned by the server onto the original object.
                        OriginalPatient.Email = patient.Email;
                        OriginalPatient.Name = patient.Name;
                        OriginalPatient.RegionFullName = patient.RegionFullName;
                        OriginalPatient.Sex = patient.Sex;
                        OriginalPatient.Birthday = patient.Birthday;
                        OriginalPatient.Address = patient.Address;
                        OriginalPatient.Region = patient.Region;

                        OriginalPatient = UpLoadPatient;

                        // The new current user takes HasNoDoctor from the previous current user,
                        // which must be a Patient, not the value in the update response.
                        patient.HasNoDoctor = ((ContextService.CurrentUser as Models.Patient).HasNoDoctor);
                        ContextService.CurrentUser = patient;
                        DialogService.Toast("保存成功");
                        MessagingService.Send(ReassuranceMessage.Instance, MessageNames.GettingReassurance);
                    }
                    catch (Exception e)
                    {
                        DialogService.Toast(e.Message);
                    }
                }));
            }
        }

        /// <summary>
        /// Rebuilds the birthday only when the picked age differs from what CalcAge gives for the
        /// stored birthday, so an unchanged pick keeps the exact date. Otherwise the birthday
        /// becomes now minus the picked years and, if picked, months: age 3 and month 5 gives the
        /// current date moved back 3 years and 5 months.
        /// </summary>
        public void SetBirthDay()
        {
            int year = -1;
            int month = -1;
            // TryParse writes 0 when a code is not a number, so a non-numeric code counts as age
            // 0.
            if (Selected1Data != null) Int32.TryParse(Selected1Data.Code, out year);
            if (Selected2Data != null) Int32.TryParse(Selected2Data.Code, out month);
            // (-1, -1) stands for no birthday, matching the -1 defaults above, so with nothing
            // picked and no birthday nothing changes.
            var patientOldData = UpLoadPatient.Birthday == null
                  ? new Tuple<int, int>(-1, -1)
                  : UpLoadPatient.Birthday.Value.CalcAge();
            if (year != patientOldData.Item1 || month != patientOldData.Item2)
            {
                var now = DateTime.Now;
                now = now.AddYears(-year);
                // Month -1 means no month was picked, as for ages six and up, so only the years
                // are subtracted.
                if (month != -1)
                {
                    now = now.AddMonths(-month);
                }
                UpLoadPatient.Birthday = now;
            }
        }
        /// <summary>
        /// Month items built in OnViewAppearing and reused by Selected1Command; the first item's
        /// label changes with the chosen age.
        /// </summary>
        private List<PickerData> tmpData2;
        private bool isModify;

        public bool IsModify
        {
            get { return isModify; }
            set
            {
                if (isModify == value) return;
                isModify = value;
                this.OnPropertyChanged();
            }
        }
    }
}
