/*
 * Represents one dictionary entry as a code, a name and a value. Each comes from its own JSON key,
 * and each raises PropertyChanged only on a real change. The three strings are independent:
 * nothing here ties the name or value to the code.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using Newtonsoft.Json;

namespace PostOp.Shared.Models
{
    /// <summary>
    /// An entry of a dictionary list (for example the doctor titles).
    /// </summary>
    public class DictItem : INotifyPropertyChanged
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _code;

        [JsonProperty("code")]
        public string Code
        {
            get { return _code; }
            set
            {
                // The comparison is ordinal, so codes that differ only in letter case count as
                // different and raise Code.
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
        private string _value;

        [JsonProperty("value")]
        public string Value
        {
            get { return _value; }
            set
            {
                // The field _value and the setter keyword value are different things here. The
                // check compares the stored text with the incoming text.
                if (string.Equals(_value, value, StringComparison.Ordinal))
                {
                    return;
                }
                _value = value;
                OnPropertyChanged("Value");
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        public virtual void OnPropertyChanged(string propertyName)
        {
            // Invokes a local copy of the delegate. With no subscribers nothing is raised.
            var handler = PropertyChanged;
            if (handler != null)
            {
                handler(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
