/*
 * Carries the app type, app version and device identifier exchanged with the services under the
 * JSON keys appType, appVersion and uuid, and raises PropertyChanged when any of them changes.
 * UuidIsEmpty is worked out from Uuid on every read and is never serialized.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using Newtonsoft.Json;

namespace PostOp.Shared.Models
{
    /// <summary>
    /// This device and app as the services report them.
    /// </summary>
    public class Device : INotifyPropertyChanged
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private long _appType;

        [JsonProperty("appType")]
        public long AppType
        {
            get { return _appType; }
            set
            {
                // Equals on two boxed longs compares their values, so writing the same number
                // twice raises nothing.
                if (Equals(_appType, value))
                {
                    return;
                }
                _appType = value;
                OnPropertyChanged("AppType");
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _appVersion;

        [JsonProperty("appVersion")]
        public string AppVersion
        {
            get { return _appVersion; }
            set
            {
                if (string.Equals(_appVersion, value, StringComparison.Ordinal))
                {
                    return;
                }
                _appVersion = value;
                OnPropertyChanged("AppVersion");
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _uuid;

        [JsonProperty("uuid")]
        public string Uuid
        {
            get { return _uuid; }
            set
            {
                if (string.Equals(_uuid, value, StringComparison.Ordinal))
                {
                    return;
                }
                _uuid = value;
                OnPropertyChanged("Uuid");
            }
        }

        [JsonIgnore]
        public bool UuidIsEmpty
        {
            // True for both null and "", so a device that has no identifier yet looks the same as
            // one given an empty identifier. Setting Uuid raises only "Uuid", not this property's
            // name.
            get { return string.IsNullOrEmpty(Uuid); }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        public virtual void OnPropertyChanged(string propertyName)
        {
            // A local copy of the delegate is checked and invoked. With no subscribers the call
            // does nothing.
            var handler = PropertyChanged;
            if (handler != null)
            {
                handler(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
