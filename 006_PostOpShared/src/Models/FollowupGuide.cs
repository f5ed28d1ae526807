/*
 * Wraps the title of a follow-up task's guide, read from the JSON key title, and raises
 * PropertyChanged when the title changes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using Newtonsoft.Json;

namespace PostOp.Shared.Models
{
    /// <summary>
    /// The guide of a follow-up task.
    /// </summary>
    public class FollowupGuide : INotifyPropertyChanged
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _title;

        [JsonProperty("title")]
        public string Title
        {
            get { return _title; }
            set
            {
                // Setting null over null, or identical text, returns early without an event.
                if (string.Equals(_title, value, StringComparison.Ordinal))
                {
                    return;
                }
                _title = value;
                OnPropertyChanged("Title");
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        public virtual void OnPropertyChanged(string propertyName)
        {
            // Invokes a local copy of the delegate, so a concurrent unsubscribe cannot cause a
            // null dereference.
            var handler = PropertyChanged;
            if (handler != null)
            {
                handler(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
