/*
 * Holds one case as the server sends it and as bound views show it. Every property keeps a private
 * field, returns early when the new value equals the old one and otherwise raises PropertyChanged
 * with its own name, so bound views refresh one field at a time. Json.NET fills the properties
 * through their JsonProperty names, several of which differ from the property names. The dates are
 * read and written as epoch milliseconds through UnixDateTimeConverter. A case converts to and
 * from TeamPatient: one constructor copies a team patient in, and CreateTeamPatient copies the
 * same set of fields out.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using Newtonsoft.Json;
using PostOp.Shared.Helpers;

namespace PostOp.Shared.Models
{
    /// <summary>
    /// A patient's case (medical record) in a care team: the patient's details, the admission and
    /// operation data, the diagnoses and the state of its follow-up.
    /// </summary>
    public class Case : INotifyPropertyChanged
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private long _id;

        /// <summary>
        /// Non-nullable, so JSON without id leaves 0. A case built from a TeamPatient also keeps 0
        /// here, because that constructor never sets Id.
        /// </summary>
        [JsonProperty("id")]
        public long Id
        {
            get { return _id; }
            set
            {
                if (Equals(_id, value))
                {
                    return;
                }
                _id = value;
                // The field is written before OnPropertyChanged runs, so handlers that read Id
                // already see the new value.
                OnPropertyChanged("Id");
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private long? _patientId;

        /// <summary>
        /// Nullable, unlike the other ids: a missing or null patientId stays null, and
        /// CreateTeamPatient turns that null into 0.
        /// </summary>
        [JsonProperty("patientId")]
        public long? PatientId
        {
            get { return _patientId; }
            set
            {
                // Equals on long? treats null and null as equal but null and 0 as different, so
                // setting 0 over null notifies.
                if (Equals(_patientId, value))
                {
                    return;
                }
                _patientId = value;
                OnPropertyChanged("PatientId");
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private long _teamId;

        /// <summary>
        /// TeamId and TeamPatientId are plain longs that default to 0 when the JSON omits them.
        /// </summary>
        [JsonProperty("teamId")]
        public long TeamId
        {
            get { return _teamId; }
            set
            {
                if (Equals(_teamId, value))
                {
                    return;
                }
                _teamId = value;
                OnPropertyChanged("TeamId");
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private long _teamPatientId;

        /// <summary>
        /// CreateTeamPatient puts this value into TeamPatient.Id, and the TeamPatient constructor
        /// reads it back from there, while Case.Id travels as TeamPatient.CaseId.
        /// </summary>
        [JsonProperty("teamPatientId")]
        public long TeamPatientId
        {
            get { return _teamPatientId; }
            set
            {
                if (Equals(_teamPatientId, value))
                {
                    return;
                }
                _teamPatientId = value;
                OnPropertyChanged("TeamPatientId");
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _patientName;

        [JsonProperty("patientName")]
        public string PatientName
        {
            get { return _patientName; }
            set
            {
                // Ordinal comparison, so a change in letter case alone still counts as a new value
                // and notifies.
                if (string.Equals(_patientName, value, StringComparison.Ordinal))
                {
                    return;
                }
                _patientName = value;
                OnPropertyChanged("PatientName");
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _patientMobile;

        /// <summary>
        /// The JSON name is phone. The TeamPatient conversions map this property to Mobile.
        /// </summary>
        [JsonProperty("phone")]
        public string PatientMobile
        {
            get { return _patientMobile; }
            set
            {
                if (string.Equals(_patientMobile, value, StringComparison.Ordinal))
                {
                    return;
                }
                _patientMobile = value;
                OnPropertyChanged("PatientMobile");
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private SexType _patientSex;

        /// <summary>
        /// Read from sex. As a non-nullable enum it takes the enum's zero value when the field is
        /// absent.
        /// </summary>
        [JsonProperty("sex")]
        public SexType PatientSex
        {
            get { return _patientSex; }
            set
            {
                // object.Equals boxes both enum values and compares them by value, so assigning
                // the same value again raises nothing.
                if (Equals(_patientSex, value))
                {
                    return;
                }
                _patientSex = value;
                OnPropertyChanged("PatientSex");
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime? _patientBirthday;

        /// <summary>
        /// birthday arrives as epoch milliseconds and is held in local time. An empty string token
        /// also leaves it null.
        /// </summary>
        [JsonProperty("birthday")]
        [JsonConverter(typeof(UnixDateTimeConverter))]
        public DateTime? PatientBirthday
        {
            get { return _patientBirthday; }
            set
            {
                // DateTime equality compares ticks and ignores Kind, so a Local and an Unspecified
                // value with the same clock reading count as equal and do not notify.
                if (Equals(_patientBirthday, value))
                {
                    return;
                }
                _patientBirthday = value;
                OnPropertyChanged("PatientBirthday");
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _patientAge;

        /// <summary>
        /// Read from age as its own field. Nothing in this class derives it from PatientBirthday,
        /// so the two can disagree.
        /// </summary>
        [JsonProperty("age")]
        public int? PatientAge
        {
            get { return _patientAge; }
            set
            {
                if (Equals(_patientAge, value))
                {
                    return;
                }
                // A nullable int, so an absent age stays null rather than 0.
                _patientAge = value;
                OnPropertyChanged("PatientAge");
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _nation;

        [JsonProperty("nation")]
        public string Nation
        {
            get { return _nation; }
            set
            {
                if (string.Equals(_nation, value, StringComparison.Ordinal))
                {
                    return;
                }
                _nation = value;
                OnPropertyChanged("Nation");
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _marriage;

        [JsonProperty("marriage")]
        public string Marriage
        {
            get { return _marriage; }
            set
            {
                if (string.Equals(_marriage, value, StringComparison.Ordinal))
                {
                    return;
                }
                _marriage = value;
                OnPropertyChanged("Marriage");
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _vocation;

        [JsonProperty("vocation")]
        public string Vocation
        {
            get { return _vocation; }
            set
            {
                if (string.Equals(_vocation, value, StringComparison.Ordinal))
                {
                    return;
                }
                _vocation = value;
                OnPropertyChanged("Vocation");
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _workUnit;

        /// <summary>
        /// Mapped to the JSON name work.
        /// </summary>
        [JsonProperty("work")]
        public string WorkUnit
        {
            get { return _workUnit; }
            set
            {
                if (string.Equals(_workUnit, value, StringComparison.Ordinal))
                {
                    return;
                }
                _workUnit = value;
                OnPropertyChanged("WorkUnit");
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _address;

        [JsonProperty("address")]
        public string Address
        {
            get { return _address; }
            set
            {
                if (string.Equals(_address, value, StringComparison.Ordinal))
                {
                    // Address is copied by both TeamPatient conversions; EmergencyContact and
                    // EmergencyMobile below are not.
                    return;
                }
                _address = value;
                OnPropertyChanged("Address");
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _emergencyContact;

        [JsonProperty("emergencyContact")]
        public string EmergencyContact
        {
            get { return _emergencyContact; }
            set
            {
                if (string.Equals(_emergencyContact, value, StringComparison.Ordinal))
                {
                    return;
                }
                _emergencyContact = value;
                OnPropertyChanged("EmergencyContact");
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _emergencyMobile;

        /// <summary>
        /// Together with EmergencyContact, this field lives only in the case and is lost when the
        /// case is turned into a TeamPatient.
        /// </summary>
        [JsonProperty("emergencyMobile")]
        public string EmergencyMobile
        {
            get { return _emergencyMobile; }
            set
            {
                if (string.Equals(_emergencyMobile, value, StringComparison.Ordinal))
                {
                    return;
                }
                _emergencyMobile = value;
                OnPropertyChanged("EmergencyMobile");
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _hisRemark;

        [JsonProperty("hisRemark")]
        public string HisRemark
        {
            get { return _hisRemark; }
            set
            {
                if (string.Equals(_hisRemark, value, StringComparison.Ordinal))
                {
                    return;
                }
                _hisRemark = value;
                OnPropertyChanged("HisRemark");
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private List<Tag> _tags;

        /// <summary>
        /// Lists compare by reference. Replacing Tags with a new list notifies, but adding to or
        /// removing from the current list raises nothing, so bound views see only whole-list swaps.
        /// </summary>
        [JsonProperty("tags")]
        public List<Tag> Tags
        {
            get { return _tags; }
            set
            {
                if (Equals(_tags, value))
                {
                    return;
                }
                _tags = value;
                OnPropertyChanged("Tags");
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private List<TeamGroup> _teamGroups;

        /// <summary>
        /// Neither TeamGroups nor TeamList is copied by the TeamPatient conversions, so a case
        /// built from a team patient has both of them, and Tags, set to null.
        /// </summary>
        [JsonProperty("teamGroups")]
        public List<TeamGroup> TeamGroups
        {
            get { return _teamGroups; }
            set
            {
                if (Equals(_teamGroups, value))
                {
                    return;
                }
                _teamGroups = value;
                OnPropertyChanged("TeamGroups");
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private List<Team> _teamList;

        [JsonProperty("teamList")]
        public List<Team> TeamList
        {
            get { return _teamList; }
            set
            {
                if (Equals(_teamList, value))
                {
                    return;
                }
                _teamList = value;
                OnPropertyChanged("TeamList");
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _admissionNumber;

        /// <summary>
        /// AdmissionNumber is not carried through the TeamPatient conversions, while BedNumber
        /// below is.
        /// </summary>
        [JsonProperty("admissionNumber")]
        public string AdmissionNumber
        {
            get { return _admissionNumber; }
            set
            {
                if (string.Equals(_admissionNumber, value, StringComparison.Ordinal))
                {
                    return;
                }
                _admissionNumber = value;
                OnPropertyChanged("AdmissionNumber");
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _bedNumber;

        [JsonProperty("bedNumber")]
        public string BedNumber
        {
            get { return _bedNumber; }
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
        private string _firstDiagnosis;

        /// <summary>
        /// The first diagnosis is stored as a title and a separate code. Setting one never changes
        /// the other, so callers must update both together.
        /// </summary>
        [JsonProperty("firstDiagnosis")]
        public string FirstDiagnosis
        {
            get { return _firstDiagnosis; }
            set
            {
                if (string.Equals(_firstDiagnosis, value, StringComparison.Ordinal))
                {
                    return;
                }
                _firstDiagnosis = value;
                OnPropertyChanged("FirstDiagnosis");
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _firstDiagnosisCode;

        [JsonProperty("firstDiagnosisCode")]
        public string FirstDiagnosisCode
        {
            get { return _firstDiagnosisCode; }
            set
            {
                if (string.Equals(_firstDiagnosisCode, value, StringComparison.Ordinal))
                {
                    return;
                }
                _firstDiagnosisCode = value;
                OnPropertyChanged("FirstDiagnosisCode");
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _otherDiagnosis;

        /// <summary>
        /// A single free string, kept apart from the code strings that follow.
        /// </summary>
        [JsonProperty("otherDiagnosis")]
        public string OtherDiagnosis
        {
            get { return _otherDiagnosis; }
            set
            {
                if (string.Equals(_otherDiagnosis, value, StringComparison.Ordinal))
                {
                    return;
                }
                _otherDiagnosis = value;
                OnPropertyChanged("OtherDiagnosis");
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _otherDiagnosisCodes;

        /// <summary>
        /// Several codes arrive as one string. This class keeps it exactly as sent and never splits
        /// or validates it.
        /// </summary>
        [JsonProperty("otherDiagnosisCodes")]
        public string OtherDiagnosisCodes
        {
            get { return _otherDiagnosisCodes; }
            set
            {
                if (string.Equals(_otherDiagnosisCodes, value, StringComparison.Ordinal))
                {
                    return;
                }
                _otherDiagnosisCodes = value;
                OnPropertyChanged("OtherDiagnosisCodes");
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _otherDiseaseCodes;

        /// <summary>
        /// A separate string from OtherDiagnosisCodes; the two are set independently and never
        /// compared here.
        /// </summary>
        [JsonProperty("otherDiseaseCodes")]
        public string OtherDiseaseCodes
        {
            get { return _otherDiseaseCodes; }
            set
            {
                if (string.Equals(_otherDiseaseCodes, value, StringComparison.Ordinal))
                {
                    return;
                }
                _otherDiseaseCodes = value;
                OnPropertyChanged("OtherDiseaseCodes");
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _operationNames;

        [JsonProperty("operationNames")]
        public string OperationNames
        {
            get { return _operationNames; }
            set
            {
                if (string.Equals(_operationNames, value, StringComparison.Ordinal))
                {
                    return;
                }
                _operationNames = value;
                OnPropertyChanged("OperationNames");
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _operationCode;

        /// <summary>
        /// The property name is singular but maps to operationCodes; like the other code lists, it
        /// is one unparsed string.
        /// </summary>
        [JsonProperty("operationCodes")]
        public string OperationCode
        {
            get { return _operationCode; }
            set
            {
                if (string.Equals(_operationCode, value, StringComparison.Ordinal))
                {
                    return;
                }
                _operationCode = value;
                OnPropertyChanged("OperationCode");
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _otherParas;

        [JsonProperty("otherParas")]
        public string OtherParas
        {
            get { return _otherParas; }
            set
            {
                if (string.Equals(_otherParas, value, StringComparison.Ordinal))
                {
                    return;
                }
                _otherParas = value;
                OnPropertyChanged("OtherParas");
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _templateCode;

        /// <summary>
        /// Held as the raw string from templateCode; this class attaches no meaning to it.
        /// </summary>
        [JsonProperty("templateCode")]
        public string TemplateCode
        {
            get { return _templateCode; }
            set
            {
                if (string.Equals(_templateCode, value, StringComparison.Ordinal))
                {
                    return;
                }
                _templateCode = value;
                OnPropertyChanged("TemplateCode");
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _fictitiousName;

        [JsonProperty("fictitiousName")]
        public string FictitiousName
        {
            get { return _fictitiousName; }
            set
            {
                if (string.Equals(_fictitiousName, value, StringComparison.Ordinal))
                {
                    return;
                }
                _fictitiousName = value;
                OnPropertyChanged("FictitiousName");
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _patientNum;

        /// <summary>
        /// PatientNum and IdNum are strings, so leading zeros and non-digit characters survive
        /// exactly as sent.
        /// </summary>
        [JsonProperty("patientNum")]
        public string PatientNum
        {
            get { return _patientNum; }
            set
            {
                if (string.Equals(_patientNum, value, StringComparison.Ordinal))
                {
                    return;
                }
                _patientNum = value;
                OnPropertyChanged("PatientNum");
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _idNum;

        [JsonProperty("idNum")]
        public string IdNum
        {
            get { return _idNum; }
            set
            {
                if (string.Equals(_idNum, value, StringComparison.Ordinal))
                {
                    return;
                }
                _idNum = value;
                OnPropertyChanged("IdNum");
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _caseComment;

        /// <summary>
        /// Mapped to the JSON name comment.
        /// </summary>
        [JsonProperty("comment")]
        public string CaseComment
        {
            get { return _caseComment; }
            set
            {
                if (string.Equals(_caseComment, value, StringComparison.Ordinal))
                {
                    return;
                }
                _caseComment = value;
                OnPropertyChanged("CaseComment");
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime? _admissionDate;

        /// <summary>
        /// The dates below all use UnixDateTimeConverter. When written back, each becomes UTC
        /// milliseconds, so a local 08:00 in a UTC+8 zone is sent as 00:00 UTC of the same day.
        /// </summary>
        [JsonProperty("admissionDate")]
        [JsonConverter(typeof(UnixDateTimeConverter))]
        public DateTime? AdmissionDate
        {
            get { return _admissionDate; }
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
        private DateTime? _dischargeDate;

        [JsonProperty("dischargeDate")]
        [JsonConverter(typeof(UnixDateTimeConverter))]
        public DateTime? DischargeDate
        {
            get { return _dischargeDate; }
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
        private DateTime? _operationDate;

        [JsonProperty("operationDate")]
        [JsonConverter(typeof(UnixDateTimeConverter))]
        public DateTime? OperationDate
        {
            get { return _operationDate; }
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
        private DateTime? _clinicDate;

        /// <summary>
        /// ClinicDate, AdmissionDate, OperationDate and DischargeDate are copied by both
        /// TeamPatient conversions; InHosDate below is not.
        /// </summary>
        [JsonProperty("clinicDate")]
        [JsonConverter(typeof(UnixDateTimeConverter))]
        public DateTime? ClinicDate
        {
            get { return _clinicDate; }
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
        private DateTime? _inHosDate;

        [JsonProperty("inHosDate")]
        [JsonConverter(typeof(UnixDateTimeConverter))]
        public DateTime? InHosDate
        {
            get { return _inHosDate; }
            set
            {
                if (Equals(_inHosDate, value))
                {
                    return;
                }
                _inHosDate = value;
                OnPropertyChanged("InHosDate");
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int _nursingTime;

        /// <summary>
        /// A non-nullable int that defaults to 0 when absent. This class fixes no unit for it.
        /// </summary>
        [JsonProperty("nursingTime")]
        public int NursingTime
        {
            get { return _nursingTime; }
            set
            {
                if (Equals(_nursingTime, value))
                {
                    return;
                }
                _nursingTime = value;
                OnPropertyChanged("NursingTime");
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private AttendanceStatus _attendanceStatus;

        /// <summary>
        /// Non-nullable, whereas Status below is nullable: an absent attendanceStatus becomes the
        /// enum's zero value, while an absent status stays null.
        /// </summary>
        [JsonProperty("attendanceStatus")]
        public AttendanceStatus AttendanceStatus
        {
            get { return _attendanceStatus; }
            set
            {
                if (Equals(_attendanceStatus, value))
                {
                    return;
                }
                _attendanceStatus = value;
                OnPropertyChanged("AttendanceStatus");
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool _isOperation;

        /// <summary>
        /// Copied both ways by the TeamPatient conversions; it defaults to false when absent.
        /// </summary>
        [JsonProperty("isOperation")]
        public bool IsOperation
        {
            get { return _isOperation; }
            set
            {
                if (Equals(_isOperation, value))
                {
                    return;
                }
                _isOperation = value;
                OnPropertyChanged("IsOperation");
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private TeamPatientStatus? _status;

        /// <summary>
        /// A nullable enum: Equals treats null and null as equal, so clearing an already empty
        /// status raises nothing.
        /// </summary>
        [JsonProperty("status")]
        public TeamPatientStatus? Status
        {
            get { return _status; }
            set
            {
                if (Equals(_status, value))
                {
                    return;
                }
                _status = value;
                OnPropertyChanged("Status");
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private FollowupStatus _instanceStatus;

        /// <summary>
        /// Read from instanceStatus and separate from Status. Neither TeamPatient conversion copies
        /// it, and an absent value becomes the enum's zero value.
        /// </summary>
        [JsonProperty("instanceStatus")]
        public FollowupStatus InstanceStatus
        {
            get { return _instanceStatus; }
            set
            {
                if (Equals(_instanceStatus, value))
                {
                    return;
                }
                _instanceStatus = value;
                OnPropertyChanged("InstanceStatus");
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _terminalStatus;

        /// <summary>
        /// Kept as a string rather than an enum, so any value the server sends is accepted without
        /// a conversion error.
        /// </summary>
        [JsonProperty("terminalStatus")]
        public string TerminalStatus
        {
            get { return _terminalStatus; }
            set
            {
                if (string.Equals(_terminalStatus, value, StringComparison.Ordinal))
                {
                    return;
                }
                _terminalStatus = value;
                OnPropertyChanged("TerminalStatus");
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool _isFavorite;

        /// <summary>
        /// A serialized flag that defaults to false when absent and is not copied by the
        /// TeamPatient conversions.
        /// </summary>
        [JsonProperty("isFavorite")]
        public bool IsFavorite
        {
            get { return _isFavorite; }
            set
            {
                if (Equals(_isFavorite, value))
                {
                    return;
                }
                _isFavorite = value;
                OnPropertyChanged("IsFavorite");
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private List<FollowupItem> _followupItems;

        /// <summary>
        /// Not copied by the conversions, so a case built from a TeamPatient has no follow-up items
        /// until this is set.
        /// </summary>
        [JsonProperty("followupItems")]
        public List<FollowupItem> FollowupItems
        {
            get { return _followupItems; }
            set
            {
                if (Equals(_followupItems, value))
                {
                    return;
                }
                _followupItems = value;
                OnPropertyChanged("FollowupItems");
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool _isSelected;

        /// <summary>
        /// JsonIgnore keeps this selection flag out of requests and responses, so it starts false
        /// on every deserialized case.
        /// </summary>
        [JsonIgnore]
        public bool IsSelected
        {
            get { return _isSelected; }
            set
            {
                if (Equals(_isSelected, value))
                {
                    return;
                }
                _isSelected = value;
                OnPropertyChanged("IsSelected");
            }
        }
        /// <summary>
        /// Json.NET uses a public parameterless constructor when one exists, so deserialized cases
        /// start here with every field at its default before the properties are filled.
        /// </summary>
        public Case()
        {
        }

        /// <summary>
        /// A new case for a team patient (an applicant being received): the patient's details and
        /// admission data are taken over.
        /// </summary>
        public Case(TeamPatient teamPatient)
        {
            // A null teamPatient throws NullReferenceException here, before anything is copied.
            // The team patient's Id goes into TeamPatientId, and the case's own Id stays 0.
            TeamPatientId = teamPatient.Id;
            // Each assignment runs through its setter, but no handler can be attached yet, so no
            // PropertyChanged handler is called during construction.
            PatientId = teamPatient.PatientId;
            TeamId = teamPatient.TeamId;
            PatientName = teamPatient.UserName;
            PatientMobile = teamPatient.Mobile;
            PatientSex = teamPatient.Sex;
            PatientBirthday = teamPatient.Birthday;
            PatientAge = teamPatient.Age;
            Address = teamPatient.Address;
            Status = teamPatient.Status;
            AttendanceStatus = teamPatient.AttendanceStatus;
            ClinicDate = teamPatient.ClinicDate;
            AdmissionDate = teamPatient.AdmissionDate;
            OperationDate = teamPatient.OperationDate;
            DischargeDate = teamPatient.DischargeDate;
            BedNumber = teamPatient.BedNumber;
            IsOperation = teamPatient.IsOperation;
        }


        /// <summary>
        /// The team patient this case stands for, as the invitation and applicant pages take it.
        /// </summary>
        public TeamPatient CreateTeamPatient()
        {
            // Builds a new object on every call, so later edits to it never flow back into the
            // case. A null PatientId becomes 0: a case with PatientId null and Id 42 gives CaseId
            // 42 and PatientId 0.
            return new TeamPatient
            {
                Id = TeamPatientId,
                CaseId = (int)Id,
                PatientId = (int)(PatientId ?? 0),
                TeamId = TeamId,
                UserName = PatientName,
                Mobile = PatientMobile,
                Sex = PatientSex,
                Birthday = PatientBirthday,
                Age = PatientAge,
                Address = Address,
                Status = Status,
                AttendanceStatus = AttendanceStatus,
                ClinicDate = ClinicDate,
                AdmissionDate = AdmissionDate,
                OperationDate = OperationDate,
                DischargeDate = DischargeDate,
                BedNumber = BedNumber,
                IsOperation = IsOperation
            };
        }

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// The handler is copied to a local before the null check, so a handler removed between the
        /// check and the call cannot cause a null invocation.
        /// </summary>
        public virtual void OnPropertyChanged(string propertyName)
        {
            var handler = PropertyChanged;
            if (handler != null)
            {
                handler(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
