/*
 * Keeps the lists of time and frequency choices a medicine can be given with. Each list is read
 * from its own JSON key and replaced as a whole.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using Newtonsoft.Json;

namespace PostOp.Shared.Models
{
    /// <summary>
    /// The usage choices for a medicine: times and frequencies.
    /// </summary>
    public class MedicationUsage : INotifyPropertyChanged
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private List<string> _times;

        [JsonProperty("times")]
        public List<string> Times
        {
            get { return _times; }
            set
            {
                // Reference check on the list: changing entries inside it raises no event, and
                // only assigning another list does.
                if (Equals(_times, value))
                {
                    return;
                }
                _times = value;
                OnPropertyChanged("Times");
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private List<string> _frequencies;

        /// <summary>
        /// Independent of Times. The two lists need not have the same length, and nothing here
        /// pairs their entries.
        /// </summary>
        [JsonProperty("frequencies")]
        public List<string> Frequencies
        {
            get { return _frequencies; }
            set
            {
                if (Equals(_frequencies, value))
                {
                    return;
                }
                _frequencies = value;
                OnPropertyChanged("Frequencies");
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
