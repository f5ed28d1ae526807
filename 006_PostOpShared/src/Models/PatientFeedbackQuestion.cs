/*
 * Models one feedback question and its possible answers as bindable objects read from JSON. A
 * question's kind comes from Widget and JudgeRole, and the derived flags and TitleExt are
 * re-announced whenever either changes. Assigning Items links each answer back to its question and
 * subscribes to it, so choosing or clearing an answer updates NeedToDisableIds and NeedToEnableIds
 * from that answer's WillDisable list. HasAnswer selects or toggles answers according to the
 * widget and keeps IsAnswered current. OnPropertyChanged also keeps IsAnswered current for typed
 * answers.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using Newtonsoft.Json;

namespace PostOp.Shared.Models
{
    public class PatientFeedbackQuestion : INotifyPropertyChanged
    {
        public PatientFeedbackQuestion()
        { }

        private string _id;
        [JsonProperty("id")]
        public string Id
        {
            get { return _id; }
            set
            {
                if (String.Equals(_id, value, StringComparison.Ordinal)) return;

                _id = value;

                OnPropertyChanged("Id");
            }
        }

        private string _title;
        [JsonProperty("title")]
        public string Title
        {
            get { return _title; }
            set
            {
                if (String.Equals(_title, value, StringComparison.Ordinal)) return;

                _title = value;

                // TitleExt is derived from Title, so it is announced alongside it; a binding on
                // TitleExt would otherwise keep showing the old title.
                OnPropertyChanged("TitleExt");
                OnPropertyChanged("Title");
            }
        }

        [JsonIgnore]
        public string TitleExt
        {
            get
            {
                // For example, Title "Pain" with Widget "checkbox" gives "Pain (多选)", and Widget
                // "Radio" gives "Pain (单选)" because the comparison here lowercases Widget.
                // IsChoiceQuestion compares Widget case-sensitively, though, so "Radio" alone
                // would not reach this branch.
                if (IsChoiceQuestion)
                    return string.Format("{0} ({1})", Title, this.Widget.ToLower() == "radio" ? "单选" : "多选");
                return this.Title;
            }
        }

        private string _display;
        [JsonProperty("display")]
        public string Display
        {
            get { return _display; }
            set
            {
                if (String.Equals(_display, value, StringComparison.Ordinal)) return;

                _display = value;

                OnPropertyChanged("Display");
            }
        }

        private string _judgeRole;

        [JsonProperty("judgeRole")]
        public string JudgeRole
        {
            get { return _judgeRole; }
            set
            {
                if (String.Equals(_judgeRole, value, StringComparison.Ordinal)) return;

                _judgeRole = value;

                // JudgeRole feeds all three kind flags and, through IsChoiceQuestion, TitleExt, so
                // each is re-announced before JudgeRole itself.
                OnPropertyChanged("IsChoiceQuestion");
                OnPropertyChanged("TitleExt");
                OnPropertyChanged("IsEssayQuestion");
                OnPropertyChanged("IsMediaQuestion");

                OnPropertyChanged("JudgeRole");
            }
        }

        private string _widget;

        /// <summary>
        /// 问题类型
        /// </summary>
        [JsonProperty("widget")]
        public string Widget
        {
            get { return _widget; }
            set
            {
                if (String.Equals(_widget, value, StringComparison.Ordinal)) return;

                _widget = value;

                // Widget affects TitleExt, IsChoiceQuestion and IsEssayQuestion but not
                // IsMediaQuestion, which reads only JudgeRole.
                OnPropertyChanged("TitleExt");
                OnPropertyChanged("IsChoiceQuestion");
                OnPropertyChanged("IsEssayQuestion");
                OnPropertyChanged("Widget");
            }
        }

        private List<PatientFeedbackAnswer> _items;

        [JsonProperty("items")]
        public List<PatientFeedbackAnswer> Items
        {
            get { return _items; }
            set
            {
                if (_items == value) return;

                _items = value;

                OnPropertyChanged("Items");

                // Only the answers present in the list when it is assigned get the back-reference
                // and the Chosen listener. Answers added to the same list object later are not
                // wired, so the list must be replaced rather than appended to. Setting Question on
                // each answer also refreshes that answer's image-source bindings.
                if (_items != null)
                {
                    foreach (var item in _items)
                    {
                        item.Question = this;
                        item.PropertyChanged += AnswerPropertyChanged;
                    }
                }
            }
        }

        [JsonIgnore]
        public bool IsChoiceQuestion
        {
            get
            {
                // A JudgeRole of "doctor" in any letter case overrides the widget. Such a question
                // is never a choice or essay question and is instead reported as a media question.
                if (!string.IsNullOrEmpty(JudgeRole) && JudgeRole.ToLower() == "doctor")
                    return false;

                if (this.Widget == "radio" || this.Widget == "checkbox")
                    return true;

                return false;
            }
        }

        [JsonIgnore]
        public bool IsEssayQuestion
        {
            get
            {
                if (!string.IsNullOrEmpty(JudgeRole) && JudgeRole.ToLower() == "doctor")
                    return false;

                if (this.Widget == "input")
                    return true;

                return false;
            }
        }

        [JsonIgnore]
        public bool IsMediaQuestion
        {
            get
            {
                if (!string.IsNullOrEmpty(JudgeRole) && JudgeRole.ToLower() == "doctor")
                    return true;

                return false;
            }
        }
        private List<string> _needToDisableIds;
        [JsonIgnore]
        public List<string> NeedToDisableIds
        {
            get { return _needToDisableIds; }
            // The private setter means only AnswerPropertyChanged assigns these lists. Change
            // detection is by reference, so reassigning the same list instance raises nothing.
            private set
            {
                if (_needToDisableIds == value) return;

                _needToDisableIds = value;

                OnPropertyChanged("NeedToDisableIds");
            }
        }

        private List<string> _needToEnableIds;
        [JsonIgnore]
        public List<string> NeedToEnableIds
        {
            get { return _needToEnableIds; }
            private set
            {
                if (_needToEnableIds == value) return;

                _needToEnableIds = value;

                OnPropertyChanged("NeedToEnableIds");
            }
        }

        private bool _isAnswered;
        [JsonIgnore]
        public bool IsAnswered
        {
            get { return _isAnswered; }
            // The private setter means IsAnswered is written only by OnPropertyChanged, for essay
            // answers, and by HasAnswer, for all widgets.
            private set
            {
                if (_isAnswered == value) return;

                _isAnswered = value;

                OnPropertyChanged("IsAnswered");
            }
        }

        private bool _disabled;
        /// <summary>
        /// The JSON key is "disable", not "disabled".
        /// </summary>
        [JsonProperty("disable")]
        public bool Disabled
        {
            get { return _disabled; }
            set
            {
                if (_disabled == value) return;

                _disabled = value;

                OnPropertyChanged("Disabled");
            }
        }

        private void AnswerPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Reacts only to Chosen changes, and only for answers with a non-empty WillDisable
            // list; other answers leave both lists as they were. Choosing such an answer makes its
            // list the ids to disable and empties the enable list. Clearing it does the reverse,
            // so the same ids become the ones to enable.
            if (e.PropertyName == "Chosen")
            {
                var answer = sender as PatientFeedbackAnswer;
                if (answer.WillDisable != null && answer.WillDisable.Count > 0)
                {
                    if (answer.Chosen)
                    {
                        this.NeedToDisableIds = answer.WillDisable;
                        this.NeedToEnableIds = new List<string>();
                    }
                    else
                    {
                        this.NeedToDisableIds = new List<string>();
                        this.NeedToEnableIds = answer.WillDisable;
                    }
                }
            }
        }

        private PatientFeedbackContent _content;
        [JsonIgnore]
        public PatientFeedbackContent Content
        {
            get { return _content; }
            set
            {
                // Compared by reference, so an equal but distinct content object still counts as a
                // change.
                if (ReferenceEquals(_content, value)) return;

                _content = value;

                OnPropertyChanged("Content");
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        public virtual void OnPropertyChanged(string propertyName)
        {
            // For essay questions, a change to Answer first recomputes IsAnswered: a null or empty
            // answer gives false, and any text gives true. The IsAnswered event is therefore
            // raised before the Answer event.
            if (propertyName == "Answer" && IsEssayQuestion)
            {
                if (!String.IsNullOrEmpty(this.Answer))
                {
                    this.IsAnswered = true;
                }
                else
                {
                    this.IsAnswered = false;
                }
            }

            var temp = PropertyChanged;
            if (temp != null)
                temp(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// Widget is lowercased here, so it must not be null. For input questions, IsAnswered is
        /// read from Answer and the method returns false. For checkbox questions, the given
        /// answer's Chosen is flipped, IsAnswered becomes true if any item is still chosen, and the
        /// method returns false. Every other widget is handled as single choice and returns true.
        /// </summary>
        public bool HasAnswer(PatientFeedbackAnswer answer)
        {
            bool rel = true;
            if (Widget.ToLower() == "input")
            {
                rel = false;
                IsAnswered = !String.IsNullOrEmpty(Answer);
            }
            else if (Widget.ToLower() == "checkbox")
            {
                rel = false;
                // For example, with A chosen and B not, HasAnswer(A) clears A; no item is then
                // chosen, so IsAnswered becomes false.
                answer.Chosen = !answer.Chosen;
                IsAnswered = (Items.FirstOrDefault(a => a.Chosen == true) != null);
            }
            else
            {
                // Picking the already chosen answer returns at once, with no events and IsAnswered
                // unchanged.
                if (answer.Chosen)
                    return true;
                // The previously chosen answer is cleared before the new one is set. Each Chosen
                // change reaches AnswerPropertyChanged, so the old answer's ids move to
                // NeedToEnableIds first, and then the new answer's WillDisable, if non-empty,
                // becomes NeedToDisableIds. Only the first chosen item found is cleared.
                var choseAnswer = Items.FirstOrDefault(a => a.Chosen == true);
                if (choseAnswer != null)
                    choseAnswer.Chosen = false;
                answer.Chosen = true;
                IsAnswered = true;
            }

            return rel;
        }

        private string _answer;

        [JsonProperty("answer")]
        public string Answer
        {
            get { return _answer; }
            set
            {
                // Ordinal comparison means a change of letter case counts as a new answer and goes
                // through the IsAnswered recomputation in OnPropertyChanged.
                if (String.Equals(_answer, value, StringComparison.Ordinal)) return;

                _answer = value;

                OnPropertyChanged("Answer");
            }
        }
    }

    public class PatientFeedbackAnswer : INotifyPropertyChanged
    {
        public PatientFeedbackAnswer()
        { }

        private string _id;
        [JsonProperty("id")]
        public string Id
        {
            get { return _id; }
            set
            {
                if (String.Equals(_id, value, StringComparison.Ordinal)) return;

                _id = value;

                OnPropertyChanged("Id");
            }
        }

        private string _title;
        [JsonProperty("title")]
        public string Title
        {
            get { return _title; }
            set
            {
                if (String.Equals(_title, value, StringComparison.Ordinal)) return;

                _title = value;

                OnPropertyChanged("Title");
            }
        }

        private string _display;
        [JsonProperty("display")]
        public string Display
        {
            get { return _display; }
            set
            {
                if (String.Equals(_display, value, StringComparison.Ordinal)) return;

                _display = value;

                OnPropertyChanged("Display");
            }
        }

        private string _level;
        [JsonProperty("level")]
        public string Level
        {
            get { return _level; }
            set
            {
                if (String.Equals(_level, value, StringComparison.Ordinal)) return;

                _level = value;

                OnPropertyChanged("Level");
            }
        }

        private bool _emergency;
        [JsonProperty("emergency")]
        public bool Emergency
        {
            get { return _emergency; }
            set
            {
                if (_emergency == value) return;

                _emergency = value;

                OnPropertyChanged("Emergency");
            }
        }

        private bool _chosen;
        [JsonProperty("chosen")]
        public bool Chosen
        {
            get { return _chosen; }
            set
            {
                // The "Chosen" notification raised here is what the owning question listens to in
                // order to update its disable and enable id lists.
                if (_chosen == value) return;

                _chosen = value;

                OnPropertyChanged("Chosen");
            }
        }

        private string _category;
        [JsonProperty("category")]
        public string Category
        {
            get { return _category; }
            set
            {
                if (String.Equals(_category, value, StringComparison.Ordinal)) return;

                _category = value;

                OnPropertyChanged("Category");
            }
        }

        private List<string> _willDisable;
        [JsonProperty("willDisable")]
        public List<string> WillDisable
        {
            get { return _willDisable; }
            set
            {
                // Compared by reference; the owning question may hold this same list instance as
                // NeedToDisableIds or NeedToEnableIds.
                if (_willDisable == value) return;

                _willDisable = value;

                OnPropertyChanged("WillDisable");
            }
        }


        [JsonIgnore]
        public string OnImageSource
        {
            get
            {
                var result = "survey_btn_off.png";
                // Reads Question.Widget, so Question must already be set, as the question's Items
                // setter does; the getter yields "survey_btn_on.png".
                if ("radio".Equals(Question.Widget))
                {
                    result = "survey_btn_on.png";
                }
                else
                {
                    result = "survey_btn_on.png";
                }
                return result;
            }
        }
        [JsonIgnore]
        public string OffImageSource
        {
            get
            {
                var result = "survey_btn_off.png";
                // Also reads Question.Widget and needs Question set; the getter yields
                // "survey_btn_off.png".
                if ("radio".Equals(Question.Widget))
                {
                    result = "survey_btn_off.png";
                }
                else
                {
                    result = "survey_btn_off.png";
                }
                return result;
            }
        }

        private PatientFeedbackQuestion _question;

        [JsonIgnore]
        public PatientFeedbackQuestion Question
        {
            get { return _question; }
            set
            {
                if (ReferenceEquals(_question, value)) return;

                _question = value;
                // Both image sources read Question, so they are re-announced whenever the owning
                // question changes.
                OnPropertyChanged("OnImageSource");
                OnPropertyChanged("OffImageSource");
                OnPropertyChanged("Question");
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        public virtual void OnPropertyChanged(string propertyName)
        {
            var temp = PropertyChanged;
            if (temp != null)
                temp(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
