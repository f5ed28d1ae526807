/*
 * Holds a body part's id and name from JSON plus a client-only Selected flag used for picking.
 * Each setter stores the value and notifies only when it differs from the current one.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using Newtonsoft.Json;

namespace PostOp.Shared.Models
{
    /// <summary>
    /// A body part a diagnosis belongs to.
    /// </summary>
    public class BodyPart : INotifyPropertyChanged
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private long _id;

        /// <summary>
        /// Non-nullable, so JSON without an id leaves it at 0.
        /// </summary>
        [JsonProperty("id")]
        public long Id
        {
            get { return _id; }
            set
            {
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

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool _selected;

        /// <summary>
        /// JsonIgnore keeps Selected out of serialization, so every deserialized part starts
        /// unselected and this class never sends a choice to the server.
        /// </summary>
        [JsonIgnore]
        public bool Selected
        {
            get { return _selected; }
            set
            {
                if (Equals(_selected, value))
                {
                    return;
                }
                _selected = value;
                OnPropertyChanged("Selected");
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        public virtual void OnPropertyChanged(string propertyName)
        {
            // Copying the event to a local keeps the null check valid for the call that follows.
            var handler = PropertyChanged;
            if (handler != null)
            {
                handler(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
