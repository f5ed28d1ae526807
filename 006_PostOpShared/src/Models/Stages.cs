/*
 * Holds the T, N and M choice lists of a disease as read from JSON, and raises PropertyChanged
 * whenever a different array is assigned. The setters compare with object.Equals, which for arrays
 * is reference equality. Assigning a new array with the same items therefore still raises the
 * event, while changing an element inside the current array raises nothing.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using Newtonsoft.Json;

namespace PostOp.Shared.Models
{
    /// <summary>
    /// The TNM stages of a disease: the T, N and M choices.
    /// </summary>
    public class Stages : INotifyPropertyChanged
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string[] _tStaging;

        [JsonProperty("tStaging")]
        public string[] TStaging
        {
            get { return _tStaging; }
            set
            {
                if (Equals(_tStaging, value))
                {
                    return;
                }
                // A null array from the server is stored as is, so readers see null as well as
                // empty arrays.
                _tStaging = value;
                OnPropertyChanged("TStaging");
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string[] _nStaging;

        [JsonProperty("nStaging")]
        public string[] NStaging
        {
            get { return _nStaging; }
            set
            {
                if (Equals(_nStaging, value))
                {
                    return;
                }
                _nStaging = value;
                OnPropertyChanged("NStaging");
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string[] _mStaging;

        [JsonProperty("mStaging")]
        public string[] MStaging
        {
            get { return _mStaging; }
            set
            {
                if (Equals(_mStaging, value))
                {
                    return;
                }
                _mStaging = value;
                OnPropertyChanged("MStaging");
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Raised with the literal property name, which has to stay in step with the property if it
        /// is renamed.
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
