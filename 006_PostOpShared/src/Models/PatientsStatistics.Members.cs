/*
 * Declares six notifying properties: four are read from and written to JSON, and two are
 * JsonIgnore name strings filled in by code. Each setter compares the new value with its field and
 * only then stores it and calls OnPropertyChanged with the property's name, so assigning the same
 * value again raises nothing.
 */
using Newtonsoft.Json;
using System.Diagnostics;

namespace PostOp.Shared.Models
{
    /// <summary>
    /// The value of a category row (PatientCategoryListViewModel) and the per-disease counts of a
    /// doctor's experience charts (DoctorExperienceViewModel). The *String members are the
    /// disease names the view model looks up, so they are not read from JSON.
    /// </summary>
    public partial class PatientsStatistics
    {
        /// <summary>
        /// Numbers compare with != and strings with an ordinal comparison: setting Value from 3 to
        /// 3 does nothing, while 3 to 4 raises Value.
        /// </summary>
        [JsonProperty("value")]
        public int Value
        {
            get { return this._value; }
            set
            {
                if ((_value != value))
                {
                    this._value = value;
                    OnPropertyChanged("Value");
                }
            }
        }

        [JsonProperty("diseaseId")]
        public long DiseaseId
        {
            get { return this._diseaseId; }
            set
            {
                if ((_diseaseId != value))
                {
                    this._diseaseId = value;
                    OnPropertyChanged("DiseaseId");
                }
            }
        }

        /// <summary>
        /// JsonIgnore keeps this out of both serialization and deserialization, so it stays null
        /// after a server answer until code assigns it.
        /// </summary>
        [JsonIgnore]
        public string DiseaseString
        {
            get { return this._diseaseString; }
            set
            {
                if ((string.Equals(_diseaseString, value, System.StringComparison.Ordinal) != true))
                {
                    this._diseaseString = value;
                    OnPropertyChanged("DiseaseString");
                }
            }
        }

        /// <summary>
        /// PatientsCount and Value are separate JSON fields; neither is derived from the other
        /// here.
        /// </summary>
        [JsonProperty("patientsCount")]
        public int PatientsCount
        {
            get { return this._patientsCount; }
            set
            {
                if ((_patientsCount != value))
                {
                    this._patientsCount = value;
                    OnPropertyChanged("PatientsCount");
                }
            }
        }

        /// <summary>
        /// PatientsDiseaseId and its string companion are independent: setting the id does not
        /// refresh PatientsDiseaseIdString.
        /// </summary>
        [JsonProperty("patientsDiseaseId")]
        public long PatientsDiseaseId
        {
            get { return this._patientsDiseaseId; }
            set
            {
                if ((_patientsDiseaseId != value))
                {
                    this._patientsDiseaseId = value;
                    OnPropertyChanged("PatientsDiseaseId");
                }
            }
        }

        [JsonIgnore]
        public string PatientsDiseaseIdString
        {
            get { return this._patientsDiseaseIdString; }
            set
            {
                if ((string.Equals(_patientsDiseaseIdString, value, System.StringComparison.Ordinal) != true))
                {
                    this._patientsDiseaseIdString = value;
                    OnPropertyChanged("PatientsDiseaseIdString");
                }
            }
        }

        /// <summary>
        /// Backing fields are hidden from the debugger so only the properties appear in its
        /// variable view.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int _value;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private long _diseaseId;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _diseaseString;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int _patientsCount;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private long _patientsDiseaseId;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _patientsDiseaseIdString;
    }
}
