/*
 * Describes one follow-up template as the server sends it: a code, a display name and a validity
 * flag, each bound to its JSON field. Setters raise PropertyChanged with the property's name only
 * when the value changes, comparing strings ordinally and the flag by value.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using Newtonsoft.Json;

namespace PostOp.Shared.Models
{
    /// <summary>
    /// A follow-up template a diagnosis can be filed under.
    /// </summary>
    public class Template : INotifyPropertyChanged
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _code;

        [JsonProperty("code")]
        public string Code
        {
            get { return _code; }
            set
            {
                // Compared ordinally, so codes that differ only in case are different values.
                if (string.Equals(_code, value, StringComparison.Ordinal))
                {
                    return;
                }
                _code = value;
                OnPropertyChanged("Code");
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

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool _isValid;

        /// <summary>
        /// IsValid is only stored and reported here; nothing in this class checks it before the
        /// template is used.
        /// </summary>
        [JsonProperty("isValid")]
        public bool IsValid
        {
            get { return _isValid; }
            set
            {
                if (Equals(_isValid, value))
                {
                    return;
                }
                _isValid = value;
                OnPropertyChanged("IsValid");
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// A subclass may override this; it receives the literal property name, which must match
        /// the property for bindings.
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
