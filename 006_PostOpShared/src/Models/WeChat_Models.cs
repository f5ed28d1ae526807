/*
 * Holds JSON-bound model classes for portal messages, recovery plans, per-team case counts and
 * doctor listings. The first three implement INotifyPropertyChanged: each setter compares the new
 * value with its backing field, returns early when nothing changed, and otherwise stores it and
 * raises PropertyChanged with the property name. Views bound to them therefore refresh only on
 * real changes. Json.NET maps each property to the key in its JsonProperty attribute, nullable
 * dates go through UnixDateTimeConverter, and JsonIgnore members are never read from or written to
 * JSON. GoodDoctor raises no notifications and derives its label and color from IsRelative.
 */
using System;
using System.ComponentModel;
using Newtonsoft.Json;
using PostOp.Shared.Helpers;

namespace PostOp.Shared.Models
{   
    /// <summary>
    /// Message summary deserialized from JSON; each setter stays silent when assigned its current
    /// value, and String compares by content here, so reassigning an equal title raises nothing.
    /// </summary>
    public class PatientPortalMessage : INotifyPropertyChanged
    {
        private Int64 _id;
        private int _category;
        private int _unReadNumber;
        /// <summary>
        /// Nullable, so a message can carry no update date at all rather than a default DateTime.
        /// </summary>
        private DateTime? _updateDate;
        private String _display;
        private String _title;
        private int _groupCount;

        [JsonProperty("id")]
        public Int64 Id { get { return _id; } set { if (_id == value) { return; } _id = value; OnPropertyChanged("Id"); } }
        [JsonProperty("category")]
        public int Category { get { return _category; } set { if (_category == value) { return; } _category = value; OnPropertyChanged("Category"); } }
        [JsonProperty("unReadNumber")]
        public int UnReadNumber { get { return _unReadNumber; } set { if (_unReadNumber == value) { return; } _unReadNumber = value; OnPropertyChanged("UnReadNumber"); } }
        [JsonProperty("updateDate"), JsonConverter(typeof(UnixDateTimeConverter))]
        public DateTime? UpdateDate { get { return _updateDate; } set { if (_updateDate == value) { return; } _updateDate = value; OnPropertyChanged("UpdateDate"); } }
        [JsonProperty("display")]
        public String Display { get { return _display; } set { if (_display == value) { return; } _display = value; OnPropertyChanged("Display"); } }
        [JsonProperty("title")]
        public String Title { get { return _title; } set { if (_title == value) { return; } _title = value; OnPropertyChanged("Title"); } }
        /// <summary>
        /// Excluded from JSON, so deserialization never fills GroupCount; it keeps its default of 0
        /// until code sets it.
        /// </summary>
        [JsonIgnore]
        public int GroupCount { get { return _groupCount; } set { if (_groupCount == value) { return; } _groupCount = value; OnPropertyChanged("GroupCount"); } }

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Copies the event to a local before the null check so a handler removed between the check
        /// and the call cannot leave a null delegate. With no subscribers nothing happens. Virtual
        /// so subclasses can react to or replace notifications.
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

    /// <summary>
    /// 康复计划表
    /// </summary>
    public class RecoverPlan : INotifyPropertyChanged
    {  
        private Int64 _caseId;
        private String _doctorName;
        /// <summary>
        /// Backing field for InstanceStatus, which IsDoing also reads, since IsDoing has no field
        /// of its own.
        /// </summary>
        private InstanceStatus _instanceStatus;
        private DateTime? _effectTime;
        private String _diagnosisName;
        private String _diagnosisId;
        private String _operationName;
        private String _operationId;
        private SexType _patientSex;
        private bool _isCustom;

        [JsonProperty("caseId")]
        public Int64 CaseId { get { return _caseId; } set { if (_caseId == value) { return; } _caseId = value; OnPropertyChanged("CaseId"); } }
        [JsonProperty("doctorName")]
        public String DoctorName { get { return _doctorName; } set { if (_doctorName == value) { return; } _doctorName = value; OnPropertyChanged("DoctorName"); } }
        /// <summary>
        /// Raises IsDoing as well as InstanceStatus because IsDoing is computed from this value;
        /// without it, views bound to IsDoing would keep showing the old result after the status
        /// changes.
        /// </summary>
        [JsonProperty("instanceStatus")]
        public InstanceStatus InstanceStatus { get { return _instanceStatus; } set { if (_instanceStatus == value) { return; } _instanceStatus = value; OnPropertyChanged("IsDoing"); OnPropertyChanged("InstanceStatus"); } }
        [JsonProperty("effectTime"), JsonConverter(typeof(UnixDateTimeConverter))]
        public DateTime? EffectTime { get { return _effectTime; } set { if (_effectTime == value) { return; } _effectTime = value; OnPropertyChanged("EffectTime"); } }
        [JsonProperty("diagnosisName")]
        public String DiagnosisName { get { return _diagnosisName; } set { if (_diagnosisName == value) { return; } _diagnosisName = value; OnPropertyChanged("DiagnosisName"); } }
        [JsonProperty("diagnosisId")]
        public String DiagnosisId { get { return _diagnosisId; } set { if (_diagnosisId == value) { return; } _diagnosisId = value; OnPropertyChanged("DiagnosisId"); } }
        [JsonProperty("operationName")]
        public String OperationName { get { return _operationName; } set { if (_operationName == value) { return; } _operationName = value; OnPropertyChanged("OperationName"); } }
        [JsonProperty("operationId")]
        public String OperationId { get { return _operationId; } set { if (_operationId == value) { return; } _operationId = value; OnPropertyChanged("OperationId"); } }
        [JsonProperty("patientSex")]
        public SexType PatientSex { get { return _patientSex; } set { if (_patientSex == value) { return; } _patientSex = value; OnPropertyChanged("PatientSex"); } }
        [JsonIgnore]
        public Boolean IsDoing { get { return InstanceStatus != InstanceStatus.TERMINATED; } set { if (IsDoing == value) { return; } OnPropertyChanged("IsDoing"); } }
        [JsonProperty("isCustom")]
        public bool IsCustom { get { return _isCustom; } set { if (_isCustom == value) { return; } _isCustom = value; OnPropertyChanged("IsCustom"); } }

        public event PropertyChangedEventHandler PropertyChanged;

        public virtual void OnPropertyChanged(string propertyName)
        {
            var handler = PropertyChanged;
            if (handler != null)
            {
                handler(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }

    /// <summary>
    /// Team row with its case count, deserialized from JSON and bindable through PropertyChanged.
    /// </summary>
    public class TeamCaseCount : INotifyPropertyChanged
    {
        private int _teamId;
        private String _teamName;
        private String _teamCode;
        private bool _isPublic;
        private int _caseCount;
        /// <summary>
        /// Selection flag that is never part of the JSON, so it starts false on every deserialized
        /// object and lives only on the client object.
        /// </summary>
        private bool _isSelected;

        [JsonProperty("teamId")]
        public int TeamId { get { return _teamId; } set { if (_teamId == value) { return; } _teamId = value; OnPropertyChanged("TeamId"); } }
        [JsonProperty("teamName")]
        public String TeamName { get { return _teamName; } set { if (_teamName == value) { return; } _teamName = value; OnPropertyChanged("TeamName"); } }
        [JsonProperty("teamCode")]
        public String TeamCode { get { return _teamCode; } set { if (_teamCode == value) { return; } _teamCode = value; OnPropertyChanged("TeamCode"); } }
        [JsonProperty("isPublic")]
        public bool IsPublic { get { return _isPublic; } set { if (_isPublic == value) { return; } _isPublic = value; OnPropertyChanged("IsPublic"); } }
        [JsonProperty("caseCount")]
        public int CaseCount { get { return _caseCount; } set { if (_caseCount == value) { return; } _caseCount = value; OnPropertyChanged("CaseCount"); } }
        [JsonIgnore]
        public bool IsSelected { get { return _isSelected; } set { if (_isSelected == value) { return; } _isSelected = value; OnPropertyChanged("IsSelected"); } }

        public event PropertyChangedEventHandler PropertyChanged;

        public virtual void OnPropertyChanged(string propertyName)
        {
            var handler = PropertyChanged;
            if (handler != null)
            {
                handler(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
    /// <summary>
    /// Doctor listing without change notification, so changing IsRelative after binding does not by
    /// itself refresh a view showing ActionName.
    /// </summary>
    public class GoodDoctor
    {
        [JsonProperty("doctor")]
        public Doctor Doctor { get; set; }

        [JsonProperty("isRelative")]
        public bool IsRelative { get; set; }

        /// <summary>
        /// Unlike the camelCase keys elsewhere, this maps the JSON key "TeamCode" and holds it as
        /// Int64, while TeamCaseCount keeps its team code as a string.
        /// </summary>
        [JsonProperty("TeamCode")]
        public Int64 TeamCode { get; set; }

        /// <summary>
        /// Only assigned as a side effect of reading ActionName; until ActionName is read it stays
        /// null, and after IsRelative changes it holds the previous color until ActionName is read
        /// again.
        /// </summary>
        [JsonIgnore]
        public string ActionNameColor { get; set; }

        [JsonIgnore]
        public string ActionName
        {
            get
            {
                // Picks one of two space-padded labels and sets ActionNameColor to match:
                // IsRelative false gives the first label with #e9536c, true gives the second with
                // #999999.
                string actionName = string.Empty;
                if (!IsRelative)
                {
                    actionName = "  关联  ";
                    ActionNameColor = "#e9536c";
                }
                else
                {
                    actionName = "  已关联  ";
                    ActionNameColor = "#999999";
                }
                return actionName;
            }
        }

    }
}
