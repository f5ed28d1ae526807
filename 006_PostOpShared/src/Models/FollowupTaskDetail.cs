/*
 * Holds one follow-up task for one case and keeps data bindings up to date as it is filled in or
 * edited. Newtonsoft.Json fills it through the same setters a UI uses. Each setter compares the
 * new value with the stored one and raises PropertyChanged only when they differ. Summary is the
 * only computed property, so the setters of its two sources also raise a notice for Summary. The
 * compare rules differ by kind of value: value types use ==, nullables use Nullable.Equals,
 * strings ignore case, and lists and the guide compare by reference.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;
using System.ComponentModel;
using PostOp.Shared.Helpers;
using PostOp.Shared.ViewModels.Doctors;

namespace PostOp.Shared.Models
{
    public class FollowupTaskDetail : INotifyPropertyChanged
    {
        public FollowupTaskDetail()
        {
        }

        #region [案例概括]

        /// <summary>
        /// Only OnPropertyChanged raises this event. It stays null until something subscribes, and
        /// then raising it does nothing.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        long caseId;

        [JsonProperty("caseId")]
        public long CaseId
        {
            get { return caseId; }
            set
            {
                // Because of this early return, assigning the current id again raises no event.
                // The same pattern guards every setter below.
                if (value == caseId)
                    return;
                caseId = value;
                this.OnPropertyChanged("CaseId");
            }
        }

        /// <summary>
        /// JsonIgnore keeps this derived value out of serialized JSON. It has no backing field and
        /// is worked out on each read.
        /// </summary>
        [JsonIgnore]
        public string Summary
        {
            get
            {
                // Trace: if FollowupGuide is null and Title is "Week 2 check", the result is "Week
                // 2 check". Once a guide is assigned, the guide's Title wins and the task's own
                // Title is no longer shown here.
                return FollowupGuide == null ? Title : FollowupGuide.Title;
            }
        }

        string patientPhoto;

        /// <summary>
        /// 患者头像
        /// </summary>
        [JsonProperty("patientPhoto")]
        public string PatientPhoto
        {
            get { return patientPhoto; }
            set
            {
                // The string check ignores case, so changing "a.jpg" to "A.JPG" returns early and
                // keeps the old casing. Two nulls count as equal, but null and "" do not, so that
                // change raises an event.
                if (string.Equals(patientPhoto, value, StringComparison.OrdinalIgnoreCase))
                    return;
                patientPhoto = value;
                this.OnPropertyChanged("PatientPhoto");
            }
        }

        string patientName;

        /// <summary>
        /// 患者名称
        /// </summary>
        [JsonProperty("patientName")]
        public string PatientName
        {
            get { return patientName; }
            set
            {
                if (string.Equals(patientName, value, StringComparison.OrdinalIgnoreCase))
                    return;
                patientName = value;
                this.OnPropertyChanged("PatientName");
            }
        }

        int patientAge;

        /// <summary>
        /// 患者年龄
        /// </summary>
        [JsonProperty("patientAge")]
        public int PatientAge
        {
            get { return patientAge; }
            set
            {
                if (value == patientAge)
                    return;
                patientAge = value;
                this.OnPropertyChanged("PatientAge");
            }
        }

        /// <summary>
        /// An enum is compared with ==, so only a change to a different member raises an event.
        /// </summary>
        SexType patientSex;

        /// <summary>
        /// 患者性别
        /// </summary>
        [JsonProperty("patientSex")]
        public SexType PatientSex
        {
            get { return patientSex; }
            set
            {
                if (value == patientSex)
                    return;
                patientSex = value;
                this.OnPropertyChanged("PatientSex");
            }
        }

        /// <summary>
        /// Unlike the other case fields, AttendanceStatus has no summary doc comment in this class.
        /// Its setter follows the same rule as the rest.
        /// </summary>
        AttendanceStatus attendanceStatus;

        /// <summary>
        /// 出席状态
        /// </summary>
        [JsonProperty("attendanceStatus")]
        public AttendanceStatus AttendanceStatus
        {
            get { return attendanceStatus; }
            set
            {
                if (value == attendanceStatus)
                    return;
                attendanceStatus = value;
                this.OnPropertyChanged("AttendanceStatus");
            }
        }

        long teamId;

        /// <summary>
        /// 随访组Id
        /// </summary>
        [JsonProperty("teamId")]
        public long TeamId
        {
            get { return teamId; }
            set
            {
                if (value == teamId)
                    return;
                teamId = value;
                this.OnPropertyChanged("TeamId");
            }
        }

        string teamName;

        /// <summary>
        /// 随访组名称
        /// </summary>
        [JsonProperty("teamName")]
        public string TeamName
        {
            get { return teamName; }
            set
            {
                if (string.Equals(teamName, value, StringComparison.OrdinalIgnoreCase))
                    return;
                teamName = value;
                this.OnPropertyChanged("TeamName");
            }
        }

        string firstDiagnosis;

        /// <summary>
        /// 初次诊断
        /// </summary>
        [JsonProperty("firstDiagnosis")]
        public string FirstDiagnosis
        {
            get { return firstDiagnosis; }
            set
            {
                if (string.Equals(firstDiagnosis, value, StringComparison.OrdinalIgnoreCase))
                    return;
                firstDiagnosis = value;
                this.OnPropertyChanged("FirstDiagnosis");
            }
        }

        string operationName;

        /// <summary>
        /// 手术名称
        /// </summary>
        [JsonProperty("operationName")]
        public string OperationName
        {
            get { return operationName; }
            set
            {
                if (string.Equals(operationName, value, StringComparison.OrdinalIgnoreCase))
                    return;
                operationName = value;
                this.OnPropertyChanged("OperationName");
            }
        }

        long taskId;

        /// <summary>
        /// 任务Id
        /// </summary>
        [JsonProperty("taskId")]
        public long TaskId
        {
            get { return taskId; }
            set
            {
                if (value == taskId)
                    return;
                taskId = value;
                this.OnPropertyChanged("TaskId");
            }
        }

        string title;

        /// <summary>
        /// 标题
        /// </summary>
        [JsonProperty("title")]
        public string Title
        {
            get { return title; }
            set
            {
                if (string.Equals(title, value, StringComparison.OrdinalIgnoreCase))
                    return;
                title = value;
                // Summary reads Title when no guide is set. Without this extra notice, a binding
                // to Summary would keep showing the old title. Summary is raised before Title.
                this.OnPropertyChanged("Summary");
                this.OnPropertyChanged("Title");
            }
        }

        string category;

        /// <summary>
        /// 任务分类
        /// </summary>
        [JsonProperty("category")]
        public string Category
        {
            get { return category; }
            set
            {
                if (string.Equals(category, value, StringComparison.OrdinalIgnoreCase))
                    return;
                category = value;
                this.OnPropertyChanged("Category");
            }
        }

        /// <summary>
        /// This enum and the string Category are set on their own. No setter keeps the two in step,
        /// so JSON or a caller must supply matching values.
        /// </summary>
        FollowupItemType categoryIndex;

        /// <summary>
        /// 任务分类Id
        /// </summary>
        [JsonProperty("categoryIndex")]
        public FollowupItemType CategoryIndex
        {
            get { return categoryIndex; }
            set
            {
                if (value == categoryIndex)
                    return;
                categoryIndex = value;
                this.OnPropertyChanged("CategoryIndex");
            }
        }

        FeedbackStatus? taskStatus;

        /// <summary>
        /// 当前反馈任务状态
        /// </summary>
        [JsonProperty("taskStatus")]
        public FeedbackStatus? TaskStatus
        {
            get { return taskStatus; }
            set
            {
                // Nullable.Equals treats null and null as equal, so no event fires. Going from
                // null to a value, or from a value to null, does raise one.
                if (Nullable.Equals(taskStatus, value))
                    return;
                taskStatus = value;
                this.OnPropertyChanged("TaskStatus");
            }
        }

        string taskComment;

        /// <summary>
        /// 评论
        /// </summary>
        [JsonProperty("taskComment")]
        public string TaskComment
        {
            get { return taskComment; }
            set
            {
                if (string.Equals(taskComment, value, StringComparison.OrdinalIgnoreCase))
                    return;
                taskComment = value;
                this.OnPropertyChanged("TaskComment");
            }
        }

        DateTime? feedbackTime;

        /// <summary>
        /// 反馈时间
        /// </summary>
        [JsonProperty("feedbackTime")]
        [JsonConverter(typeof(UnixDateTimeConverter))]
        public DateTime? FeedbackTime
        {
            get { return feedbackTime; }
            set
            {
                if (Nullable.Equals(feedbackTime, value))
                    return;
                feedbackTime = value;
                this.OnPropertyChanged("FeedbackTime");
            }
        }

        FeedbackLevel? feedbackLevel;

        /// <summary>
        /// 反馈评价等级
        /// </summary>
        [JsonProperty("feedbackLevel")]
        public FeedbackLevel? FeedbackLevel
        {
            get { return feedbackLevel; }
            set
            {
                if (Nullable.Equals(feedbackLevel, value))
                    return;
                feedbackLevel = value;
                this.OnPropertyChanged("FeedbackLevel");
            }
        }

        string feedbackComment;

        /// <summary>
        /// 医生回复
        /// </summary>
        [JsonProperty("feedbackComment")]
        public string FeedbackComment
        {
            get { return feedbackComment; }
            set
            {
                if (string.Equals(feedbackComment, value, StringComparison.OrdinalIgnoreCase))
                    return;
                feedbackComment = value;
                this.OnPropertyChanged("FeedbackComment");
            }
        }

        int messageCount;

        /// <summary>
        /// 沟通消息数量
        /// </summary>
        [JsonProperty("messageCount")]
        public int MessageCount
        {
            get { return messageCount; }
            set
            {
                if (value == messageCount)
                    return;
                messageCount = value;
                this.OnPropertyChanged("MessageCount");
            }
        }

        DateTime? exactDate;

        /// <summary>
        /// 记录反馈时间 - 复诊日期/备注日期
        /// </summary>
        [JsonProperty("exactDate")]
        [JsonConverter(typeof(UnixDateTimeConverter))]
        public DateTime? ExactDate
        {
            get { return exactDate; }
            set
            {
                if (Nullable.Equals(exactDate, value))
                    return;
                exactDate = value;
                this.OnPropertyChanged("ExactDate");
            }
        }

        /// <summary>
        /// Lists are compared by reference. Assigning a new list with the same items still raises
        /// Pictures. Adding or removing items in the list already held raises nothing, so bindings
        /// do not see those edits.
        /// </summary>
        List<string> pictures;

        [JsonProperty("pictures")]
        public List<string> Pictures
        {
            get { return pictures; }
            set
            {
                if (pictures == value)
                    return;
                pictures = value;
                this.OnPropertyChanged("Pictures");
            }
        }

        /// <summary>
        /// 反馈标签列表
        /// </summary>
        List<Tag> tags;

        /// <summary>
        /// Same reference rule as Pictures: only replacing the whole list notifies. Changes inside
        /// an existing Tag list are not announced by this class.
        /// </summary>
        [JsonProperty("tags")]
        public List<Tag> Tags
        {
            get { return tags; }
            set
            {
                if (tags == value)
                    return;
                tags = value;
                this.OnPropertyChanged("Tags");
            }
        }

        /// <summary>
        /// 题目列表
        /// </summary>
        List<AnswerItem> feedbackItems;

        /// <summary>
        /// Each AnswerItem is held as is. This class watches only which list instance is stored,
        /// never the items in it.
        /// </summary>
        [JsonProperty("feedbackItems")]
        public List<AnswerItem> FeedbackItems
        {
            get { return feedbackItems; }
            set
            {
                if (feedbackItems == value)
                    return;
                feedbackItems = value;
                this.OnPropertyChanged("FeedbackItems");
            }
        }

        /// <summary>
        /// 消息列表
        /// </summary>
        List<Message> messages;

        /// <summary>
        /// Messages follows the same reference rule. A subscriber that must show a newly added
        /// message needs a new list assigned, or some other signal.
        /// </summary>
        [JsonProperty("messages")]
        public List<Message> Messages
        {
            get { return messages; }
            set
            {
                if (messages == value)
                    return;
                messages = value;
                this.OnPropertyChanged("Messages");
            }
        }

        FollowupGuide followupGuide;

        /// <summary>
        /// The JSON key is "guides" though it fills a single FollowupGuide object. A JSON array
        /// under that key would not fit this property.
        /// </summary>
        [JsonProperty("guides")]
        public FollowupGuide FollowupGuide
        {
            get
            {
                return this.followupGuide;
            }
            set
            {
                // The guide is compared by reference. Setting it, even to null, raises Summary
                // first because Summary switches between the guide's title and the task title.
                if (this.followupGuide == value)
                    return;

                this.followupGuide = value;
                this.OnPropertyChanged("Summary");
                this.OnPropertyChanged("FollowupGuide");
            }
        }

        /// <summary>
        /// This is a FollowupStatus, separate from the FeedbackStatus in TaskStatus. The two are
        /// stored and announced on their own, with nothing linking them.
        /// </summary>
        FollowupStatus? instanceStatus;

        /// <summary>
        /// 当前反馈任务状态
        /// </summary>
        [JsonProperty("instanceStatus")]
        public FollowupStatus? InstanceStatus
        {
            get { return instanceStatus; }
            set
            {
                if (Nullable.Equals(instanceStatus, value))
                    return;
                instanceStatus = value;
                this.OnPropertyChanged("InstanceStatus");
            }
        }

        string replayComment;

        /// <summary>
        /// 回复评论
        /// </summary>
        [JsonProperty("replayComment")]
        public string ReplayComment
        {
            get { return replayComment; }
            set
            {
                // Like the other strings, the reply ignores case when checking for a change. A
                // reply edited only in letter case is therefore dropped without notice.
                if (string.Equals(replayComment, value, StringComparison.OrdinalIgnoreCase))
                    return;
                replayComment = value;
                this.OnPropertyChanged("ReplayComment");
            }
        }
        #endregion

        /// <summary>
        /// The method is virtual, so a subclass can add work or redirect notices. The delegate is
        /// copied into h first, so a subscriber removed on another thread between the check and the
        /// call cannot leave a null to invoke. Handlers run at once on the caller's thread,
        /// including during deserialization.
        /// </summary>
        public virtual void OnPropertyChanged(string propertyName)
        {
            var h = this.PropertyChanged;
            if (h != null)
                h(this, new PropertyChangedEventArgs(propertyName));
        }
    }

}
