/*
 * Holds the connection id read by Newtonsoft.Json from the "connectionId" field and tells bound
 * views when it changes; the setter returns early on an equal value, so PropertyChanged fires only
 * on a real change.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using Newtonsoft.Json;

namespace PostOp.Shared.Models
{
    /// <summary>
    /// A conversation with the support as the server returns it.
    /// </summary>
    public class MessageData : INotifyPropertyChanged
    {
        /// <summary>
        /// Hidden from the debugger's variable view so only ConnectionId shows there.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private long _connectionId;

        [JsonProperty("connectionId")]
        public long ConnectionId
        {
            get { return _connectionId; }
            set
            {
                if (Equals(_connectionId, value))
                {
                    return;
                }
                _connectionId = value;
                OnPropertyChanged("ConnectionId");
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        public virtual void OnPropertyChanged(string propertyName)
        {
            // Copied to a local first, so a handler removed between the null check and the call
            // cannot leave a null delegate to invoke.
            var handler = PropertyChanged;
            if (handler != null)
            {
                handler(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
