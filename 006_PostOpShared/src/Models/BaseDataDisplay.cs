/*
 * Pairs a code with its display text; both are read from and written to JSON as code and display.
 * Setters raise PropertyChanged only on a real change, with null to null counting as no change.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using Newtonsoft.Json;

namespace PostOp.Shared.Models
{
    /// <summary>
    /// A chosen reference-data item as shown: its code and display text.
    /// </summary>
    public class BaseDataDisplay : INotifyPropertyChanged
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _code;

        [JsonProperty("code")]
        public string Code
        {
            get { return _code; }
            set
            {
                if (string.Equals(_code, value, StringComparison.Ordinal))
                {
                    return;
                }
                _code = value;
                OnPropertyChanged("Code");
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _display;

        /// <summary>
        /// Unlike BaseData.Display, which JSON never fills, this Display is serialized, so the text
        /// travels together with the code.
        /// </summary>
        [JsonProperty("display")]
        public string Display
        {
            get { return _display; }
            set
            {
                if (string.Equals(_display, value, StringComparison.Ordinal))
                {
                    return;
                }
                _display = value;
                OnPropertyChanged("Display");
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        public virtual void OnPropertyChanged(string propertyName)
        {
            // Local copy of the event, so the check and the call see the same handlers.
            var handler = PropertyChanged;
            if (handler != null)
            {
                handler(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
