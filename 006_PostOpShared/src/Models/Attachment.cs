/*
 * Holds one uploaded file record with its numeric id and its url, both read from JSON by Json.NET.
 * Each setter raises PropertyChanged only when the value actually changes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using Newtonsoft.Json;

namespace PostOp.Shared.Models
{
    /// <summary>
    /// An uploaded file (photo) as the server stores it.
    /// </summary>
    public class Attachment : INotifyPropertyChanged
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private long _id;

        [JsonProperty("id")]
        public long Id
        {
            get { return _id; }
            set
            {
                // The field is a non-nullable long, so JSON without an id leaves it at 0.
                if (Equals(_id, value))
                {
                    return;
                }
                _id = value;
                OnPropertyChanged("Id");
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _url;

        [JsonProperty("url")]
        public string Url
        {
            get { return _url; }
            set
            {
                if (string.Equals(_url, value, StringComparison.Ordinal))
                {
                    return;
                }
                _url = value;
                OnPropertyChanged("Url");
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        public virtual void OnPropertyChanged(string propertyName)
        {
            // The local copy keeps the null check and the invocation on the same delegate, even if
            // the event is unsubscribed in between.
            var handler = PropertyChanged;
            if (handler != null)
            {
                handler(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
