/*
 * Plain data models that Newtonsoft.Json maps to and from the server's camel-case field names,
 * with some UI-only members marked JsonIgnore. PageableDto<T> wraps one page of any item type.
 * Patient extends User and calls the inherited OnPropertyChanged from each backed setter, so bound
 * views refresh when its emergency contacts, doctor flag or reassure count change.
 */
using System;
using Newtonsoft.Json;
using System.Collections.Generic;
using System.Diagnostics;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json.Schema;
using System.Windows.Input;

namespace PostOp.Shared.Models
{
    /// <summary>
    /// Command and Data are both plain strings, so any structured payload travels in Data as text
    /// that the receiver has to parse.
    /// </summary>
    public class JSBridgeData
    {
        public JSBridgeData()
        {
        }

        public string Command { get; set; }
        public string Data { get; set; }
    }

    public class PageableDto<T>
    {
        public PageableDto()
        {
        }

        [JsonProperty("totalElements")]
        public int TotalElements { get; set; }

        [JsonProperty("totalPages")]
        public int TotalPages { get; set; }

        [JsonProperty("size")]
        public int Size { get; set; }

        /// <summary>
        /// The JSON name is "content" while the property is List. If either side is renamed,
        /// Newtonsoft leaves the unmatched field unset and List stays null without raising an
        /// error.
        /// </summary>
        [JsonProperty("content")]
        public List<T> List { get; set; }
    }

    public class Patient : User
    {
        /// <summary>
        /// Backing fields are hidden from the debugger's variable view, so inspecting a Patient
        /// shows only the properties.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        string _emergencyContact1;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        string _emergencyMobile1;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        string _emergencyContact2;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        string _emergencyMobile2;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        bool _hasNoDoctor;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        int _reassureCount;


        public Patient()
        {
        }

        [JsonProperty("emergencyContact1")]
        public string EmergencyContact1
        {
            get { return _emergencyContact1; }
            set
            {
                // Ordinal comparison treats a value that differs only in case as a change, which
                // raises a notification. An equal value, or null replacing null, returns early and
                // raises no event.
                if (string.Equals(_emergencyContact1, value, StringComparison.Ordinal))
                    return;
                _emergencyContact1 = value;
                OnPropertyChanged(nameof(EmergencyContact1));
            }
        }

        [JsonProperty("emergencyMobile1")]
        public string EmergencyMobile1
        {
            get { return _emergencyMobile1; }
            set
            {
                if (string.Equals(_emergencyMobile1, value, StringComparison.Ordinal))
                    return;
                _emergencyMobile1 = value;
                OnPropertyChanged(nameof(EmergencyMobile1));
            }
        }

        [JsonProperty("emergencyContact2")]
        public string EmergencyContact2
        {
            get { return _emergencyContact2; }
            set
            {
                if (string.Equals(_emergencyContact2, value, StringComparison.Ordinal))
                    return;
                _emergencyContact2 = value;
                OnPropertyChanged(nameof(EmergencyContact2));
            }
        }

        [JsonProperty("emergencyMobile2")]
        public string EmergencyMobile2
        {
            get { return _emergencyMobile2; }
            set
            {
                if (string.Equals(_emergencyMobile2, value, StringComparison.Ordinal))
                    return;
                _emergencyMobile2 = value;
                OnPropertyChanged(nameof(EmergencyMobile2));
            }
        }

        /// <summary>
        /// JsonIgnore skips this flag both when writing and when reading, so it lives only on the
        /// client and is false on every patient read from JSON.
        /// </summary>
        [JsonIgnore]
        public bool HasNoDoctor
        {
            get { return _hasNoDoctor; }
            set
            {
                if (_hasNoDoctor == value)
                    return;
                _hasNoDoctor = value;
                OnPropertyChanged(nameof(HasNoDoctor));
            }
        }

        /// <summary>
        /// Uses the same guard as the string setters, with integer equality: setting 3 while the
        /// count already holds 3 raises no change event.
        /// </summary>
        [JsonProperty("reassureCount")]
        public int ReassureCount
        {
            get { return _reassureCount; }
            set
            {
                if (_reassureCount == value)
                    return;
                _reassureCount = value;
                OnPropertyChanged(nameof(ReassureCount));
            }
        }

        /// <summary>
        /// The patient signed in with the initial password the account was given; the app asks for
        /// a new one (ChangeDefaultPwd) before going on.
        /// </summary>
        [JsonProperty("defaultPwd")]
        public bool IsDefaultPwd { get; set; }
    }

    /// <summary>
    /// Adds no members or behaviour of its own to PatientsStatistics.
    /// </summary>
    public class ExtPatientsStatistics : PatientsStatistics
    {
        public ExtPatientsStatistics()
        {
        }
    }

    public partial class DoctorInfoStatistics
    {
        public DoctorInfoStatistics()
        {
        }

        [JsonProperty("doctor")]
        public Doctor DoctorInfo { get; set; }

        [JsonProperty("operationCount")]
        public long OperationCount { get; set; }

        [JsonProperty("disease")]
        public List<PatientsStatistics> DiseaseList { get; set; }

        [JsonProperty("operation")]
        public List<PatientsStatistics> OperationList { get; set; }
    }

    public class PreOpEduArticle
    {
        public PreOpEduArticle()
        {
        }

        [JsonProperty("id")]
        public long Id { get; set; }

        [JsonProperty("title")]
        public string Title { get; set; }

        [JsonProperty("subTitle")]
        public string SubTitle { get; set; }

        [JsonProperty("url")]
        public string Url { get; set; }

        /// <summary>
        /// Despite the singular name, this holds a list, so one article can name several
        /// departments.
        /// </summary>
        [JsonProperty("departmentName")]
        public List<string> DepartmentName { get; set; }

        [JsonProperty("diseaseNames")]
        public List<string> DiseaseNames { get; set; }

        [JsonProperty("updateTime")]
        public string UpdateTime { get; set; }


        /// <summary>
        /// Both commands are excluded from JSON, so they stay null after deserialization until the
        /// caller assigns them.
        /// </summary>
        [JsonIgnore]
        public ICommand ItemCommand { get; set; }

        [JsonIgnore]
        public ICommand NavigateToPatientSelectCommand { get; set; }
    }

}
