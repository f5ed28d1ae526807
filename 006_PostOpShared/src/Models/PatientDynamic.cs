/*
 * A bindable model for one patient activity notice, filled from JSON by Newtonsoft.Json through
 * the JsonProperty keys on each property. Every property setter follows the same guard: it
 * compares the new value with the stored one and returns early when they match. Otherwise it
 * stores the value and calls OnPropertyChanged with the property's name, so bound views refresh
 * only on real changes. The class only holds the values it is given and keeps no rules between
 * fields.
 */
using Newtonsoft.Json;
using PostOp.Shared.Helpers;
using Mirolor.XCore.IM;
using System;
using System.ComponentModel;

namespace PostOp.Shared.Models
{
    /// <summary>
    /// 患者动态
    /// </summary>
    public class PatientDynamic : INotifyPropertyChanged
    {
        /// <summary>
        /// Backing field for NoticeId; like every field below, it is written only through its
        /// property setter so that change notification is never skipped.
        /// </summary>
        long noticeId;
        /// <summary>
        /// 通知Id
        /// </summary>
        [JsonProperty("noticeId")]
        public long NoticeId
        {
            get { return noticeId; }
            set
            {
                // Value equality on a long: assigning the same id again raises no event, while
                // changing it from 0 to 5 raises one PropertyChanged for NoticeId.
                if (noticeId == value) return;
                noticeId = value;
                OnPropertyChanged(nameof(NoticeId));
            }
        }
        string patientName;
        /// <summary>
        /// 患者姓名
        /// </summary>
        [JsonProperty("patientName")]
        public string PatientName
        {
            get { return patientName; }
            set
            {
                // An ordinal, case-sensitive comparison, which also treats two nulls as equal:
                // changing "Li" to "li" raises the event, while setting null over null does not.
                if (String.Equals(patientName, value, StringComparison.Ordinal)) return;
                patientName = value;
                OnPropertyChanged(nameof(PatientName));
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
                if (patientAge == value) return;
                patientAge = value;
                OnPropertyChanged(nameof(PatientAge));
            }
        }
        SexType patientSex;
        /// <summary>
        ///患者性别 
        /// </summary>
        [JsonProperty("patientSex")]
        public SexType PatientSex
        {
            get { return patientSex; }
            set
            {
                if (patientSex == value) return;
                patientSex = value;
                OnPropertyChanged(nameof(PatientSex));
            }
        }
        /// <summary>
        /// The JSON key here is "photo", not "patientPhoto", so incoming JSON must use that key for
        /// the value to be bound.
        /// </summary>
        string patientPhoto;
        /// <summary>
        /// 患者头像
        /// </summary>
        [JsonProperty("photo")]
        public string PatientPhoto
        {
            get { return patientPhoto; }
            set
            {
                if (String.Equals(patientPhoto, value, StringComparison.Ordinal)) return;
                patientPhoto = value;
                OnPropertyChanged(nameof(PatientPhoto));
            }
        }
        long followupItemId;
        /// <summary>
        /// 任务项目ID
        /// </summary>
        [JsonProperty("followupItemId")]
        public long FollowupItemId
        {
            get { return followupItemId; }
            set
            {
                if (followupItemId == value) return;
                followupItemId = value;
                OnPropertyChanged(nameof(FollowupItemId));
            }
        }
        FollowupItemType followupItemType;
        /// <summary>
        /// 任务项目类型
        /// </summary>
        [JsonProperty("followupItemType")]
        public FollowupItemType FollowupItemType
        {
            get { return followupItemType; }
            set
            {
                if (followupItemType == value) return;
                followupItemType = value;
                OnPropertyChanged(nameof(FollowupItemType));
            }
        }
        AttendanceStatus attendanceStatus;
        /// <summary>
        /// 出诊状态
        /// </summary>
        [JsonProperty("attendanceStatus")]
        public AttendanceStatus AttendanceStatus
        {
            get { return attendanceStatus; }
            set
            {
                if (attendanceStatus == value) return;
                attendanceStatus = value;
                OnPropertyChanged(nameof(AttendanceStatus));
            }
        }
        string disease;
        /// <summary>
        ///病种名称 
        /// </summary>
        [JsonProperty("disease")]
        public string Disease
        {
            get { return disease; }
            set
            {
                if (String.Equals(disease, value, StringComparison.Ordinal)) return;
                disease = value;
                OnPropertyChanged(nameof(Disease));
            }
        }
        string message;
        /// <summary>
        /// 提醒消息
        /// </summary>
        [JsonProperty("message")]
        public string Message
        {
            get { return message; }
            set
            {
                if (String.Equals(message, value, StringComparison.Ordinal)) return;
                message = value;
                OnPropertyChanged(nameof(Message));
            }
        }
        /// <summary>
        /// EventTime is read from and written to JSON through UnixDateTimeConverter, not the
        /// default date format, so the payload carries a Unix timestamp for it.
        /// </summary>
        DateTime eventTime;
        /// <summary>
        /// 事件时间
        /// </summary>
        [JsonProperty("eventTime")]
        [JsonConverter(typeof(UnixDateTimeConverter))]
        public DateTime EventTime
        {
            get { return eventTime; }
            set
            {
                // DateTime.Equals compares ticks only and ignores Kind, so a value with the same
                // ticks but a different Kind is not stored and raises no event.
                if (DateTime.Equals(eventTime, value)) return;
                eventTime = value;
                OnPropertyChanged(nameof(EventTime));
            }
        }
        /// <summary>
        /// Display text arrives as its own JSON field; nothing in this class derives it from
        /// EventTime or keeps the two in step.
        /// </summary>
        string eventTimeDisplay;
        /// <summary>
        /// 任务时间的显示格式
        /// </summary>
        [JsonProperty("eventTimeDisplay")]
        public string EventTimeDisplay
        {
            get { return eventTimeDisplay; }
            set
            {
                if (String.Equals(eventTimeDisplay, value, StringComparison.Ordinal)) return;
                eventTimeDisplay = value;
                OnPropertyChanged(nameof(EventTimeDisplay));
            }
        }
        bool isRead;
        /// <summary>
        /// 是否已读
        /// </summary>
        [JsonProperty("isRead")]
        public bool IsRead
        {
            get { return isRead; }
            set
            {
                if (isRead == value) return;
                isRead = value;
                OnPropertyChanged(nameof(IsRead));
            }
        }
        long businessId;
        /// <summary>
        /// 业务编号
        /// </summary>
        [JsonProperty("businessId")]
        public long BusinessId
        {
            get { return businessId; }
            set
            {
                if (businessId == value) return;
                businessId = value;
                OnPropertyChanged(nameof(BusinessId));
            }
        }
        long businessTypeId;
        /// <summary>
        /// 业务类型编号
        /// </summary>
        [JsonProperty("businessTypeId")]
        public long BusinessTypeId
        {
            get { return businessTypeId; }
            set
            {
                if (businessTypeId == value) return;
                businessTypeId = value;
                OnPropertyChanged(nameof(BusinessTypeId));
            }
        }
        /// <summary>
        /// RouteName and RouteType are only stored and exposed here; no code in this class acts on
        /// them.
        /// </summary>
        string routeName;
        /// <summary>
        /// 路由名称
        /// </summary>
        [JsonProperty("routeName")]
        public string RouteName
        {
            get { return routeName; }
            set
            {
                if (String.Equals(routeName, value, StringComparison.Ordinal)) return;
                routeName = value;
                OnPropertyChanged(nameof(RouteName));
            }
        }
        IMApplicationType routeType;
        /// <summary>
        /// 路由模块
        /// </summary>
        [JsonProperty("routeType")]
        public IMApplicationType RouteType
        {
            get { return routeType; }
            set
            {
                if (routeType == value) return;
                routeType = value;
                OnPropertyChanged(nameof(RouteType));
            }
        }
        NoticeType noticeType;
        /// <summary>
        /// 通知类型
        /// </summary>
        [JsonProperty("noticeType")]
        public NoticeType NoticeType
        {
            get { return noticeType; }
            set
            {
                if (noticeType == value) return;
                noticeType = value;
                OnPropertyChanged(nameof(NoticeType));
            }
        }
        /// <summary>
        /// Raised synchronously on whichever thread runs the setter, once for each actual change,
        /// with the property's name as the argument.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Public and virtual, so subclasses can hook every change notification, and outside code
        /// can raise one for a property without changing its value.
        /// </summary>
        public virtual void OnPropertyChanged(string propertyName)
        {
            // Copying the delegate to a local first means a handler removed between the null check
            // and the call cannot cause a null reference.
            var handler = PropertyChanged;
            if (handler != null)
                handler(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
