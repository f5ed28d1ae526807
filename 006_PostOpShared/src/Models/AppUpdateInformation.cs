/*
 * Holds what the server reports about an available app version. Json.NET fills it from
 * downloadUrl, releaseNote and isForceUpdate, and IsAccept is a flag that exists only on the
 * client. Every setter compares the new value with the stored field, returns when they match, and
 * otherwise stores it and raises PropertyChanged with the property's name, so bound views redraw
 * only the changed value.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using Newtonsoft.Json;

namespace PostOp.Shared.Models
{
    /// <summary>
    /// The newest app version the server offers.
    /// </summary>
    public class AppUpdateInformation : INotifyPropertyChanged
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _downloadUrl;

        [JsonProperty("downloadUrl")]
        public string DownloadUrl
        {
            get { return _downloadUrl; }
            set
            {
                // The comparison is ordinal, so values that differ only in letter case count as a
                // change. Null replaced by null counts as equal and raises nothing.
                if (string.Equals(_downloadUrl, value, StringComparison.Ordinal))
                {
                    return;
                }
                _downloadUrl = value;
                OnPropertyChanged("DownloadUrl");
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _releaseNote;

        [JsonProperty("releaseNote")]
        public string ReleaseNote
        {
            get { return _releaseNote; }
            set
            {
                if (string.Equals(_releaseNote, value, StringComparison.Ordinal))
                {
                    return;
                }
                _releaseNote = value;
                OnPropertyChanged("ReleaseNote");
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool _isForceUpdate;

        [JsonProperty("isForceUpdate")]
        public bool IsForceUpdate
        {
            get { return _isForceUpdate; }
            set
            {
                // object.Equals boxes both bools and compares them by value, so setting the
                // current value again does nothing.
                if (Equals(_isForceUpdate, value))
                {
                    return;
                }
                _isForceUpdate = value;
                OnPropertyChanged("IsForceUpdate");
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool _isAccept;

        /// <summary>
        /// JsonIgnore keeps IsAccept out of both reading and writing, so it is false on every
        /// freshly deserialized object until client code sets it.
        /// </summary>
        [JsonIgnore]
        public bool IsAccept
        {
            get { return _isAccept; }
            set
            {
                if (Equals(_isAccept, value))
                {
                    return;
                }
                _isAccept = value;
                OnPropertyChanged("IsAccept");
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        public virtual void OnPropertyChanged(string propertyName)
        {
            // The handler is copied to a local before the null check, so a handler removed on
            // another thread between the check and the call cannot cause a null invocation.
            var handler = PropertyChanged;
            if (handler != null)
            {
                handler(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
