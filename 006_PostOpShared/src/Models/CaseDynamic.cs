/*
 * Holds one case dynamic entry as read from JSON. Each value sits behind a property that raises
 * PropertyChanged only when an assignment actually changes it, so bound views refresh only on real
 * changes. Newtonsoft.Json maps the lowercase keys onto the properties, the two DateTime values
 * pass through UnixDateTimeConverter, and PhotoItems is kept out of JSON entirely. Every setter
 * runs in the same order: compare with the stored value, store, then notify through
 * OnPropertyChanged, so handlers always read the new value.
 */
using System;
using System.Diagnostics;
using Newtonsoft.Json;
using System.ComponentModel;
using System.Collections.Generic;
using PostOp.Shared.Helpers;
using PostOp.Shared.ViewModels.Doctors;
using Mirolor.XCore.Services;
using Mirolor.XCore.IM;

namespace PostOp.Shared.Models
{
    /// <summary>
    /// 可视化病例动态
    /// </summary>
    public class CaseDynamic : INotifyPropertyChanged
    {
        /// <summary>
        /// Nothing is initialised here, so a new instance starts with default fields: ids and
        /// counts at 0, strings and lists null, both times at DateTime.MinValue, enums at their
        /// zero value and IsRead false.
        /// </summary>
        public CaseDynamic()
        {
        }

        #region PropertyChanged

        /// <summary>
        /// Stays null until something subscribes, which is why OnPropertyChanged checks it before
        /// raising.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        #endregion

        #region BusinessId

        /// <summary>
        /// Hides the backing field in the debugger so only the property is shown; the same
        /// attribute serves every backing field below.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        long businessId;

        /// <summary>
        /// 编号
        /// </summary>
        [JsonProperty("businessId")]
        public long BusinessId
        {
            get
            {
                return businessId;
            }
            set
            {
                // Equality guard: assigning the value already held raises nothing, e.g. setting
                // BusinessId to 0 on a fresh instance is silent because the field already holds 0.
                if (businessId == value)
                    return;
                businessId = value;
                // The literal must match the property name exactly; if the property is renamed and
                // this string is not, listeners bound to the new name are never told.
                OnPropertyChanged("BusinessId");
            }
        }
        #endregion

        #region BusinessTypeId

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        long businessTypeId;

        /// <summary>
        /// 业务类型编号
        /// </summary>
        [JsonProperty("businessTypeId")]
        public long BusinessTypeId
        {
            get
            {
                return businessTypeId;
            }
            set
            {
                if (businessTypeId == value)
                    return;
                businessTypeId = value;
                OnPropertyChanged("BusinessTypeId");
            }
        }
        #endregion        

        #region RouteName

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        string routeName;

        /// <summary>
        /// 目的地名称
        /// </summary>
        [JsonProperty("routeName")]
        public string RouteName
        {
            get
            {
                return routeName;
            }
            set
            {
                // Ordinal comparison treats null and null as equal, so no event, but null and an
                // empty string differ, so assigning "" to a fresh instance raises RouteName; a
                // change only in letter case also counts as a change.
                if (string.Equals(routeName, value, StringComparison.Ordinal))
                    return;
                routeName = value;
                OnPropertyChanged("RouteName");
            }
        }
        #endregion        

        #region RouteType

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        IMApplicationType routeType;

        /// <summary>
        /// 目的地类型
        /// </summary>
        [JsonProperty("routeType")]
        public IMApplicationType RouteType
        {
            get
            {
                return routeType;
            }
            set
            {
                // Enum values compare by number, so a fresh instance already holds the zero value
                // and assigning it raises nothing.
                if (routeType == value)
                    return;
                routeType = value;
                OnPropertyChanged("RouteType");
            }
        }
        #endregion        

        #region EventTime

        /// <summary>
        /// This value is read and written through UnixDateTimeConverter rather than Newtonsoft's
        /// default date handling.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        DateTime eventTime;

        /// <summary>
        /// 事件时间
        /// </summary>
        [JsonProperty("eventTime")]
        [JsonConverter(typeof(UnixDateTimeConverter))]
        public DateTime EventTime
        {
            get
            {
                return eventTime;
            }
            set
            {
                // DateTime.Equals compares ticks only and ignores Kind, so assigning the same
                // ticks with a different Kind raises nothing and keeps the old Kind.
                if (DateTime.Equals(eventTime, value))
                    return;
                eventTime = value;
                OnPropertyChanged("EventTime");
            }
        }
        #endregion

        #region EventTimeDisplay

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        string eventTimeDisplay;

        /// <summary>
        /// 相对事件时间
        /// </summary>
        [JsonProperty("eventTimeDisplay")]
        public string EventTimeDisplay
        {
            get
            {
                return eventTimeDisplay;
            }
            set
            {
                // Stored as its own serialized string; nothing here derives it from EventTime, so
                // changing EventTime leaves this text unchanged.
                if (string.Equals(eventTimeDisplay, value, StringComparison.Ordinal))
                    return;
                eventTimeDisplay = value;
                OnPropertyChanged("EventTimeDisplay");
            }
        }
        #endregion        

        #region BuildTime

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        DateTime buildTime;

        /// <summary>
        /// 创建时间
        /// </summary>
        [JsonProperty("buildTime")]
        [JsonConverter(typeof(UnixDateTimeConverter))]
        public DateTime BuildTime
        {
            get
            {
                return buildTime;
            }
            set
            {
                // Same tick-only comparison as EventTime: a value differing only in Kind is
                // treated as unchanged.
                if (DateTime.Equals(buildTime, value))
                    return;
                buildTime = value;
                OnPropertyChanged("BuildTime");
            }
        }
        #endregion

        #region FollowupItemCategory

        /// <summary>
        /// Bound to the JSON key "followupItemType", not "followupItemCategory", so payloads must
        /// use that key for this value to be filled.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        FollowupTaskCategory followupItemCategory;

        /// <summary>
        /// 业务类型
        /// </summary>
        [JsonProperty("followupItemType")]
        public FollowupTaskCategory FollowupItemCategory
        {
            get
            {
                return followupItemCategory;
            }
            set
            {
                if (followupItemCategory == value)
                    return;
                followupItemCategory = value;
                OnPropertyChanged("FollowupItemCategory");
            }
        }
        #endregion

        #region Category

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        CaseDynamicCategory category;

        /// <summary>
        /// 动态分类
        /// </summary>
        [JsonProperty("category")]
        public CaseDynamicCategory Category
        {
            get
            {
                return category;
            }
            set
            {
                // Same enum-by-value guard; the zero value is the default for a fresh instance.
                if (category == value)
                    return;
                category = value;
                OnPropertyChanged("Category");
            }
        }
        #endregion

        #region Title

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        string title;

        /// <summary>
        /// 标题
        /// </summary>
        [JsonProperty("title")]
        public string Title
        {
            get
            {
                return title;
            }
            set
            {
                if (string.Equals(title, value, StringComparison.Ordinal))
                    return;
                title = value;
                OnPropertyChanged("Title");
            }
        }
        #endregion

        #region Summary

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        string summary;

        /// <summary>
        /// 摘要
        /// </summary>
        [JsonProperty("summary")]
        public string Summary
        {
            get
            {
                return summary;
            }
            set
            {
                if (string.Equals(summary, value, StringComparison.Ordinal))
                    return;
                summary = value;
                OnPropertyChanged("Summary");
            }
        }
        #endregion

        #region Pictures

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        List<string> pictures;

        /// <summary>
        /// 图片
        /// </summary>
        [JsonProperty("pictures")]
        public List<string> Pictures
        {
            get
            {
                return pictures;
            }
            set
            {
                // List comparison here is by reference: assigning a different list with the same
                // contents raises Pictures, while adding to or removing from the current list
                // raises nothing, so in-place edits must be followed by assigning a new list if
                // listeners need to know.
                if (pictures == value)
                    return;
                pictures = value;
                OnPropertyChanged("Pictures");
            }
        }
        #endregion

        #region PhotoItems

        /// <summary>
        /// Excluded from serialization, so after deserialization this stays null until assigned;
        /// nothing in this class builds it from Pictures.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        List<PhotoItem> photoItems;

        /// <summary>
        /// 图片
        /// </summary>
        [JsonIgnore]
        public List<PhotoItem> PhotoItems
        {
            get
            {
                return photoItems;
            }
            set
            {
                if (photoItems == value)
                    return;
                photoItems = value;
                OnPropertyChanged("PhotoItems");
            }
        }
        #endregion

        #region Tags

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        List<string> tags;

        /// <summary>
        /// 标签
        /// </summary>
        [JsonProperty("tags")]
        public List<string> Tags
        {
            get
            {
                return tags;
            }
            set
            {
                // Reference comparison as with Pictures: in-place changes to the list are not
                // announced.
                if (tags == value)
                    return;
                tags = value;
                OnPropertyChanged("Tags");
            }
        }
        #endregion

        #region Content

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        List<AnswerItem> content;

        /// <summary>
        /// 问卷反馈具体信息
        /// </summary>
        [JsonProperty("content")]
        public List<AnswerItem> Content
        {
            get
            {
                return content;
            }
            set
            {
                // Reference comparison as with Pictures; editing items inside the current list
                // raises no Content event.
                if (content == value)
                    return;
                content = value;
                OnPropertyChanged("Content");
            }
        }
        #endregion

        #region MessageCount

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        int messageCount;

        /// <summary>
        /// 消息数
        /// </summary>
        [JsonProperty("messageCount")]
        public int MessageCount
        {
            get
            {
                return messageCount;
            }
            set
            {
                // No range check, so a negative count is stored and announced like any other
                // change.
                if (messageCount == value)
                    return;
                messageCount = value;
                OnPropertyChanged("MessageCount");
            }
        }
        #endregion

        #region UnReadMessageCount

        /// <summary>
        /// Field is spelled unreadMessageCount while the property and JSON key use UnRead; the
        /// string passed to OnPropertyChanged follows the property spelling.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        int unreadMessageCount;

        /// <summary>
        /// 未读消息数
        /// </summary>
        [JsonProperty("unReadMessageCount")]
        public int UnReadMessageCount
        {
            get
            {
                return unreadMessageCount;
            }
            set
            {
                if (unreadMessageCount == value)
                    return;
                unreadMessageCount = value;
                OnPropertyChanged("UnReadMessageCount");
            }
        }
        #endregion

        #region FeedbackLevel

        /// <summary>
        /// The field is named level but backs FeedbackLevel, which is also the name raised to
        /// listeners.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        FeedbackLevel level;

        /// <summary>
        /// 紧急程度
        /// </summary>
        [JsonProperty("feedbackLevel")]
        public FeedbackLevel FeedbackLevel
        {
            get
            {
                return level;
            }
            set
            {
                if (level == value)
                    return;
                level = value;
                OnPropertyChanged("FeedbackLevel");
            }
        }
        #endregion

        #region IsRead

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        bool isRead;

        /// <summary>
        /// 已读
        /// </summary>
        [JsonProperty("isRead")]
        public bool IsRead
        {
            get
            {
                return isRead;
            }
            set
            {
                // Only a real flip between true and false raises IsRead.
                if (isRead == value)
                    return;
                isRead = value;
                OnPropertyChanged("IsRead");
            }
        }
        #endregion

        /// <summary>
        /// Called by every setter after the field is stored; being virtual, a subclass can extend
        /// it, but must raise the event itself if it does not call the base method.
        /// </summary>
        public virtual void OnPropertyChanged(string propertyName)
        {
            // Copying the delegate to a local first means a handler removed between the null check
            // and the call cannot make the call fail on null.
            var changed = PropertyChanged;
            if (changed != null)
            {
                // Handlers run synchronously on the caller's thread, before the setter returns.
                changed(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
