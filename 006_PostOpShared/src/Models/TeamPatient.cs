/*
 * Holds one patient's record within a care team as a bindable model that Newtonsoft.Json fills
 * from camel-case keys. Each public setter compares the new value with its backing field, returns
 * early when they match, and otherwise stores it and raises PropertyChanged. Some setters also
 * announce derived properties: Id refreshes UserPhoto, Status refreshes StatusDisplay, and
 * CreatedTime and LastModifiedTime refresh StatusTime. The StatusDisplay getter also writes
 * ActionDisplay and StatusColor. Those two values therefore change only when something reads
 * StatusDisplay, which a binding normally does right after Status raises its StatusDisplay
 * notification.
 */
using Newtonsoft.Json;
using PostOp.Shared.Helpers;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;

namespace PostOp.Shared.Models
{
    /// <summary>
    /// Implements INotifyPropertyChanged so that bound views update when any property is assigned.
    /// Every setter routes through OnPropertyChanged at the bottom of the class and passes the
    /// property name as a literal string, so renaming a property also means editing that string.
    /// </summary>
    public class TeamPatient: INotifyPropertyChanged
    {
        /// <summary>
        /// Hides the backing field from the debugger's variable view, so only the public property
        /// is listed. The same attribute is placed on nearly every backing field below.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int _caseId;


        [JsonProperty(PropertyName = "caseId")]
        public int CaseId
        {
            get
            {
                return _caseId;
            }
            set
            {
                // Returning early on an equal value means no PropertyChanged event fires when
                // nothing changed. This matters when a binding writes back the value it has just
                // read, because otherwise it could trigger an endless exchange of updates.
                if (_caseId == value)
                {
                    return;
                }
                _caseId = value;
                OnPropertyChanged("CaseId");
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int _patientId;

        [JsonProperty(PropertyName = "patientId")]
        public int PatientId
        {
            get
            {
                return _patientId;
            }
            set
            {
                if (_patientId == value)
                {
                    return;
                }
                _patientId = value;
                OnPropertyChanged("PatientId");
            }
        }
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _userName;

        [JsonProperty(PropertyName = "userName")]
        public string UserName
        {
            get
            {
                return _userName;
            }
            set
            {
                // The comparison is ordinal, so strings that differ only in case or accents count
                // as a change and raise an event. Two nulls compare equal, so assigning null to a
                // null field does nothing.
                if (string.Equals(_userName, value, StringComparison.Ordinal))
                {
                    return;
                }
                _userName = value;
                OnPropertyChanged("UserName");
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private SexType _sex;

        [JsonProperty(PropertyName = "sex")]
        public SexType Sex
        {
            get
            {
                return _sex;
            }
            set
            {
                if (_sex == value)
                {
                    return;
                }
                _sex = value;
                OnPropertyChanged("Sex");
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _mobile;

        [JsonProperty(PropertyName = "mobile")]
        public string Mobile
        {
            get
            {
                return _mobile;
            }
            set
            {
                if (string.Equals(_mobile, value, StringComparison.Ordinal))
                {
                    return;
                }
                _mobile = value;
                OnPropertyChanged("Mobile");
            }
        }
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _idNumber;

        [JsonProperty(PropertyName = "idNumber")]
        public string IdNumber
        {
            get
            {
                return _idNumber;
            }
            set
            {
                if (string.Equals(_idNumber, value, StringComparison.Ordinal))
                {
                    return;
                }
                _idNumber = value;
                OnPropertyChanged("IdNumber");
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _region;

        [JsonProperty(PropertyName = "region")]
        public string Region
        {
            get
            {
                return _region;
            }
            set
            {
                if (string.Equals(_region, value, StringComparison.Ordinal))
                {
                    return;
                }
                _region = value;
                OnPropertyChanged("Region");
            }
        }
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _regionFullName;

        [JsonProperty(PropertyName = "regionFullName")]
        public string RegionFullName
        {
            get
            {
                return _regionFullName;
            }
            set
            {
                if (string.Equals(_regionFullName, value, StringComparison.Ordinal))
                {
                    return;
                }
                _regionFullName = value;
                OnPropertyChanged("RegionFullName");
            }
        }


        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _address;

        [JsonProperty(PropertyName = "address")]
        public string Address
        {
            get
            {
                return _address;
            }
            set
            {
                if (string.Equals(_address, value, StringComparison.Ordinal))
                {
                    return;
                }
                _address = value;
                OnPropertyChanged("Address");
            }
        }
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _age;

        [JsonProperty(PropertyName = "age")]
        public int? Age
        {
            get
            {
                return _age;
            }
            set
            {
                // object.Equals boxes both nullable ints before comparing. Null against null is
                // treated as equal and raises nothing, null against 5 counts as a change, and 5
                // against 5 is equal.
                if (Equals(_age, value))
                {
                    return;
                }
                _age = value;
                OnPropertyChanged("Age");
            }
        }
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime? _birthday;

        /// <summary>
        /// The JSON value is read and written through UnixDateTimeConverter instead of Newtonsoft's
        /// default date handling. The same converter is used on every date property in this class.
        /// </summary>
        [JsonProperty(PropertyName = "birthday")]
        [JsonConverter(typeof(UnixDateTimeConverter))]
        public DateTime? Birthday
        {
            get
            {
                return _birthday;
            }
            set
            {
                if (Equals(_birthday, value))
                {
                    return;
                }
                _birthday = value;
                OnPropertyChanged("Birthday");
            }
        }


        /// <summary>
        /// Holds only the photo value that was actually assigned. The getter substitutes a
        /// placeholder image name when this field is null or empty, and the setter compares against
        /// this raw field, not against the placeholder.
        /// </summary>
        private string userPhoto;

        [JsonProperty(PropertyName = "userPhoto")]
        public string UserPhoto
        {
            get
            {
                
                // A non-empty stored photo is always returned unchanged. Only a null or empty
                // value falls through to the placeholder choice below.
                if (!string.IsNullOrEmpty(userPhoto))
                {
                    return userPhoto;
                }
                else
                {
                    // The placeholder depends on Id. While Id is still 0 the getter returns
                    // "ic_archives.png", and once Id is, for example, 42 it returns
                    // "ic_default.png". This dependency is why the Id setter also raises a
                    // UserPhoto notification.
                    if (Id == 0)
                    {
                        return "ic_archives.png";
                    }
                    else
                    {
                        return "ic_default.png";
                    }
                }
            }
            // Assigning "ic_default.png" explicitly stores it in the field. The getter then
            // returns that value even after Id changes, because the field is no longer empty.
            set
            {
                if (string.Equals(userPhoto, value, StringComparison.Ordinal))
                {
                    return;
                }
                userPhoto = value;
                OnPropertyChanged("UserPhoto");
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _teamName;

        [JsonProperty(PropertyName = "teamName")]
        public string TeamName
        {
            get
            {
                return _teamName;
            }
            set
            {
                if (string.Equals(_teamName, value, StringComparison.Ordinal))
                {
                    return;
                }
                _teamName = value;
                OnPropertyChanged("TeamName");
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private long _teamCode;

        [JsonProperty(PropertyName = "teamCode")]
        public long TeamCode
        {
            get
            {
                return _teamCode;
            }
            set
            {
                if (_teamCode == value)
                {
                    return;
                }
                _teamCode = value;
                OnPropertyChanged("TeamCode");
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private long _teamId;

        [JsonProperty(PropertyName = "teamId")]
        public long TeamId
        {
            get
            {
                return _teamId;
            }
            set
            {
                if (_teamId == value)
                {
                    return;
                }
                _teamId = value;
                OnPropertyChanged("TeamId");
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private long _id;

        [JsonProperty(PropertyName = "id")]
        public long Id
        {
            get
            {
                return _id;
            }
            set
            {
                if (_id == value)
                {
                    return;
                }
                _id = value;
                // UserPhoto is announced before Id so that a view showing a placeholder can switch
                // between the two default images when the Id changes.
                OnPropertyChanged("UserPhoto");
                OnPropertyChanged("Id");
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private TeamPatientStatus? _status;

        [JsonProperty(PropertyName = "status")]
        public TeamPatientStatus? Status
        {
            get
            {
                return _status;
            }
            set
            {
                // Compares the boxed nullable enums, so moving from null to any status, or between
                // two statuses, counts as a change.
                if (Equals(_status, value))
                {
                    return;
                }
                _status = value;
                // StatusDisplay is recalculated on every read, so this notification is what makes
                // a view read it again. That read in turn refreshes ActionDisplay and StatusColor,
                // because the getter sets both of them.
                OnPropertyChanged("StatusDisplay");
                OnPropertyChanged("Status");
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private AttendanceStatus _attendanceStatus;

        [JsonProperty(PropertyName = "attendanceStatus")]
        public AttendanceStatus AttendanceStatus
        {
            get
            {
                return _attendanceStatus;
            }
            set
            {
                if (_attendanceStatus == value)
                {
                    return;
                }
                _attendanceStatus = value;
                OnPropertyChanged("AttendanceStatus");
            }
        }


        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime? _clinicDate;

        [JsonProperty(PropertyName = "clinicDate")]
        [JsonConverter(typeof(UnixDateTimeConverter))]
        public DateTime? ClinicDate
        {
            get
            {
                return _clinicDate;
            }
            set
            {
                if (Equals(_clinicDate, value))
                {
                    return;
                }
                _clinicDate = value;
                OnPropertyChanged("ClinicDate");
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime? _admissionDate;

        [JsonProperty(PropertyName = "admissionDate")]
        [JsonConverter(typeof(UnixDateTimeConverter))]
        public DateTime? AdmissionDate
        {
            get
            {
                return _admissionDate;
            }
            set
            {
                if (Equals(_admissionDate, value))
                {
                    return;
                }
                _admissionDate = value;
                OnPropertyChanged("AdmissionDate");
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime? _operationDate;

        [JsonProperty(PropertyName = "operationDate")]
        [JsonConverter(typeof(UnixDateTimeConverter))]
        public DateTime? OperationDate
        {
            get
            {
                return _operationDate;
            }
            set
            {
                if (Equals(_operationDate, value))
                {
                    return;
                }
                _operationDate = value;
                OnPropertyChanged("OperationDate");
            }
        }
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime? _dischargeDate;

        [JsonProperty(PropertyName = "dischargeDate")]
        [JsonConverter(typeof(UnixDateTimeConverter))]
        public DateTime? DischargeDate
        {
            get
            {
                return _dischargeDate;
            }
            set
            {
                if (Equals(_dischargeDate, value))
                {
                    return;
                }
                _dischargeDate = value;
                OnPropertyChanged("DischargeDate");
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _bedNumber;

        [JsonProperty(PropertyName = "bedNumber")]
        public String BedNumber
        {
            get
            {
                return _bedNumber;
            }
            set
            {
                if (string.Equals(_bedNumber, value, StringComparison.Ordinal))
                {
                    return;
                }
                _bedNumber = value;
                OnPropertyChanged("BedNumber");
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool _isOperation;

        [JsonProperty(PropertyName = "isOperation")]
        public bool IsOperation
        {
            get
            {
                return _isOperation;
            }
            set
            {
                if (_isOperation == value)
                {
                    return;
                }
                _isOperation = value;
                OnPropertyChanged("IsOperation");
            }
        }

        /// <summary>
        /// Marked JsonIgnore because the value is computed from Status and is never read from or
        /// written to JSON. Reading it has side effects: it assigns ActionDisplay and StatusColor,
        /// and each of those assignments raises its own change event if the value differs.
        /// </summary>
        [JsonIgnore]
        public string StatusDisplay
        {
            get
            {
                var status = string.Empty;
                // A null Status is handled first and returns straight away. It gets its own text,
                // an invite action and the orange colour #FF8000, and the switch below is skipped.
                if (!Status.HasValue)
                {
                   status = "该病历尚未关联患者";
                    // The leading and trailing spaces are part of the action text, and they are
                    // compared and stored exactly as written here.
                    ActionDisplay = "  发送邀请  ";
                    StatusColor = "#FF8000";
                    return status;
                }
                // Each known status sets all three outputs together: the returned text,
                // ActionDisplay and StatusColor. Invited, Applying and a null status use orange
                // #FF8000, and all the others use grey #999999.
                switch (Status.Value)
                {
                    case TeamPatientStatus.Invited:
                        status = "发送邀请，尚未入组";
                        ActionDisplay = "  重发邀请  ";
                        StatusColor = "#FF8000";
                        break;
                    case TeamPatientStatus.Applying:
                        status = "申请入组";

                        ActionDisplay = "  接收  ";
                        StatusColor = "#FF8000";
                        break;
                    case TeamPatientStatus.Joined:
                        status = "已加入";

                        ActionDisplay = "  已加入  ";
                        StatusColor = "#999999";
                        break;
                    case TeamPatientStatus.Quited:
                        status = "患者已拒绝";

                        // Quited reuses the same resend-invite action text as Invited. Only the
                        // status text and the colour differ between the two.
                        ActionDisplay = "  重发邀请  ";
                        StatusColor = "#999999";

                        break;
                    case TeamPatientStatus.Rejected:
                        status = "拒绝患者加入";

                        ActionDisplay = "  拒绝患者加入  ";
                        StatusColor = "#999999";

                        break;
                    case TeamPatientStatus.Removed:
                        status = "已删除";
                        ActionDisplay = "  已删除  ";
                        StatusColor = "#999999";
                        break;
                    // An enum value that matches none of the named cases, such as an unknown
                    // number from JSON, produces empty text, an empty action and grey.
                    default:
                        status = string.Empty;
                        ActionDisplay = string.Empty;
                        StatusColor = "#999999";
                        break;
                }
                return status;
            }
        }


        /// <summary>
        /// Stays null until StatusDisplay is read for the first time, because that getter is the
        /// only code that assigns it.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _actionDisplay;

        /// <summary>
        /// The private setter means that only StatusDisplay in this class can change this value. It
        /// has no JsonProperty attribute, so it is not tied to any key in the incoming JSON.
        /// </summary>
        public string ActionDisplay
        {
            get
            {
                return _actionDisplay;
            }
            private set
            {
                if (string.Equals(_actionDisplay, value, StringComparison.Ordinal))
                {
                    return;
                }
                _actionDisplay = value;
                OnPropertyChanged("ActionDisplay");
            }
        }

        /// <summary>
        /// Like _actionDisplay, this stays null until StatusDisplay has been read at least once.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _statusColor;

        /// <summary>
        /// Holds a hex colour string chosen by StatusDisplay. The only values it can take are
        /// #FF8000, #999999, or null before the first read.
        /// </summary>
        public string StatusColor
        {
            get
            {
                return _statusColor;
            }
            private set
            {
                if (string.Equals(_statusColor, value, StringComparison.Ordinal))
                {
                    return;
                }
                _statusColor = value;
                OnPropertyChanged("StatusColor");
            }
        }

        /// <summary>
        /// Returns the time of the most recent change to the record. If LastModifiedTime has a
        /// value, that value is returned, otherwise CreatedTime is. For example, a record created
        /// on day 1 and modified on day 3 reports day 3, and one that was never modified reports
        /// day 1.
        /// </summary>
        public DateTime StatusTime
        {
            get
            {
                // Comparing a nullable DateTime with null checks HasValue, so .Value on the next
                // branch cannot throw.
                if (LastModifiedTime == null)
                {
                    return this.CreatedTime;
                }
                else
                {
                    return this.LastModifiedTime.Value;
                }
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _patientComment;

        [JsonProperty(PropertyName = "patientComment")]
        public string PatientComment
        {
            get
            {
                return _patientComment;
            }
            set
            {
                if (string.Equals(_patientComment, value, StringComparison.Ordinal))
                {
                    return;
                }
                _patientComment = value;
                OnPropertyChanged("PatientComment");
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _doctorComment;

        [JsonProperty(PropertyName = "doctorComment")]
        public string DoctorComment
        {
            get
            {
                return _doctorComment;
            }
            set
            {
                if (string.Equals(_doctorComment, value, StringComparison.Ordinal))
                {
                    return;
                }
                _doctorComment = value;
                OnPropertyChanged("DoctorComment");
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime _createdTime;

        [JsonProperty(PropertyName = "createdTime")]
        [JsonConverter(typeof(UnixDateTimeConverter))]
        public DateTime CreatedTime
        {
            get
            {
                return _createdTime;
            }
            set
            {
                // object.Equals boxes both DateTime values and compares them by their ticks. Two
                // times with the same ticks but a different Kind therefore count as equal and
                // raise nothing.
                if (Equals(_createdTime, value))
                {
                    return;
                }
                _createdTime = value;
                // StatusTime falls back to CreatedTime, so a view showing StatusTime is told to
                // refresh before CreatedTime itself is announced.
                OnPropertyChanged("StatusTime");
                OnPropertyChanged("CreatedTime");
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime? _lastModifiedTime;

        [JsonProperty(PropertyName = "lastModifiedTime")]
        [JsonConverter(typeof(UnixDateTimeConverter))]
        public DateTime? LastModifiedTime
        {
            get
            {
                return _lastModifiedTime;
            }
            set
            {
                if (Equals(_lastModifiedTime, value))
                {
                    return;
                }
                _lastModifiedTime = value;
                // Setting this field, or clearing it to null, changes which value StatusTime
                // returns. That is why StatusTime is announced here as well.
                OnPropertyChanged("StatusTime");
                OnPropertyChanged("LastModifiedTime");
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private List<Attachment> _attachments;

        [JsonProperty(PropertyName = "attachments")]
        public List<Attachment> Attachments
        {
            get
            {
                return _attachments;
            }
            set
            {
                // This compares list references, not list contents. Adding or removing attachments
                // in the existing list raises nothing, and only assigning a different list
                // instance notifies the view.
                if (_attachments == value)
                {
                    return;
                }
                _attachments = value;
                OnPropertyChanged("Attachments");
            }
        }
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _joinDateDescription;

        [JsonProperty(PropertyName = "joinDateDescription")]
        public string JoinDateDescription
        {
            get
            {
                return _joinDateDescription;
            }
            set
            {
                if (string.Equals(_joinDateDescription, value, StringComparison.Ordinal))
                {
                    return;
                }
                _joinDateDescription = value;
                OnPropertyChanged("JoinDateDescription");
            }
        }


        /// <summary>
        /// The field target applies NonSerialized to the event's compiler-generated delegate field.
        /// Binary serialization therefore skips the subscribers instead of trying to serialize the
        /// objects that listen to this one.
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Copies the delegate to a local variable before the null check, so a handler removed on
        /// another thread between the check and the call cannot cause a null invocation. The method
        /// is public and virtual, so outside code can raise a notification for any name, and
        /// derived classes can intercept every notification.
        /// </summary>
        public virtual void OnPropertyChanged(string propertyName)
        {
            var propertyChanged = PropertyChanged;
            if (propertyChanged != null)
            {
                // Handlers run synchronously on the thread that called the setter. A handler that
                // throws therefore propagates its exception back through the property assignment.
                propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }


    }
}
