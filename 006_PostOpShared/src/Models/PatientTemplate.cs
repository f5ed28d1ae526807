/*
 * Carries a patient's chosen recovery template between the server's JSON and the UI. Each property
 * maps to one JSON field and raises PropertyChanged with its own name only when the stored value
 * actually changes. Strings compare ordinally, so values that differ only in case count as a
 * change, while the flag and the diagnosis id compare through object.Equals. The effective time is
 * read and written through UnixDateTimeConverter rather than Newtonsoft.Json's default date
 * handling. Views subscribe to PropertyChanged and read the new value back through the getter.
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
    /// A recovery template a patient chose, with its diagnosis and operation.
    /// </summary>
    public class PatientTemplate : INotifyPropertyChanged
    {
        /// <summary>
        /// Like every backing field here, hidden from the debugger so only the property appears.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _content;

        [JsonProperty("content")]
        public string Content
        {
            get { return _content; }
            set
            {
                // Ordinal comparison treats null and null as equal, and any difference in case as
                // a change: for example, "Knee" to "knee" raises Content.
                if (string.Equals(_content, value, StringComparison.Ordinal))
                {
                    return;
                }
                _content = value;
                OnPropertyChanged("Content");
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool _isCustom;

        [JsonProperty("isCustom")]
        public bool IsCustom
        {
            get { return _isCustom; }
            set
            {
                // Equals boxes both bools and compares their values, so setting the same flag
                // again does nothing.
                if (Equals(_isCustom, value))
                {
                    return;
                }
                _isCustom = value;
                OnPropertyChanged("IsCustom");
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _diagnosis;

        [JsonProperty("diagnosis")]
        public string Diagnosis
        {
            get { return _diagnosis; }
            set
            {
                if (string.Equals(_diagnosis, value, StringComparison.Ordinal))
                {
                    return;
                }
                _diagnosis = value;
                OnPropertyChanged("Diagnosis");
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private long _diagnosisId;

        [JsonProperty("diagnosisId")]
        public long DiagnosisId
        {
            get { return _diagnosisId; }
            set
            {
                if (Equals(_diagnosisId, value))
                {
                    return;
                }
                _diagnosisId = value;
                OnPropertyChanged("DiagnosisId");
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _operation;

        /// <summary>
        /// The property keeps its lowercase name, and the string passed to OnPropertyChanged must
        /// match it exactly for bindings on "operation" to update.
        /// </summary>
        [JsonProperty("operation")]
        public string operation
        {
            get { return _operation; }
            set
            {
                if (string.Equals(_operation, value, StringComparison.Ordinal))
                {
                    return;
                }
                _operation = value;
                OnPropertyChanged("operation");
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _operationId;

        /// <summary>
        /// Unlike DiagnosisId, which is a long, the operation id is held as a string and compared
        /// ordinally.
        /// </summary>
        [JsonProperty("operationId")]
        public string operationId
        {
            get { return _operationId; }
            set
            {
                if (string.Equals(_operationId, value, StringComparison.Ordinal))
                {
                    return;
                }
                _operationId = value;
                OnPropertyChanged("operationId");
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _doctorName;

        [JsonProperty("doctorName")]
        public string DoctorName
        {
            get { return _doctorName; }
            set
            {
                if (string.Equals(_doctorName, value, StringComparison.Ordinal))
                {
                    return;
                }
                _doctorName = value;
                OnPropertyChanged("DoctorName");
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime? _effectTime;

        /// <summary>
        /// Nullable, so an absent or null JSON value leaves it null; Equals on two DateTime? values
        /// compares the dates, and null to null raises nothing.
        /// </summary>
        [JsonProperty("effectTime")]
        [JsonConverter(typeof(UnixDateTimeConverter))]
        public DateTime? EffectTime
        {
            get { return _effectTime; }
            set
            {
                if (Equals(_effectTime, value))
                {
                    return;
                }
                _effectTime = value;
                OnPropertyChanged("EffectTime");
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Virtual, so a subclass can raise notifications itself or add work around them; the name
        /// passed must be the property's exact name as the bindings use it.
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
