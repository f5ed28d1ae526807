/*
 * Holds one follow-up event record read from JSON and exposes it to data-bound UI, pairing event
 * and builder data with the patient's details, diagnosis and operation. Newtonsoft.Json maps each
 * property to the key in its JsonProperty attribute. Every property stores its value in a private
 * backing field. Each setter compares the incoming value with the stored one and calls
 * OnPropertyChanged only when they differ, so bound views refresh on real changes and repeated
 * equal assignments stay silent. No property is computed from another; each holds exactly what was
 * assigned or read from JSON.
 */
using PostOp.Shared.Models;
using Newtonsoft.Json;
using System.Windows.Input;
using System;
using System.Diagnostics;
using PostOp.Shared.Helpers;

namespace PostOp.Shared.Models
{
    public class FollowupDynamic : System.ComponentModel.INotifyPropertyChanged
    {
        /// <summary>
        /// Empty constructor: every backing field starts at its default, so ids are 0, strings and
        /// nullables null, IsRecent false, dates DateTime.MinValue and PatientSex the SexType
        /// member whose value is zero. When Newtonsoft fills a fresh instance through the setters,
        /// a JSON value equal to that default (for example "id": 0) raises no notification.
        /// </summary>
        public FollowupDynamic()
        {
        }

        [JsonProperty("id")]
        public long Id
        {
            get
            {
                return this._id;
            }
            set
            {
                // Store first, then notify, so a handler that reads Id back sees the new value.
                // Example: setting Id to 5 on a new object raises "Id" once; setting 5 again
                // returns without raising.
                if ((_id != value))
                {
                    this._id=value;
                    // The name is a string literal; if the property is renamed and this text is
                    // not, bindings listening for the new name never refresh.
                    OnPropertyChanged("Id");
                }
            }
        }

        [JsonProperty("caseId")]
        public long CaseId
        {
            get
            {
                return this._caseId;
            }
            set
            {
                if ((_caseId != value))
                {
                    this._caseId=value;
                    OnPropertyChanged("CaseId");
                }
            }
        }

        [JsonProperty("builderId")]
        public long BuilderId
        {
            get
            {
                return this._builderId;
            }
            set
            {
                if ((_builderId != value))
                {
                    this._builderId=value;
                    OnPropertyChanged("BuilderId");
                }
            }
        }

        [JsonProperty("eventSummary")]
        public string EventSummary
        {
            get
            {
                return this._eventSummary;
            }
            set
            {
                // Ordinal comparison counts case differences as changes ("abc" to "Abc" notifies),
                // while null to null is treated as equal and raises nothing; null to "" does
                // raise.
                if ((string.Equals(_eventSummary, value, System.StringComparison.Ordinal) != true))
                {
                    this._eventSummary=value;
                    OnPropertyChanged("EventSummary");
                }
            }
        }

        /// <summary>
        /// Reading and writing this date goes through UnixDateTimeConverter rather than
        /// Newtonsoft's default date handling; the same converter is used on OperationDate and
        /// PatientBirthday.
        /// </summary>
        [JsonProperty("eventTime"), JsonConverter(typeof(UnixDateTimeConverter))]
        public DateTime EventTime
        {
            get
            {
                return this._eventTime;
            }
            set
            {
                // DateTime equality compares ticks only and ignores Kind, so assigning the same
                // instant with a different Kind is treated as unchanged and neither stored nor
                // announced.
                if ((DateTime.Equals(_eventTime, value) != true))
                {
                    this._eventTime=value;
                    OnPropertyChanged("EventTime");
                }
            }
        }

        [JsonProperty("isRecent")]
        public bool IsRecent
        {
            get
            {
                return this._isRecent;
            }
            set
            {
                if ((_isRecent != value))
                {
                    this._isRecent=value;
                    OnPropertyChanged("IsRecent");
                }
            }
        }

        [JsonProperty("followupItemId")]
        public long? FollowupItemId
        {
            get
            {
                return this._followupItemId;
            }
            set
            {
                // Nullable.Equals treats two nulls as equal and null versus any value as
                // different, so going from 0 to null (or back) notifies, while null to null does
                // not.
                if ((Nullable.Equals<long>(_followupItemId, value) != true))
                {
                    this._followupItemId=value;
                    OnPropertyChanged("FollowupItemId");
                }
            }
        }

        [JsonProperty("builderName")]
        public string BuilderName
        {
            get
            {
                return this._builderName;
            }
            set
            {
                if ((string.Equals(_builderName, value, System.StringComparison.Ordinal) != true))
                {
                    this._builderName=value;
                    OnPropertyChanged("BuilderName");
                }
            }
        }

        [JsonProperty("builderPhoto")]
        public string BuilderPhoto
        {
            get
            {
                return this._builderPhoto;
            }
            set
            {
                if ((string.Equals(_builderPhoto, value, System.StringComparison.Ordinal) != true))
                {
                    this._builderPhoto=value;
                    OnPropertyChanged("BuilderPhoto");
                }
            }
        }

        /// <summary>
        /// Property is named UnReadNumber while its JSON key is "unreadNumber"; bindings must use
        /// the property name, JSON must use the key.
        /// </summary>
        [JsonProperty("unreadNumber")]
        public long UnReadNumber
        {
            get
            {
                return this._unReadNumber;
            }
            set
            {
                if ((_unReadNumber != value))
                {
                    this._unReadNumber=value;
                    OnPropertyChanged("UnReadNumber");
                }
            }
        }

        [JsonProperty("patientId")]
        public long PatientId
        {
            get
            {
                return this._patientId;
            }
            set
            {
                if ((_patientId != value))
                {
                    this._patientId=value;
                    OnPropertyChanged("PatientId");
                }
            }
        }

        [JsonProperty("patientName")]
        public string PatientName
        {
            get
            {
                return this._patientName;
            }
            set
            {
                if ((string.Equals(_patientName, value, System.StringComparison.Ordinal) != true))
                {
                    this._patientName=value;
                    OnPropertyChanged("PatientName");
                }
            }
        }

        [JsonProperty("patientPhoto")]
        public string PatientPhoto
        {
            get
            {
                return this._patientPhoto;
            }
            set
            {
                if ((string.Equals(_patientPhoto, value, System.StringComparison.Ordinal) != true))
                {
                    this._patientPhoto=value;
                    OnPropertyChanged("PatientPhoto");
                }
            }
        }

        [JsonProperty("firstDiagnosis")]
        public string FirstDiagnosis
        {
            get
            {
                return this._firstDiagnosis;
            }
            set
            {
                if ((string.Equals(_firstDiagnosis, value, System.StringComparison.Ordinal) != true))
                {
                    this._firstDiagnosis=value;
                    OnPropertyChanged("FirstDiagnosis");
                }
            }
        }

        /// <summary>
        /// Unlike the other keys in this class, this one starts with a capital letter, and it is
        /// written out in exactly that form when the object is serialized.
        /// </summary>
        [JsonProperty("OperationNames")]
        public string OperationNames
        {
            get
            {
                return this._operationNames;
            }
            set
            {
                if ((string.Equals(_operationNames, value, System.StringComparison.Ordinal) != true))
                {
                    this._operationNames=value;
                    OnPropertyChanged("OperationNames");
                }
            }
        }

        [JsonProperty("operationDate"), JsonConverter(typeof(UnixDateTimeConverter))]
        public DateTime OperationDate
        {
            get
            {
                return this._operationDate;
            }
            set
            {
                if ((DateTime.Equals(_operationDate, value) != true))
                {
                    this._operationDate=value;
                    OnPropertyChanged("OperationDate");
                }
            }
        }

        /// <summary>
        /// Stored as delivered; nothing here derives it from EventTime, so changing EventTime
        /// leaves this text and its binding untouched.
        /// </summary>
        [JsonProperty("eventTimeDisplay")]
        public string EventTimeDisplay
        {
            get
            {
                return this._eventTimeDisplay;
            }
            set
            {
                if ((string.Equals(_eventTimeDisplay, value, System.StringComparison.Ordinal) != true))
                {
                    this._eventTimeDisplay=value;
                    OnPropertyChanged("EventTimeDisplay");
                }
            }
        }

        [JsonProperty("patientBirthday"), JsonConverter(typeof(UnixDateTimeConverter))]
        public DateTime PatientBirthday
        {
            get
            {
                return this._patientBirthday;
            }
            set
            {
                if ((DateTime.Equals(_patientBirthday, value) != true))
                {
                    this._patientBirthday=value;
                    OnPropertyChanged("PatientBirthday");
                }
            }
        }

        [JsonProperty("patientSex")]
        public SexType PatientSex
        {
            get
            {
                return this._patientSex;
            }
            set
            {
                if ((_patientSex != value))
                {
                    this._patientSex=value;
                    OnPropertyChanged("PatientSex");
                }
            }
        }

        /// <summary>
        /// Kept independently of PatientBirthday; setting the birthday does not recompute or clear
        /// the age.
        /// </summary>
        [JsonProperty("patientAge")]
        public int? PatientAge
        {
            get
            {
                return this._patientAge;
            }
            set
            {
                if ((Nullable.Equals<int>(_patientAge, value) != true))
                {
                    this._patientAge=value;
                    OnPropertyChanged("PatientAge");
                }
            }
        }

        /// <summary>
        /// A plain string, separate from the DateTime OperationDate; neither value is derived from
        /// the other.
        /// </summary>
        [JsonProperty("postOperationDate")]
        public string PostOperationDate
        {
            get
            {
                return this._postOperationDate;
            }
            set
            {
                if ((string.Equals(_postOperationDate, value, System.StringComparison.Ordinal) != true))
                {
                    this._postOperationDate=value;
                    OnPropertyChanged("PostOperationDate");
                }
            }
        }

        /// <summary>
        /// JsonIgnore keeps the command out of both serialization and deserialization, so it stays
        /// null until code assigns it after the object is built.
        /// </summary>
        [JsonIgnore]
        public ICommand GoToFollowItemDetailCommand
        {
            get
            {
                return this._goToFollowItemDetailCommand;
            }
            set
            {
                // Reference comparison: assigning a different command object always notifies, even
                // if it behaves identically, and reassigning the same instance does not.
                if ((object.ReferenceEquals(_goToFollowItemDetailCommand, value) != true))
                {
                    this._goToFollowItemDetailCommand=value;
                    OnPropertyChanged("GoToFollowItemDetailCommand");
                }
            }
        }

        /// <summary>
        /// Hiding each backing field from debugger windows leaves only the public properties
        /// visible, so a field and its property do not show up twice.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private long _id;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private long _caseId;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private long _builderId;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _eventSummary;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime _eventTime;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool _isRecent;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private long? _followupItemId;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _builderName;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _builderPhoto;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private long _unReadNumber;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private long _patientId;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _patientName;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _patientPhoto;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _firstDiagnosis;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _operationNames;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime _operationDate;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _eventTimeDisplay;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime _patientBirthday;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private SexType _patientSex;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _patientAge;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _postOperationDate;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private ICommand _goToFollowItemDetailCommand;

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Virtual so a subclass can change how change notices are raised; every setter goes
        /// through here, and nothing is raised when no handler is subscribed.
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
