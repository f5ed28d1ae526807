/*
 * Holds four weekly case totals as integers that report their own changes, so a bound view
 * refreshes whenever one is set. Each setter compares the new value with the stored one, stores it
 * and then raises PropertyChanged through OnPropertyChanged with the property's name. The
 * JsonProperty attributes fix the camelCase keys used when the object is read from or written to
 * JSON.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using Newtonsoft.Json;

namespace PostOp.Shared.Models
{
    /// <summary>
    /// Case counts of a week: outpatients, in hospital, discharged and in follow-up.
    /// </summary>
    public class CaseCount : INotifyPropertyChanged
    {
        /// <summary>
        /// Hidden from the debugger's variable view so only the public property shows there; the
        /// other backing fields are hidden the same way.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int _outPatient;

        [JsonProperty("outPatient")]
        public int OutPatient
        {
            get { return _outPatient; }
            set
            {
                // Equals here boxes both ints and compares their values, so setting the current
                // number again, for example 5 over 5, raises no event.
                if (Equals(_outPatient, value))
                {
                    return;
                }
                _outPatient = value;
                // The string must match the property name exactly, or listeners watching the
                // property never hear of the change.
                OnPropertyChanged("OutPatient");
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int _atHospital;

        [JsonProperty("atHospital")]
        public int AtHospital
        {
            get { return _atHospital; }
            set
            {
                if (Equals(_atHospital, value))
                {
                    return;
                }
                _atHospital = value;
                OnPropertyChanged("AtHospital");
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int _leaveHospital;

        [JsonProperty("leaveHospital")]
        public int LeaveHospital
        {
            get { return _leaveHospital; }
            set
            {
                if (Equals(_leaveHospital, value))
                {
                    return;
                }
                _leaveHospital = value;
                OnPropertyChanged("LeaveHospital");
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int _followup;

        [JsonProperty("followup")]
        public int Followup
        {
            get { return _followup; }
            set
            {
                if (Equals(_followup, value))
                {
                    return;
                }
                _followup = value;
                OnPropertyChanged("Followup");
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        public virtual void OnPropertyChanged(string propertyName)
        {
            // Copying the delegate first means a handler removed on another thread between the
            // null check and the call cannot lead to a null invocation.
            var handler = PropertyChanged;
            if (handler != null)
            {
                handler(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
