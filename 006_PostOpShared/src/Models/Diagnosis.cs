/*
 * Holds one diagnosis as an id and a name read from the JSON keys id and name, with change
 * notification on both. Its text form is just the name, so it can be shown directly in lists or
 * joined into a line of text.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using Newtonsoft.Json;

namespace PostOp.Shared.Models
{
    /// <summary>
    /// A diagnosis (disease) as the template service returns it.
    /// </summary>
    public class Diagnosis : INotifyPropertyChanged
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private long _id;

        [JsonProperty("id")]
        public long Id
        {
            get { return _id; }
            set
            {
                // Compares the boxed longs by value, so setting the same id again is silent.
                if (Equals(_id, value))
                {
                    return;
                }
                _id = value;
                OnPropertyChanged("Id");
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _name;

        [JsonProperty("name")]
        public string Name
        {
            get { return _name; }
            set
            {
                if (string.Equals(_name, value, StringComparison.Ordinal))
                {
                    return;
                }
                _name = value;
                OnPropertyChanged("Name");
            }
        }

        /// <summary>
        /// Lists and joined texts (其他诊断) show the name, as Operation does.
        /// </summary>
        public override string ToString()
        {
            // Returns null when Name is unset. string.Join treats such an entry as empty text.
            return Name;
        }

        public event PropertyChangedEventHandler PropertyChanged;

        public virtual void OnPropertyChanged(string propertyName)
        {
            // The delegate is copied before the null check, so a handler removed in between cannot
            // cause a null dereference.
            var handler = PropertyChanged;
            if (handler != null)
            {
                handler(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
