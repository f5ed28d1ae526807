/*
 * Holds one statistic entry, a count with its display text, url, code and category, read from JSON
 * through Newtonsoft. The same entry also keeps UI-only selection and visibility flags plus a tap
 * command. Each setter stores the new value and then raises PropertyChanged only when it differs
 * from the current one, so bound views refresh once per real change and repeated equal assignments
 * stay silent.
 */
using PostOp.Shared.Models;
using Newtonsoft.Json;
using System.Windows.Input;
using System;
using System.Diagnostics;

namespace PostOp.Shared.Models
{
    public partial class PatientsStatistics : System.ComponentModel.INotifyPropertyChanged
    {
        public PatientsStatistics()
        {
        }

        /// <summary>
        /// Value-type comparison: setting Count from 3 to 3 raises nothing, and 3 to 4 raises
        /// "Count" after the field is stored.
        /// </summary>
        [JsonProperty("count")]
        public int Count
        {
            get
            {
                return this._count;
            }
            set
            {
                if ((_count != value))
                {
                    this._count=value;
                    OnPropertyChanged("Count");
                }
            }
        }

        [JsonProperty("display")]
        public string Display
        {
            get
            {
                return this._display;
            }
            set
            {
                // Ordinal, case-sensitive comparison; null to null counts as unchanged, while null
                // to "" is a change and notifies.
                if ((string.Equals(_display, value, System.StringComparison.Ordinal) != true))
                {
                    this._display=value;
                    OnPropertyChanged("Display");
                }
            }
        }

        [JsonProperty("url")]
        public string Url
        {
            get
            {
                return this._url;
            }
            set
            {
                if ((string.Equals(_url, value, System.StringComparison.Ordinal) != true))
                {
                    this._url=value;
                    OnPropertyChanged("Url");
                }
            }
        }

        [JsonProperty("code")]
        public string Code
        {
            get
            {
                return this._code;
            }
            set
            {
                if ((string.Equals(_code, value, System.StringComparison.Ordinal) != true))
                {
                    this._code=value;
                    OnPropertyChanged("Code");
                }
            }
        }

        [JsonProperty("category")]
        public string Category
        {
            get
            {
                return this._category;
            }
            set
            {
                if ((string.Equals(_category, value, System.StringComparison.Ordinal) != true))
                {
                    this._category=value;
                    OnPropertyChanged("Category");
                }
            }
        }

        /// <summary>
        /// Not part of the JSON; it holds view state that only code sets, starting false on every
        /// new instance.
        /// </summary>
        [JsonIgnore]
        public bool HideDetail
        {
            get
            {
                return this._hideDetail;
            }
            set
            {
                if ((_hideDetail != value))
                {
                    this._hideDetail=value;
                    OnPropertyChanged("HideDetail");
                }
            }
        }

        /// <summary>
        /// Also view-only state: deserialization never sets it, so freshly read entries all start
        /// unselected.
        /// </summary>
        [JsonIgnore]
        public bool IsSelected
        {
            get
            {
                return this._isSelected;
            }
            set
            {
                if ((_isSelected != value))
                {
                    this._isSelected=value;
                    OnPropertyChanged("IsSelected");
                }
            }
        }

        /// <summary>
        /// Unlike HideDetail and IsSelected, this carries no JsonIgnore, so Newtonsoft treats it as
        /// a member under the name TappedCommand. Change detection is by reference: a new command
        /// instance always notifies.
        /// </summary>
        public ICommand TappedCommand
        {
            get
            {
                return this._tappedCommand;
            }
            set
            {
                if ((object.ReferenceEquals(_tappedCommand, value) != true))
                {
                    this._tappedCommand=value;
                    OnPropertyChanged("TappedCommand");
                }
            }
        }

        /// <summary>
        /// Backing fields are hidden from debugger windows so only the public properties are
        /// listed.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int _count;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _display;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _url;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _code;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _category;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool _hideDetail;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool _isSelected;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private ICommand _tappedCommand;

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Raises only when at least one handler is subscribed; setters call it after storing, so a
        /// handler reading the property sees the new value.
        /// </summary>
        public virtual void OnPropertyChanged(string propertyName)
        {
            if ((this.PropertyChanged != null))
            {
                this.PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
