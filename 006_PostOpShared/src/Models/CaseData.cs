/*
 * Wraps a week's CaseCount in a property that reports its changes, stored in JSON under the key
 * caseCount.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using Newtonsoft.Json;

namespace PostOp.Shared.Models
{
    /// <summary>
    /// A week of the doctor's work: the case counts.
    /// </summary>
    public class CaseData : INotifyPropertyChanged
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private CaseCount _caseCount;

        [JsonProperty("caseCount")]
        public CaseCount CaseCount
        {
            get { return _caseCount; }
            set
            {
                // CaseCount does not override Equals, so this compares references: a new instance
                // with identical counts still raises the event. Edits made inside the held
                // CaseCount raise that object's own event, not this one.
                if (Equals(_caseCount, value))
                {
                    return;
                }
                _caseCount = value;
                OnPropertyChanged("CaseCount");
            }
        }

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
}
