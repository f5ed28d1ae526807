using System;

namespace PostOp.Shared.Models
{
    /// <summary>
    /// 用户状态
    /// </summary>
    public enum UserStatus
    {
        /// <summary>
        /// 启用
        /// </summary>
        Available,

        //注册审核未通过
        NotApproval,
        /// <summary>
        /// 测试
        /// </summary>
        ForTest,
        /// <summary>
        /// 禁用
        /// </summary>
        Disabled,
        /// <summary>
        /// 医生邀请的，未提交审核的医生账号
        /// </summary>
        DoctorInvited,
        /// <summary>
        /// 医生邀请的并且已经提交后台审核，后台审核通过后需要反馈数据，然后医生正式使用后置为available
        /// </summary>
        WebCrated,
    }

    /// <summary>
    /// 专题状态
    /// </summary>
    public enum InstanceStatus
    {
        /// <summary>
        /// These are persisted or transferred by ordinal. Reordering the members or inserting one
        /// in the middle changes the meaning of stored values.
        /// </summary>
        BLANK,
        DRAFTED,
        CREATED,
        STARTED,
        FEEDBACKED,
        TERMINATED,
        FINISHED,
        DELETED
    }

    /// <summary>
    /// 随访状态
    /// </summary>
    public enum FollowupStatus
    {
        /// <summary>
        /// The order mirrors InstanceStatus member for member, so ordinals line up between the two
        /// enums. Keep both enums in step when either one changes.
        /// </summary>
        Impossible, //无法随访（空状态）
        Drafted,
        Released,   //已发布
        Started,    //进行中
        Feedbacked, //已反馈
        Terminated, //终止随访
        Finished,   //随访完成
        Deleted,    //删除状态

        // Names the converters and view models use for the same states, matched by order with
        // InstanceStatus (BLANK, DRAFTED, CREATED, STARTED, FEEDBACKED, TERMINATED, FINISHED,
        // DELETED) and by the texts they show.
        None = Impossible,
        Waiting = Impossible,         //未创建随访
        NoDrafted = Impossible,       //还没有草稿
        Adding = Impossible,          //还没有计划，待添加
        Draft = Drafted,
        Created = Released,
        Unconfirmed = Released,       //等待患者确认
        Waiting_Review = Released,
        InProcess = Started,
        Running = Started,            //随访中
        Reviewed = Started,           //患者已确认
        SteppedIn = Feedbacked,
        FollowupFeedback = Feedbacked,//随访中(已反馈)
        Ended = Finished,
        Completed = Finished,
        Removed = Deleted
    }
    /// <summary>
    /// The values are fixed at 1 and 2. Zero is left unused, so a default UserType value matches
    /// neither member.
    /// </summary>
    public enum UserType
    {
        Doctor = 1,
        Patient = 2
    }
    /// <summary>
    /// Each Description attribute carries a display text and a hex color without a leading '#'.
    /// Here the second argument is left empty.
    /// </summary>
    public enum AttendanceStatus
    {
        [Description("门诊", "", "e98f0e")]
        Clinic,
        [Description("在院", "", "1ca984")]
        Admission,
        [Description("出院", "", "999999")]
        Discharged,

        // Other names for the same states (门诊 / 在院 / 出院).
        [Description("门诊", "", "e98f0e")]
        Outpatient = Clinic,
        [Description("门诊", "", "e98f0e")]
        Out = Clinic,
        [Description("在院", "", "1ca984")]
        In = Admission,
        [Description("出院", "", "999999")]
        Out2 = Discharged
    }
    /// <summary>
    /// These are ordinal values. New notice types must be appended at the end so that existing
    /// values keep their meaning.
    /// </summary>
    public enum NoticeType
    {
        /// <summary>
        /// 系统通知
        /// </summary>
        SysNotice,
        /// <summary>
        /// 医生确认通知
        /// </summary>
        DoctorConfirm,
        /// <summary>
        /// 医生新建随访通知
        /// </summary>
        DoctorCreatedFollowup,
        /// <summary>
        /// 医生查看反馈通知
        /// </summary>
        DoctorViewFollowupItem,
        /// <summary>
        /// 医生回复随访反馈通知
        /// </summary>
        DoctorReplyFollowupItem,
        /// <summary>
        /// 就诊人申请加入通知
        /// </summary>
        PatientApply,
        /// <summary>
        /// 就诊人完成每日任务通知
        /// </summary>
        PatientDoTask,
        /// <summary>
        /// 发布评论通知
        /// </summary>
        PatientComment,
        /// <summary>
        /// 任务提醒
        /// </summary>
        TaskRemind,
        /// <summary>
        /// 从HIS导入通知
        /// </summary>
        ImportFromHIS,
    }

    /// <summary>
    /// This shares its member names and order with StopReason, so the two cast to each other by
    /// ordinal. Keep them aligned.
    /// </summary>
    public enum FollowupStopReason:int
    {
        Die,
        Expire,
        Lost,
        ReOperation
    }

    /// <summary>
    /// Unkonwn is spelled as it stands. Renaming it changes the enum name when it is serialized as
    /// a string.
    /// </summary>
    public enum SexType
    {
        [Description("男", "", "55a5ee")]
        Male,
        [Description("女", "", "fd3434")]
        Female,
        [Description("未知")]
        Unkonwn,
        Other = Unkonwn
    }

    /// <summary>
    /// These numbers line up one to one with FollowupItemType, where both run 1 to 7. Values can be
    /// cast between the two enums.
    /// </summary>
    public enum FollowupTaskCategory
    {
        DoctorAdvice = 1,
        Emergency = 2,
        Medical = 3,
        OutPatient = 4,
        Examination = 5,
        Questionnaire = 6,
        Scale = 7
    }

    /// <summary>
    /// This duplicates FollowupStopReason member for member. A cast from either enum gives the same
    /// reason.
    /// </summary>
    public enum StopReason
    {
        Die,
        Expire,
        Lost,
        ReOperation
    }


    /// <summary>
    /// The explicit values 0 to 2 are part of the data contract. Do not renumber them.
    /// </summary>
    public enum PortalItemDataStatus
    {
        NotApproved = 0,
        NoFollowup = 1,
        Followup = 2,
        // In follow-up with tasks to come: the health page shows "no task" for it while the task
        // list is empty.
        Pending = Followup
    }

    /// <summary>
    /// NotCreated is -1 and None is 99, which sit outside the 0 to 4 range. The gaps let you add
    /// new real states without clashing with these sentinels.
    /// </summary>
    public enum FollowupItemStatus
    {
        NotCreated = -1,
        Created = 0,
        Feedbacked = 1,
        Processed = 2,
        Expired = 3,
        CreatedByPatient = 4,
        None = 99,

        // Names the feedback converters use: 待反馈, 已反馈, 过期, not available.
        Waiting = Created,
        Waited = Feedbacked,
        Overdue = Expired,
        Unavalible = NotCreated
    }


    /// <summary>
    /// 医生团队状态
    /// </summary>
    public enum TeamDoctorStatus
    {
        /// <summary>
        /// The second Description argument is a status key. Quit reuses "joined" rather than a key
        /// of its own.
        /// </summary>
        [Description("等待医生确认加入", "invited")]
        Invited,
        [Description("医生申请加入", "apply")]
        JoinApplication,
        [Description("已加入", "joined")]
        Joined,
        [Description("医生主动退出", "joined")]
        Quit,
        [Description("拒绝加入", "rejected")]
        Rejected,
        [Description("被移除", "removed")]
        Removed
    }

    /// <summary>
    /// 就诊者团队状态
    /// </summary>
    public enum TeamPatientStatus
    {
        /// <summary>
        /// Ordinal values start at Invited = 0, so reordering the members changes stored states.
        /// </summary>
        Invited,
        Applying,
        Joined,
        Quited,
        Rejected,
        Removed,

        // Names the case converters use, in the same places: 患者拒绝加入 and the stopped case.
        Stopped = Quited,
        Refused = Rejected
    }

    /// <summary>
    /// 就诊类型
    /// </summary>
    public enum PatientEnumType
    {
        /// <summary>
        /// The members are lowercase, which suggests they may be matched as strings. Renaming them
        /// could break that match.
        /// </summary>
        outpatientservice,
        inhospital,
        leavehospital
    }

    /// <summary>
    /// 账号状态
    /// </summary>
    public enum UserAccountStatus
    {
        /// <summary>
        /// This is stored in IContextService.CurrentUserAccountStatus. Normal is 0, so an unset
        /// value reads as Normal.
        /// </summary>
        Normal,
        Expired,
        Blacklist,
        NotBind,
        Logout,
        NeedRelogin,
        NotExist
    }

    /// <summary>
    /// Here 6 is named Feedback and 7 SelfAssessment, while FollowupTaskCategory names the same
    /// numbers Questionnaire and Scale.
    /// </summary>
    public enum FollowupItemType
    {
        [Description("主要医嘱")]
        MainAdvise = 1,
        [Description("紧急情况")]
        Emergency = 2,
        [Description("用药指导")]
        Medical = 3,
        [Description("门诊随访")]
        Clinic = 4,
        [Description("检查/检验")]
        Examination = 5,
        [Description("病情反馈")]
        Feedback = 6,
        [Description("量表")]
        SelfAssessment = 7,

        // Names the patient's recovery history cells use.
        [Description("病情反馈")]
        TreatFeedback = Feedback,
        [Description("主要医嘱")]
        ActivityComment = MainAdvise
    }

    /// <summary>
    /// The order runs from worst to best, so a higher ordinal means a better recovery.
    /// </summary>
    public enum RecoveryLevel
    {
        KeepTrying,
        Good,
        Excellent
    }

    /// <summary>
    /// The explicit numbers form the event code contract. ShareDoctor = 5, ShareApp = 8 and
    /// ShareKnowledge = 9 also appear in ShareContentType.
    /// </summary>
    public enum ReassureEventType
    {
        /// <summary>
        /// 首次登录
        /// </summary>
        FirstLogin = 0,
        /// <summary>
        /// 每日签到
        /// </summary>
        DailyCheckIn = 1,
        /// <summary>
        /// 完善资料
        /// </summary>
        ImproveProfile = 2,
        /// <summary>
        /// 上传头像
        /// </summary>
        UploadAvatar = 3,
        /// <summary>
        /// 完成医生下达的每项任务
        /// </summary>
        FinishTask = 4,
        /// <summary>
        /// 分享医生
        /// </summary>
        ShareDoctor = 5,
        /// <summary>
        /// 患者聊天发送
        /// </summary>
        PatientChatSend = 6,
        /// <summary>
        /// 医生聊天接收
        /// </summary>
        DoctorChatReceive = 7,
        /// <summary>
        /// 分享App
        /// </summary>
        ShareApp = 8,
        /// <summary>
        /// 分享康复指南
        /// </summary>
        ShareKnowledge =9,
        /// <summary>
        /// 填写个人生日
        /// </summary>
        FillAge=10,
        /// <summary>
        /// 填写所在地区
        /// </summary>
        FillRegion =11

    }

    /// <summary>
    /// The second Description argument is a color word and the third a hex color. Exception shares
    /// Red's color, e9370e.
    /// </summary>
    public enum FeedbackLevel
    {
        [Description("暂时无医生评价","gray","b2b2b2")]
        NoAnswer,
        [Description("良好","green","79bf51")]
        Green,
        [Description("警告","yellow","e98f0e")]
        Yellow,
        [Description("严重","red","e9370e")]
        Red,
        [Description("异常","No","e9370e")]
        Exception,
        // No doctor's level yet (shown gray).
        [Description("暂时无医生评价","gray","b2b2b2")]
        None = NoAnswer
    }

    /// <summary>
    /// 反馈状态
    /// </summary>
    public enum FeedbackStatus
    {
        /// <summary>
        /// Values start at 1, so 0 is not a valid feedback status.
        /// </summary>
        [Description("已提交", "", "F7A639")]
        Feedbacked = 1,
        [Description("医生已查看", "", "2CB799")]
        Viewed = 2,
        [Description("医生已反馈", "", "8890C4")]
        Replied = 3,
        [Description("医生已反馈", "", "8890C4")]
        Commented = Replied,

        // Names the patient's recovery history cells use.
        [Description("已提交", "", "F7A639")]
        WaitToRead = Feedbacked,
        [Description("医生已查看", "", "2CB799")]
        ViewReaded = Viewed,
        [Description("医生已反馈", "", "8890C4")]
        AlreadyFeedback = Replied
    }

    /// <summary>
    /// These are powers of two, so they act as bit flags. Combine them with | and test them with
    /// &amp;. For example, Call | Detail gives 65.
    /// </summary>
    public enum FollowupCellButtonType
    {
        Call = 1,
        Focus = 2,
        UnFocus = 4,
        Remind = 8,
        Terminate = 16,
        Delete = 32,
        Detail = 64,
        Confirm = 128,
        Reject = 256,
        Create =512,
        Edit = 1024,
        Release =2048,
        Guide = 4096,

        // The case row buttons (ButtonVisibleConverter): the same flags where the action is the
        // same, own flags for the rest.
        acceptButton = Confirm,
        refuseButton = Reject,
        createFlupButton = Create,
        flupdetailButton = Detail,
        stopButton = Terminate,
        rejectCaseButton = 8192,
        confirmRefuseButton = 16384,
        proctocolButton = 32768,
        operationDateButton = 65536


    }

    /// <summary>
    /// Ordinal order matters wherever menus are indexed by position.
    /// </summary>
    public enum MenuType
    {
        MainPage,
        Accounts,
        Leads,
        Contacts,
        Catalog,
        Settings
    }

    /// <summary>
    /// TagType is passed to AddHandlingTagAsync and GetTagListAsync. AddTagAsync takes the same
    /// value as a raw int.
    /// </summary>
    public enum TagType
    {
        MedicalCase,
        HandlingRecord,
        FupTask
    }

    /// <summary>
    /// 分享类型：
    /// 5.分享医生
    /// 8.分享速康
    /// 9.分享指南
    /// 14.分享安心值
    /// 15.分享工作记录
    /// </summary>
    public enum ShareContentType
    {
        /// <summary>
        /// The numbers match ReassureEventType codes where they overlap: 5, 8 and 9. New values
        /// must not collide with existing codes.
        /// </summary>
        ShareDoctor = 5,
        ShareSuKang = 8,
        ShareGuide = 9,
        ShareReassure = 14,
        ShareWorkLog = 15,
        SharePatientData =16
    }

    public enum TagStatus
    {
        /// <summary>
        /// Deleted is a status value rather than a physical removal, so lists should filter it out.
        /// </summary>
        System,
        Public,
        Private,
        Deleted
    }

    public enum PatientApplyStatus
    {
        /// <summary>
        /// 申请中
        /// </summary>
        Applied,
        /// <summary>
        /// 通过
        /// </summary>
        Confirmed,
        /// <summary>
        /// 拒绝
        /// </summary>
        Rejected
    }

    /// <summary>
    /// 分享平台
    /// </summary>
    public enum SharePlatform
    {
        /// <summary>
        /// 微信
        /// </summary>
        WeiXin = 1,
        /// <summary>
        /// 微信朋友圈
        /// </summary>
        WeixinCircle = 2,
        /// <summary>
        /// QQ
        /// </summary>
        QQ = 3,
        /// <summary>
        /// QQ空间
        /// </summary>
        Qzone = 4,
        /// <summary>
        /// 新浪微博
        /// </summary>
        Sina = 5,
        /// <summary>
        /// 腾讯微博
        /// </summary>
        Tencent = 6
    }

    /// <summary>
    /// The explicit values 0 to 5 identify each dynamic category in the data.
    /// </summary>
    public enum CaseDynamicCategory
    {
        Notify = 0,
        SmartFollowup = 1,
        HandlingRecord = 2,
        FollowupItem = 3,
        SysNotice = 4,
        DoctorReceivePatient = 5,

        // Names the doctor's case detail page uses for the same categories.
        Invite = Notify,
        CreateFollowup = SmartFollowup,
        WorkLog = HandlingRecord,
        Followup = FollowupItem,
        SystemNotification = SysNotice,
        Application = DoctorReceivePatient
    }

    /// <summary>
    /// 群聊类型
    /// </summary>
    public enum IMGroupType
    {
        /// <summary>
        /// Null is an ordinary member with the value 4. It is not a C# null and is not the enum's
        /// default.
        /// </summary>
        MoreToMore = 0,
        OneToMore = 1,
        Support = 2,
        OneToOne = 3,
        Null = 4
    }
}
