/*
 * Collects a new patient's mobile number, name, sex, age, attendance status, tags and team into a
 * Case and submits it through the follow-up service. When the view appears, the tag list and the
 * joined teams are fetched and the age pickers are filled. User actions then go through lazily
 * created commands that update shared state: oldTmp holds the chosen attendance option, tmpData2
 * holds the month list, and Tags holds the tag collection. SaveCommand validates the form in a
 * fixed order, stops if a case with the same mobile already exists, fills in the Case and, on
 * success, opens the patient detail view.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Input;
using PostOp.Shared.Messages;
using PostOp.Shared.Models;
using PostOp.Shared.Services;
using PostOp.Shared.ViewModels.Doctors;
using Mirolor.XCore;
using Mirolor.XCore.Mvvm;
using Mirolor.XCore.Services;
using System.Threading.Tasks;

namespace PostOp.Shared.ViewModels.Doctors
{
    public class AddPatientDataViewModel : BaseViewModel
    {
        /// <summary>
        /// Resolved from ObjectContainer on first read and kept in a static field, so every
        /// instance of this view model shares one resolved service.
        /// </summary>
        static IDoctorFollowupService followupService;
        protected static IDoctorFollowupService FollowupService
        {
            get
            {
                if (followupService == null) { followupService = ObjectContainer.Resolve<IDoctorFollowupService>(); }
                return AddPatientDataViewModel.followupService;
            }
        }
        /// <summary>
        /// A second static cache for the same service interface, resolved separately; the tag and
        /// case list calls and AddCaseAsync go through this property, while AddTagAsync uses
        /// FollowupService.
        /// </summary>
        static IDoctorFollowupService followupServicev2;
        protected static IDoctorFollowupService FollowupServicev2
        {
            get
            {
                if (followupServicev2 == null) { followupServicev2 = ObjectContainer.Resolve<IDoctorFollowupService>(); }
                return AddPatientDataViewModel.followupServicev2;
            }
        }
        /// <summary>
        /// Unlike the static service caches, this one is per instance, so each new view model
        /// resolves its own team service on first use.
        /// </summary>
        IDoctorTeamService doctorTeamServiceV2;
        protected IDoctorTeamService DoctorTeamServiceV2
        {
            get
            {
                if (doctorTeamServiceV2 == null) { doctorTeamServiceV2 = ObjectContainer.Resolve<IDoctorTeamService>(); }
                return doctorTeamServiceV2;
            }
        }

        /// <summary>
        /// Static and lazily resolved like the follow-up services.
        /// </summary>
        static IDoctorBaseService doctorBaseService;
        protected static IDoctorBaseService DoctorBaseService
        {
            get
            {
                if (doctorBaseService == null) { doctorBaseService = ObjectContainer.Resolve<IDoctorBaseService>(); }
                return AddPatientDataViewModel.doctorBaseService;
            }
        }

        /// <summary>
        /// Lazily resolved into a static field on first read.
        /// </summary>
        static IDBService cacheService;
        protected static IDBService CacheService
        {
            get
            {
                if (cacheService == null) { cacheService = ObjectContainer.Resolve<IDBService>(); }
                return cacheService;
            }
        }
        /// <summary>
        /// Upper bound on the characters kept from a new tag name; AddTagCommand cuts longer input
        /// down to this length.
        /// </summary>
        private static readonly int maxTagNameLength = 45;
        /// <summary>
        /// Holds the attendance option that is currently selected; SaveCommand maps its Type to the
        /// case's AttendanceStatus, and SelectedItemCommand compares against it to ignore repeat
        /// clicks.
        /// </summary>
        private PatientHospitalType oldTmp;
        /// <summary>
        /// Starts with the discharged option selected and oldTmp pointing at it, which keeps oldTmp
        /// and the single IsSelected flag in agreement before any click or Init call.
        /// </summary>
        public AddPatientDataViewModel()
        {
            MenZTmp = new PatientHospitalType() { DisplayText = "门诊", IsSelected = false, Type = PatientEnumType.outpatientservice };
            ZhuYTmp = new PatientHospitalType() { DisplayText = "在院", IsSelected = false, Type = PatientEnumType.inhospital };
            ChuYTmp = new PatientHospitalType() { DisplayText = "出院", IsSelected = true, Type = PatientEnumType.leavehospital };
            oldTmp = ChuYTmp;
            this.IsFirstAppear = true;
            this.Tags = new ObservableCollection<Tag>();
            this.Case = new Case();
            commands.Add(SelectedItemCommand);
            commands.Add(Selected1Command);
            commands.Add(TagItemClickCommand);
            Title = "录入患者资料";
        }
        /// <summary>
        /// Only an AttendanceStatus argument changes the preselection: Admission, Discharged or
        /// Clinic selects the matching option and moves oldTmp to it. Any other argument, or
        /// another status value, leaves the constructor's discharged default in place.
        /// </summary>
        public override void Init<TArg>(TArg arg)
        {
            base.Init(arg);
            AttendanceStatus registerType;
            if (arg is AttendanceStatus && Enum.TryParse(arg.ToString(), out registerType))
            {
                if (registerType == AttendanceStatus.Admission)
                {
                    ZhuYTmp.IsSelected = true;
                    ChuYTmp.IsSelected = false;
                    MenZTmp.IsSelected = false;
                    oldTmp = ZhuYTmp;
                }
                else if (registerType == AttendanceStatus.Discharged)
                {
                    ZhuYTmp.IsSelected = false;
                    ChuYTmp.IsSelected = true;
                    MenZTmp.IsSelected = false;
                    oldTmp = ChuYTmp;
                }
                else if (registerType == AttendanceStatus.Clinic)
                {
                    ZhuYTmp.IsSelected = false;
                    ChuYTmp.IsSelected = false;
                    MenZTmp.IsSelected = true;
                    oldTmp = MenZTmp;
                }
            }
        }
        /// <summary>
        /// Runs on every appearance, so tags, groups and picker lists are rebuilt each time the
        /// view shows. The tag fetch finishes before the group fetch starts, and the pickers are
        /// filled only after both.
        /// </summary>
        public override async void OnViewAppearing()
        {
            base.OnViewAppearing();
            await GetTagsList();
            await GetGroupList();

            // Year picker entries have Codes "0" to "109"; SaveCommand parses the chosen Code as
            // whole years of age.
            var tmpData1 = new List<PickerData>();
            for (int i = 0; i < 110; i++)
            {
                tmpData1.Add(new PickerData()
                {
                    Code = i.ToString(),
                    Name = $"{i}岁"
                });
            }

            // Month entries have Codes "0" to "11". They are kept in tmpData2 rather than shown at
            // once: Selected1Command exposes them through List2 only for ages under six, and it
            // must not run before this list exists.
            tmpData2 = new List<PickerData>();
            for (int j = 0; j <= 11; j++)
            {
                tmpData2.Add(new PickerData()
                {
                    Code = j.ToString(),
                    Name = $"{j}月"
                });
            }
            // The default year is index 40, whose Code is "40".
            this.List1 = tmpData1;
            this.DefaultValue1 = tmpData1[40];
            this.IsFirstAppear = false;
        }
        /// <summary>
        /// Set to true by GetGroupList when at least one team remains after the non-public team is
        /// removed.
        /// </summary>
        private bool isShowGroup;
        public bool IsShowGroup
        {
            get { return isShowGroup; }
            set
            {
                if (this.isShowGroup == value)
                {
                    return;
                }

                this.isShowGroup = value;
                OnPropertyChanged(nameof(IsShowGroup));
            }
        }
        private PickerData selected2Data;
        public PickerData Selected2Data
        {
            get { return selected2Data; }
            set
            {
                if (this.selected2Data == value)
                {
                    return;
                }

                this.selected2Data = value;
                OnPropertyChanged(nameof(Selected2Data));
            }
        }
        private PickerData selected1Data;
        public PickerData Selected1Data
        {
            get { return selected1Data; }
            set
            {
                if (this.selected1Data == value)
                {
                    return;
                }

                this.selected1Data = value;
                OnPropertyChanged(nameof(Selected1Data));
            }
        }
        private PickerData defaultValue1;
        public PickerData DefaultValue1
        {
            get { return defaultValue1; }
            set
            {
                if (this.defaultValue1 == value)
                {
                    return;
                }

                this.defaultValue1 = value;
                OnPropertyChanged(nameof(DefaultValue1));
            }
        }

        /// <summary>
        /// The one month list instance that Selected1Command edits and reassigns to List2.
        /// </summary>
        List<PickerData> tmpData2;
        private List<PickerData> list1;
        public List<PickerData> List1
        {
            get { return list1; }
            set
            {
                if (this.list1 == value)
                {
                    return;
                }

                this.list1 = value;
                OnPropertyChanged(nameof(List1));
            }
        }
        private List<PickerData> list2;
        public List<PickerData> List2
        {
            get { return list2; }
            set
            {
                if (this.list2 == value)
                {
                    return;
                }

                this.list2 = value;
                OnPropertyChanged(nameof(List2));
            }
        }

        /// <summary>
        /// Holds the team picked in SelectedWorkGroupCommand; when it is null, SaveCommand falls
        /// back to the first entry of Grouplist1.
        /// </summary>
        private Team selectedTeam;
        public Team teamTmp
        {
            get { return selectedTeam; }
            set
            {
                if (this.selectedTeam == value)
                {
                    return;
                }

                this.selectedTeam = value;
                OnPropertyChanged(nameof(teamTmp));
            }
        }
        /// <summary>
        /// Besides its own change, the setter raises a change for SelectedWorkGroupCommand so
        /// bindings read that command again. GetGroupList sets this to true when no team other than
        /// the non-public one is returned, and SaveCommand then saves with TeamId 0.
        /// </summary>
        private bool isPrivate;
        public bool IsPrivate
        {
            get => this.isPrivate;
            set
            {
                if (this.isPrivate == value) { return; }
                this.isPrivate = value;
                OnPropertyChanged(nameof(SelectedWorkGroupCommand));
                OnPropertyChanged(nameof(IsPrivate));
            }
        }
        /// <summary>
        /// Replacing the Case also raises changes for the two sex commands, because their actions
        /// write into whichever Case is current.
        /// </summary>
        private Case case1;
        public Case Case
        {
            get => case1; set
            {
                if (this.case1 == value)
                {
                    return;
                }

                this.case1 = value;
                OnPropertyChanged(nameof(SelectedQCommand));
                OnPropertyChanged(nameof(this.SelectedQ1Command));
                OnPropertyChanged(nameof(Case));
            }
        }


        private string telephone;
        public string Telephone
        {
            get => telephone;
            set
            {
                if (this.telephone == value)
                {
                    return;
                }

                this.telephone = value;
                OnPropertyChanged(nameof(Telephone));
            }
        }
        private string patientName;
        public string PatientName
        {
            get => patientName;
            set
            {
                if (this.patientName == value)
                {
                    return;
                }

                this.patientName = value;
                OnPropertyChanged(nameof(PatientName));
            }
        }

        /// <summary>
        /// Set to false by SelectedQCommand and to true by SelectedQ1Command, so it follows the
        /// male or female choice.
        /// </summary>
        private bool operationComplete;
        public bool OperationComplete
        {
            get
            {
                return operationComplete;
            }
            set
            {
                if (this.operationComplete == value)
                {
                    return;
                }

                this.operationComplete = value;
                OnPropertyChanged(nameof(OperationComplete));
            }
        }
        private List<PickerData> grouplist1;
        public List<PickerData> Grouplist1
        {
            get => grouplist1; set
            {
                if (this.grouplist1 == value)
                {
                    return;
                }

                this.grouplist1 = value;
                OnPropertyChanged(nameof(Grouplist1));
            }
        }

        /// <summary>
        /// Each of the three option setters also raises a change for SelectedItemCommand, since
        /// that command switches IsSelected among these three objects.
        /// </summary>
        private PatientHospitalType menZTmp;
        public PatientHospitalType MenZTmp
        {
            get => menZTmp;
            set
            {
                if (this.menZTmp == value)
                {
                    return;
                }

                this.menZTmp = value;
                OnPropertyChanged(nameof(SelectedItemCommand));
                OnPropertyChanged(nameof(MenZTmp));
            }
        }
        private PatientHospitalType zhuYTmp;
        public PatientHospitalType ZhuYTmp
        {
            get => zhuYTmp;
            set
            {
                if (this.zhuYTmp == value)
                {
                    return;
                }

                this.zhuYTmp = value;
                OnPropertyChanged(nameof(SelectedItemCommand));
                OnPropertyChanged(nameof(ZhuYTmp));
            }
        }
        private PatientHospitalType chuYTmp;
        public PatientHospitalType ChuYTmp
        {
            get => chuYTmp;
            set
            {
                if (this.chuYTmp == value)
                {
                    return;
                }

                this.chuYTmp = value;
                OnPropertyChanged(nameof(SelectedItemCommand));
                OnPropertyChanged(nameof(ChuYTmp));
            }
        }
        /// <summary>
        /// The last item is always the ExtTag added by GetTagsList; AddTagCommand inserts before it
        /// so it stays last.
        /// </summary>
        private ObservableCollection<Tag> tags;
        public ObservableCollection<Tag> Tags
        {
            get => tags; set
            {
                if (this.tags == value)
                {
                    return;
                }

                this.tags = value;
                OnPropertyChanged(nameof(Tags));
            }
        }

        /// <summary>
        /// Optional callback that AddTagCommand calls after a new tag is inserted and before Tags
        /// is replaced.
        /// </summary>
        private Action tagAdding;
        public Action TagAdding
        {
            get { return tagAdding; }
            set
            {
                if (this.tagAdding == value)
                {
                    return;
                }

                this.tagAdding = value;
                OnPropertyChanged(nameof(TagAdding));
            }
        }
        private Team myTeam;

        public Team MyTeam
        {
            get { return myTeam; }
            set
            {
                if (this.myTeam == value)
                {
                    return;
                }

                this.myTeam = value;
                OnPropertyChanged(nameof(MyTeam));
            }
        }

        /// <summary>
        /// Stored and raises a change when set.
        /// </summary>
        private Func<Task> tagAdded;
        public Func<Task> TagAdded
        {
            get { return tagAdded; }
            set
            {
                if (this.tagAdded == value)
                {
                    return;
                }

                this.tagAdded = value;
                OnPropertyChanged(nameof(TagAdded));
            }
        }

        /// <summary>
        /// Any failure is shown as a toast and Tags keeps its earlier value.
        /// </summary>
        protected async Task GetTagsList()
        {
            try
            {
                List<Tag> tlist = await FollowupServicev2.GetTagListAsync();
                var tagList = new ObservableCollection<Tag>(tlist);
                // An ExtTag is added after the fetched tags as the entry for creating a new tag;
                // TagItemClickCommand treats it differently from real tags.
                tagList.Add(new ExtTag()
                {
                    Name = "+新建标签"
                });
                this.Tags = tagList;
            }
            catch (Exception ex)
            {
                DialogService.Toast(ex.Message, 3);
            }
        }

        /// <summary>
        /// Splits the joined teams into the user's non-public team, kept in MyTeam, and the rest,
        /// which become picker entries whose Code is the team Id as a string.
        /// </summary>
        protected async Task GetGroupList()
        {
            try
            {
                List<Team> groupList = await DoctorTeamServiceV2.GetJoinTeamsAsync();

                // Find returns the first non-public team, or null if there is none; in that case
                // Remove finds nothing and the list is left whole.
                this.MyTeam = groupList.Find(c => !c.IsPublic);
                groupList.Remove(MyTeam);
                // If teams remain, the group picker is shown; otherwise the case is treated as
                // private. With teams A and B plus a non-public M, M goes to MyTeam and the picker
                // shows A and B.
                if (groupList.Count > 0)
                {
                    this.IsShowGroup = true;
                }
                else
                {
                    this.IsPrivate = true;
                }

                List<Team> list = groupList;
                // Example: a team with Id 12 and Name "X" becomes a PickerData with Code "12" and
                // Name "X", and SaveCommand later parses the Code back into TeamId.
                var grouplist1 = list.Select(tmp => new PickerData
                {
                    Name = tmp.Name,
                    Code = tmp.Id.ToString()
                }).ToList();

                this.Grouplist1 = grouplist1;
            }
            catch (Exception ex)
            {
                DialogService.Toast(ex.Message, 3);
            }
        }

        /// <summary>
        /// Keeps exactly one of the three attendance options selected and records it in oldTmp.
        /// </summary>
        ICommand selectedItemCommand;
        public ICommand SelectedItemCommand
        {
            get
            {
                if (selectedItemCommand == null)
                {
                    selectedItemCommand = new BaseViewModel.Command((t) =>
                    {
                        // Clicking the option that is already selected returns early and changes
                        // nothing.
                        var index = t as PatientHospitalType;
                        if (index.Type == oldTmp.Type)
                        {
                            return;
                        }
                        // All three flags are cleared before the clicked option is set, so only
                        // one stays selected.
                        MenZTmp.IsSelected = false;
                        ZhuYTmp.IsSelected = false;
                        ChuYTmp.IsSelected = false;
                        oldTmp = index;
                        oldTmp.IsSelected = true;
                    }, 1000);
                }
                return selectedItemCommand;
            }
        }
        /// <summary>
        /// Marks the case as male and sets OperationComplete to false.
        /// </summary>
        ICommand selectedQCommand;
        public ICommand SelectedQCommand
        {
            get
            {
                return selectedQCommand ?? (selectedQCommand = new BaseViewModel.Command((t) =>
                {
                    Case.PatientSex = SexType.Male;
                    OperationComplete = false;
                }, 1000));
            }
        }
        /// <summary>
        /// Marks the case as female and sets OperationComplete to true.
        /// </summary>
        ICommand selectedQ1Command;
        public ICommand SelectedQ1Command
        {
            get
            {
                return selectedQ1Command ?? (selectedQ1Command = new BaseViewModel.Command((t) =>
                {
                    Case.PatientSex = SexType.Female;
                    OperationComplete = true;
                }, 1000));
            }
        }

        /// <summary>
        /// Reacts to a year picker choice by filling or clearing the month picker.
        /// </summary>
        ICommand select1Command;
        public ICommand Selected1Command
        {
            get
            {
                return select1Command ?? (select1Command = new BaseViewModel.Command((t) =>
                {
                    var picker = t as PickerData;
                    // Months are offered only for ages 0 to 5. For age 0, the first month entry
                    // gets a different label from the one it gets for ages 1 to 5. For example,
                    // choosing "3" shows the twelve month entries, and choosing "6" empties the
                    // list.
                    if (picker != null && int.Parse(picker.Code) < 6)
                    {
                        var code = int.Parse(picker.Code);
                        // List2 is first set to a new empty list because its setter ignores the
                        // same reference. Without this step, assigning tmpData2 again would raise
                        // no change, and the renamed first entry would not refresh.
                        this.List2 = new List<PickerData>();
                        if (code == 0)
                        {
                            tmpData2[0].Name = "小于1月";
                        }
                        else
                        {
                            tmpData2[0].Name = "0月";
                        }
                        // The picker then gets the shared tmpData2 instance back.
                        this.List2 = tmpData2;
                    }
                    else
                    {
                        this.List2 = new List<PickerData>();
                    }
                }, 1));
            }
        }
        /// <summary>
        /// Routes tag taps: the ExtTag entry opens the new tag prompt, and any other tag switches
        /// its Selected flag.
        /// </summary>
        ICommand tagItemClickCommand;
        public ICommand TagItemClickCommand
        {
            get
            {
                return tagItemClickCommand ?? (tagItemClickCommand = new BaseViewModel.Command((t) =>
                {
                    // ExtTag is checked first because, as an item of a Tag collection, it also
                    // passes the Tag test and would otherwise be toggled instead of opening the
                    // prompt.
                    var extTag = t as ExtTag;
                    if (extTag != null)
                    {
                        AddTagCommand.Execute(null);
                    }
                    else if (t is Tag)
                    {
                        var tag = t as Tag;
                        tag.Selected = !tag.Selected;
                    }
                }, 1000));
            }
        }
        /// <summary>
        /// Turns a group picker choice into teamTmp for SaveCommand.
        /// </summary>
        ICommand selectedWorkGroupCommand;
        public ICommand SelectedWorkGroupCommand
        {
            get
            {
                return selectedWorkGroupCommand ?? (selectedWorkGroupCommand = new BaseViewModel.Command((t) =>
                {
                    var tmp = t as PickerData;
                    if (tmp == null)
                    {
                        return;
                    }

                    // Choices are ignored while the case is private or when the entry has no Code;
                    // otherwise the Code is parsed back into the team Id.
                    if (!IsPrivate && !string.IsNullOrEmpty(tmp.Code))
                    {
                        this.teamTmp = new Team()
                        {
                            Name = tmp.Name,
                            Id = int.Parse(tmp.Code),
                        };
                    }
                }, 1));
            }
        }
        /// <summary>
        /// Asks for a tag name, creates the tag through the service and adds it to the list already
        /// selected.
        /// </summary>
        ICommand addTagCommand;
        public ICommand AddTagCommand
        {
            get
            {
                return addTagCommand ?? (addTagCommand = new BaseViewModel.Command(async (t) =>
                {
                    var result = await this.DialogService.PromptAsync("新建标签", "确定", "取消", string.Empty, InputType.Default, string.Empty);
                    if (result.Ok)
                    {
                        // The whitespace check also covers empty text; either way an alert is
                        // shown and nothing is created.
                        if (string.IsNullOrEmpty(result.Text) || string.IsNullOrWhiteSpace(result.Text))
                        {
                            DialogService.Alert("标签名称不能为空", "错误", "确定");
                            return;
                        }
                        // Longer names are cut to the first 45 characters, so a 50-character input
                        // keeps characters 0 to 44.
                        if (result.Text.Length > maxTagNameLength)
                        {
                            result.Text = result.Text.Substring(0, maxTagNameLength);
                        }
                        try
                        {
                            this.DialogService.ShowLoading("正在添加标签");
                            var tag = await FollowupService.AddTagAsync(0, 0, result.Text);
                            tag.Selected = true;
                            // Inserting at Count - 1 places the new tag just before the ExtTag
                            // entry at the end.
                            this.Tags.Insert(this.Tags.Count - 1, tag);
                            if (TagAdding != null)
                            {
                                TagAdding();
                            }
                            // Tags is replaced with a copy so its setter sees a new reference and
                            // raises a Tags change for the bound view.
                            this.Tags = new ObservableCollection<Tag>(this.Tags);
                            this.DialogService.HideLoading();
                        }
                        catch (WebServiceException ex)
                        {
                            DialogService.ShowError(ex.Message, 3);
                        }
                    }
                }, 1000));
            }
        }

        /// <summary>
        /// Validates the form, builds the Case and adds it. Each failed check shows a message and
        /// stops before anything is sent, and any exception is shown as a toast.
        /// </summary>
        ICommand saveCommand;
        public ICommand SaveCommand
        {
            get
            {
                return saveCommand ?? (saveCommand = new BaseViewModel.Command(async (t) =>
                {
                    try
                    {
                        // The mobile number is checked first for presence and then for format,
                        // using RegxData.IsMobile.
                        if (string.IsNullOrEmpty(Case.PatientMobile))
                        {
                            DialogService.ShowError("请输入手机号", 3);
                            return;
                        }

                        if (!string.IsNullOrEmpty(Case.PatientMobile) && !RegxData.IsMobile(Case.PatientMobile))
                        {
                            DialogService.ShowError("输入的手机号不正确", 3);
                            return;
                        }

                        // If any case already uses this mobile, the save stops and a prompt offers
                        // to open the first match. The prompt is started without being awaited.
                        if (!string.IsNullOrEmpty(Case.PatientMobile))
                        {
                            var cases = await FollowupServicev2.GetCaseListByMobileAsync(Case.PatientMobile);
                            if (cases.Count != 0)
                            {
                                this.ShowDialog(cases[0]);
                                return;
                            }
                        }

                        if (string.IsNullOrEmpty(Case.PatientName))
                        {
                            DialogService.ShowError("请输入患者姓名", 3);
                            return;
                        }

                        // Age comes from the two pickers. A missing choice or a Code that fails to
                        // parse counts as 0.
                        int year = 0, month = 0;
                        if (Selected1Data != null && int.TryParse(Selected1Data.Code, out year))
                        {

                        }
                        if (Selected2Data != null && int.TryParse(Selected2Data.Code, out month))
                        {

                        }
                        // The birthday is the current time minus the years, then minus the months.
                        // Example: age 40 and 3 months taken now gives now minus 40 years minus 3
                        // months. With no picker choice, the birthday is the current time.
                        var currentTime = DateTime.Now;
                        var yearTime = currentTime.AddYears(-year);
                        var monthTime = yearTime.AddMonths(-month);

                        Case.PatientBirthday = monthTime;

                        // The selected option's Type picks the AttendanceStatus, which is the
                        // reverse of the mapping done in Init.
                        if (oldTmp.Type == PatientEnumType.inhospital)
                        {
                            Case.AttendanceStatus = AttendanceStatus.Admission;
                        }
                        else if (oldTmp.Type == PatientEnumType.leavehospital)
                        {
                            Case.AttendanceStatus = AttendanceStatus.Discharged;
                        }
                        else if (oldTmp.Type == PatientEnumType.outpatientservice)
                        {
                            Case.AttendanceStatus = AttendanceStatus.Clinic;
                        }
                        // Every item in Tags whose Selected flag is set goes onto the case.
                        var tags2 = this.Tags;
                        var tag = tags2.Where(tmp1 => tmp1.Selected).ToList();
                        Case.Tags = tag;

                        // A private case gets TeamId 0. Otherwise the chosen team is used, and if
                        // none was chosen, the first group entry is used; with no group entries
                        // the save stops with an error.
                        if (IsPrivate)
                        {
                            Case.TeamId = 0;
                        }
                        else
                        {
                            if (teamTmp == null)
                            {
                                if (this.Grouplist1 == null || this.Grouplist1.Count < 1)
                                {
                                    DialogService.ShowError("请选择医疗组", 3);
                                    return;
                                }

                                // Grouplist1 has at least one entry here, so FirstOrDefault
                                // returns an item and its Code is the team Id as a string.
                                Case.TeamId = int.Parse(this.Grouplist1.FirstOrDefault().Code);
                            }
                            else
                            {
                                Case.TeamId = teamTmp.Id;
                            }
                        }

                        // After the case is added, a CaseMessage is sent with the key "Added" and
                        // the new case, a success message is shown, and the detail view is pushed
                        // with the case wrapped in a completed Task.
                        DialogService.ShowLoading();
                        var addCase = await FollowupServicev2.AddCaseAsync(Case);
                        MessagingService.Send(CaseMessage.Instance, "Added", addCase);
                        this.DialogService.ShowSuccess("创建患者成功", 3);
                        await this.NavigationService.PushAsync<PatientDetailViewModel, Task<Case>>(Task.FromResult(addCase), true);
                    }
                    catch (Exception ex)
                    {
                        DialogService.Toast(ex.Message, 3);
                    }
                }, 1000));
            }
        }

        /// <summary>
        /// Asks whether to view the existing patient; if the user confirms, it pushes the detail
        /// view for the matched case in the same way as after a successful save.
        /// </summary>
        async Task ShowDialog(Case case1)
        {
            var result1 = await this.DialogService.ConfirmAsync($"该患者已存在", "提示", "查看", "取消");
            if (result1)
            {
                await this.NavigationService.PushAsync<PatientDetailViewModel, Task<Case>>(Task.FromResult(case1), true);
            }
        }
    }
}
