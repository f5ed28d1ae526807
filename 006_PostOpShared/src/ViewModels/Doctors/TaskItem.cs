/*
 * Defines observable, JSON-mapped view models for a doctor's task. TaskItem holds a task's fields
 * and its list of AnswerItem choices, AnswerItem turns a level string into a FeedbackLevel, and
 * ReminderItem holds schedule fields. Every setter returns early on an unchanged value and
 * otherwise stores it and raises a change notification by property name, so bound views refresh
 * only on real changes. Newtonsoft.Json attributes fix each property's JSON key, while Parent and
 * FeedbackLevel stay out of JSON. TaskItem also checks the title length whenever a Title change is
 * reported while it sits under a medical or examination category.
 */
using System;
using System.Collections.ObjectModel;
using PostOp.Shared.Models;
using Mirolor.XCore;
using Mirolor.XCore.Services;
using Newtonsoft.Json;

namespace PostOp.Shared.ViewModels.Doctors
{
    /// <summary>
    /// A single task inside a category, with medicine details, answer choices and the reminder data
    /// it gets from HasReminderItem.
    /// </summary>
    public class TaskItem : HasReminderItem
    {
        /// <summary>
        /// When Newtonsoft.Json builds a task, this constructor runs first, so a task whose JSON
        /// lacks "widget" keeps "radio" and Chosen starts true.
        /// </summary>
        public TaskItem()
        {
            Widget = "radio";
            Chosen = true;
        }

        private CategoryItem parent;
        /// <summary>
        /// Left out of JSON, so a deserialized task has a null Parent until the owner assigns it,
        /// and the title check below is skipped until then.
        /// </summary>
        [JsonIgnore]
        public CategoryItem Parent
        {
            get { return parent; }
            set
            {
                if (parent == value)
                    return;
                parent = value;
                OnPropertyChanged("Parent");
            }
        }

        private string sysId;
        [JsonProperty("sysId")]
        public string SysId
        {
            get { return sysId; }
            set
            {
                // String setters compare ordinally and ignore case, so a change in case alone is
                // dropped: with sysId "ab12", setting "AB12" keeps "ab12" and raises nothing.
                if (string.Equals(sysId, value, StringComparison.OrdinalIgnoreCase))
                    return;
                sysId = value;
                OnPropertyChanged("SysId");
            }
        }

        private Guides guides;
        [JsonProperty("guides")]
        public Guides Guides
        {
            get { return guides; }
            set
            {
                if (guides == value)
                    return;
                guides = value;
                OnPropertyChanged("Guides");
            }
        }

        private string category;
        [JsonProperty("category")]
        public string Category
        {
            get { return category; }
            set
            {
                if (string.Equals(category, value, StringComparison.OrdinalIgnoreCase))
                    return;
                category = value;
                OnPropertyChanged("Category");
            }
        }

        private bool hasMedicine;
        [JsonProperty("hasMedicine")]
        public bool HasMedicine
        {
            get { return hasMedicine; }
            set
            {
                if (hasMedicine == value)
                    return;
                hasMedicine = value;
                OnPropertyChanged("HasMedicine");
            }
        }

        private string usage;
        [JsonProperty("usage")]
        public string Usage
        {
            get { return usage; }
            set
            {
                if (string.Equals(usage, value, StringComparison.OrdinalIgnoreCase))
                    return;
                usage = value;
                OnPropertyChanged("Usage");
            }
        }

        private string duration;
        [JsonProperty("duration")]
        public string Duration
        {
            get { return duration; }
            set
            {
                if (string.Equals(duration, value, StringComparison.OrdinalIgnoreCase))
                    return;
                duration = value;
                OnPropertyChanged("Duration");
            }
        }

        private string amountUsed;
        [JsonProperty("amountUsed")]
        public string AmountUsed
        {
            get { return amountUsed; }
            set
            {
                if (string.Equals(amountUsed , value, StringComparison.OrdinalIgnoreCase))
                    return;
                amountUsed = value;
                OnPropertyChanged("AmountUsed");
            }
        }

        /// <summary>
        /// Serialized under the key "items". Replacing the whole collection raises AnswerItems;
        /// adding to or removing from the existing collection raises only the collection's own
        /// events.
        /// </summary>
        private ObservableCollection<AnswerItem> answerItems;
        [JsonProperty("items")]
        public ObservableCollection<AnswerItem> AnswerItems
        {
            get { return answerItems; }
            set
            {
                if (answerItems == value)
                    return;
                answerItems = value;
                OnPropertyChanged("AnswerItems");
            }
        }

        private string widget;
        [JsonProperty("widget")]
        public string Widget
        {
            get { return widget; }
            set
            {
                if (string.Equals(widget, value, StringComparison.OrdinalIgnoreCase))
                    return;
                widget = value;
                OnPropertyChanged("Widget");
            }
        }

        private string judgeRole;
        [JsonProperty("judgeRole")]
        public string JudgeRole
        {
            get { return judgeRole; }
            set
            {
                if (string.Equals(judgeRole, value, StringComparison.OrdinalIgnoreCase))
                    return;
                judgeRole = value;
                OnPropertyChanged("JudgeRole");
            }
        }

        /// <summary>
        /// Runs for every notification this object raises, including the base class's, and after
        /// the base handling adds a title length rule for medical and examination categories.
        /// </summary>
        public override void OnPropertyChanged(string propertyName)
        {
            base.OnPropertyChanged(propertyName);
            if (propertyName == "Title" && !string.IsNullOrEmpty(Title) && Parent != null)
            {
                // The category match here is exact and case-sensitive, unlike the setters'
                // comparisons, so "Medical" does not trigger the check.
                if (Parent.Category == "medical" || Parent.Category == "examination")
                {
                    // Fires for titles of 100 or more characters; a 99-character title passes.
                    if (Title.Length > 99)
                    {
                        ObjectContainer.Resolve<IDialogService>().Toast("项目标题不能大于100个字符", 3, null, MaskType.Black, true);
                        // A 120-character title is cut to its first 98 characters and written back
                        // through Title, after a three-second toast.
                        Title = Title.Substring(0, 98);
                        return;
                    }
                }
            }

        }

    }

    /// <summary>
    /// One selectable answer of a task, whose Level string drives a colour-coded FeedbackLevel.
    /// </summary>
    public class AnswerItem : BaseItem
    {
        private string level;
        [JsonProperty("level")]
        public string Level
        {
            get { return level; }
            set
            {
                if (string.Equals(level, value, StringComparison.OrdinalIgnoreCase))
                    return;
                level = value;
                OnPropertyChanged("Level");
                // The mapping is case-sensitive, so "Green" or null both give NoAnswer. Because
                // the setter above ignores case, changing "green" to "GREEN" returns early and
                // FeedbackLevel stays Green.
                switch (level)
                {
                    case "green":
                        FeedbackLevel = FeedbackLevel.Green;
                        break;
                    case "yellow":
                        FeedbackLevel = FeedbackLevel.Yellow;
                        break;
                    case "red":
                        FeedbackLevel = FeedbackLevel.Red;
                        break;
                    default:
                        FeedbackLevel = FeedbackLevel.NoAnswer;
                        break;
                }
            }
        }

        /// <summary>
        /// Derived from Level and left out of JSON, so after deserialization it comes from the
        /// Level setter rather than from the payload.
        /// </summary>
        private FeedbackLevel feedbackLevel;
        [JsonIgnore]
        public FeedbackLevel FeedbackLevel
        {
            get { return feedbackLevel; }
            set
            {
                if (feedbackLevel == value)
                    return;
                feedbackLevel = value;
                OnPropertyChanged("FeedbackLevel");
            }
        }
    }

    /// <summary>
    /// Schedule data for a reminder, kept as raw strings and integer lists as they appear in JSON.
    /// </summary>
    public class ReminderItem : BaseItem
    {
        private string type;
        [JsonProperty("type")]
        public string Type
        {
            get { return type; }
            set
            {
                if (string.Equals(type, value, StringComparison.OrdinalIgnoreCase))
                    return;
                type = value;
                OnPropertyChanged("Type");
            }
        }

        /// <summary>
        /// Replacing the list raises Day; editing items in place raises only the collection's own
        /// events. Month behaves the same way.
        /// </summary>
        private ObservableCollection<int> day;
        [JsonProperty("day")]
        public ObservableCollection<int> Day
        {
            get { return day; }
            set
            {
                if (day == value)
                    return;
                day = value;
                OnPropertyChanged("Day");
            }
        }

        private ObservableCollection<int> month;
        [JsonProperty("month")]
        public ObservableCollection<int> Month
        {
            get { return month; }
            set
            {
                if (month == value)
                    return;
                month = value;
                OnPropertyChanged("Month");
            }
        }

        /// <summary>
        /// Duration reads and writes the JSON key "interval", while Interval below uses "duration",
        /// so each name in code pairs with the other name in JSON.
        /// </summary>
        private string duration;
        [JsonProperty("interval")]
        public string Duration
        {
            get { return duration; }
            set
            {
                if (string.Equals(duration, value, StringComparison.OrdinalIgnoreCase))
                    return;
                duration = value;
                OnPropertyChanged("Duration");
            }
        }

        private string interval;
        [JsonProperty("duration")]
        public string Interval
        {
            get { return interval; }
            set
            {
                if (string.Equals(interval, value, StringComparison.OrdinalIgnoreCase))
                    return;
                interval = value;
                OnPropertyChanged("Interval");
            }
        }

        private string start;
        [JsonProperty("start")]
        public string Start
        {
            get { return start; }
            set
            {
                if (string.Equals(start, value, StringComparison.OrdinalIgnoreCase))
                    return;
                start = value;
                OnPropertyChanged("Start");
            }
        }
    }
}
