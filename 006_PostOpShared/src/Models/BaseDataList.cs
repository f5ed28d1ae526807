/*
 * Wraps the items array of a server reply in a bindable object whose entries are BaseData trees.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using Newtonsoft.Json;

namespace PostOp.Shared.Models
{
    /// <summary>
    /// A list of reference data as the server returns it.
    /// </summary>
    public class BaseDataList : INotifyPropertyChanged
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private List<BaseData> _items;

        [JsonProperty("items")]
        public List<BaseData> Items
        {
            get { return _items; }
            set
            {
                // List references are compared, so only assigning a different list notifies;
                // changes inside the current list raise nothing.
                if (Equals(_items, value))
                {
                    return;
                }
                _items = value;
                OnPropertyChanged("Items");
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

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
