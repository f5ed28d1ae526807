/*
 * Holds a title and a chosen flag for one tappable list entry, and raises PropertyChanged whenever
 * either value really changes so that a bound row can redraw itself. The title goes to and from
 * JSON as "title". The chosen flag lives only in memory and starts from the constructor argument.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using Newtonsoft.Json;

namespace PostOp.Shared.Models
{
    /// <summary>
    /// An item of a list that can be chosen by tapping.
    /// </summary>
    public class ChosableItem : INotifyPropertyChanged
    {
        /// <summary>
        /// Hidden from the debugger's variable view, so only the Title property shows and not both
        /// the field and the property.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _title;

        [JsonProperty("title")]
        public string Title
        {
            get { return _title; }
            set
            {
                // The ordinal comparison works char by char and is case-sensitive. Setting "a"
                // over "A" raises an event, while setting null over null, or the same text again,
                // returns before anything changes.
                if (string.Equals(_title, value, StringComparison.Ordinal))
                {
                    return;
                }
                _title = value;
                OnPropertyChanged("Title");
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool _chosen;

        [JsonIgnore]
        public bool Chosen
        {
            get { return _chosen; }
            set
            {
                if (Equals(_chosen, value))
                {
                    return;
                }
                _chosen = value;
                OnPropertyChanged("Chosen");
            }
        }
        /// <summary>
        /// Writes the fields directly instead of going through the properties, so no
        /// PropertyChanged fires while the object is being built. There is no parameterless
        /// constructor, so every item must be given both values.
        /// </summary>
        public ChosableItem(string title, bool chosen)
        {
            _title = title;
            _chosen = chosen;
        }


        public event PropertyChangedEventHandler PropertyChanged;

        public virtual void OnPropertyChanged(string propertyName)
        {
            // The delegate is copied first so that a handler removed between the null check and
            // the call cannot cause a null dereference.
            var handler = PropertyChanged;
            if (handler != null)
            {
                handler(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
