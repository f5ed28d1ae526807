/*
 * A follow-up template option that holds two reminder lists, system ones serialized as
 * "sysReminders" and user ones as "reminders", plus a changed flag. Assigning either list also
 * rebuilds a matching text summary through ReminderListToDisp. Every setter returns early on an
 * equal value and otherwise raises OnPropertyChanged. HasReminders, both summaries and Template
 * are kept out of JSON.
 */
using System;
using System.Collections.ObjectModel;
using Newtonsoft.Json;

namespace PostOp.Shared.ViewModels.Doctors
{

    /// <summary>
    /// 患者回访模板选项类，可包含提醒列表
    /// </summary>
    public class HasReminderItem : BaseItem
    {
        /// <summary>
        /// Nothing in this class derives this flag from the reminder lists; it changes only when
        /// assigned from outside.
        /// </summary>
        private bool _hasReminders;
        /// <summary>
        /// Gets or sets a value indicating whether this instance has reminders.
        /// </summary>
        /// <value><c>true</c> if this instance has reminders; otherwise, <c>false</c>.</value>
        [JsonIgnore]
        public bool HasReminders
        {
            get
            {
                return _hasReminders;
            }
            set
            {
                // The early return means no change notification is raised when the same value is
                // assigned again.
                if (_hasReminders == value)
                {
                    return;
                }

                _hasReminders = value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// Builds a summary by joining each reminder's Display text, with a line break followed by
        /// the line "之后" between consecutive entries but not after the last. For items A, B and C
        /// the result is A, "\r\n之后\r\n", B, the same separator, then C. A null or empty collection
        /// yields an empty string.
        /// </summary>
        public string ReminderListToDisp(ObservableCollection<ReminderItem> reminders)
        {
            string res = string.Empty;
            if (reminders != null)
            {
                for (int i = 0; i < reminders.Count; i++)
                {
                    res += reminders[i].Display;
                    // This is true for every index except the last: with Count 3, separators
                    // follow only i = 0 and i = 1.
                    if (reminders.Count - 1 > i)
                    {
                        res += "\r\n";
                        res += "之后\r\n";
                    }
                }
            }
            return res;
        }

        [JsonProperty("sysReminders")]
        public ObservableCollection<ReminderItem> SysReminders
        {
            get
            {
                return _sysReminders;
            }
            set
            {
                // This is a reference comparison, so assigning the same collection instance again
                // does not rebuild the summary.
                if (_sysReminders == value)
                {
                    return;
                }

                _sysReminders = value;
                OnPropertyChanged();
                // The summary is rebuilt only when a different collection is assigned. Adding or
                // removing items in the current collection leaves SysRemindersDisplay as it was.
                SysRemindersDisplay = ReminderListToDisp(_sysReminders);
            }
        }

        [JsonProperty("reminders")]
        public ObservableCollection<ReminderItem> Reminders
        {
            get
            {
                return _reminders;
            }
            set
            {
                if (_reminders == value)
                {
                    return;
                }

                _reminders = value;
                OnPropertyChanged();
                // Reminders follows the same rule as SysReminders: RemindersDisplay follows
                // reassignment of the collection, not edits inside it.
                RemindersDisplay = ReminderListToDisp(_reminders);
            }
        }

        /// <summary>
        /// This flag is serialized with the lists, but this class only stores it and never sets it
        /// itself.
        /// </summary>
        [JsonProperty("isReminderChanged")]
        public bool IsReminderChanged
        {
            get
            {
                return _isReminderChanged;
            }
            set
            {
                if (_isReminderChanged == value)
                {
                    return;
                }

                _isReminderChanged = value;
                OnPropertyChanged();
            }
        }

        private string _sysRemindersDisplay;

        [JsonIgnore]
        public string SysRemindersDisplay
        {
            get
            {
                return _sysRemindersDisplay;
            }
            set
            {
                // The comparison is ordinal, so strings that differ only in case count as a
                // change.
                if (string.Equals(_sysRemindersDisplay, value, StringComparison.Ordinal))
                {
                    return;
                }

                _sysRemindersDisplay = value;
                OnPropertyChanged();
            }
        }

        private string _remindersDisplay;

        [JsonIgnore]
        public string RemindersDisplay
        {
            get
            {
                return _remindersDisplay;
            }
            set
            {
                if (string.Equals(_remindersDisplay, value, StringComparison.Ordinal))
                {
                    return;
                }

                _remindersDisplay = value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// This template reference is excluded from JSON, and nothing in this class reads it.
        /// </summary>
        private FollowupTemplate _template;

        [JsonIgnore]
        public FollowupTemplate Template
        {
            get
            {
                return _template;
            }
            set
            {
                if (_template == value)
                {
                    return;
                }

                _template = value;
                OnPropertyChanged();
            }
        }

        private ObservableCollection<ReminderItem> _sysReminders;
        private ObservableCollection<ReminderItem> _reminders;
        private bool _isReminderChanged;
    }
}
