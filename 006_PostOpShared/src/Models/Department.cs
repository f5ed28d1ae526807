/*
 * Describes a department by code and title and can nest further departments in Items, which forms
 * a tree filled from the JSON keys "code", "title" and "items". Each setter raises PropertyChanged
 * only when the new value differs from the stored one.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using Newtonsoft.Json;

namespace PostOp.Shared.Models
{
    /// <summary>
    /// A department; the list call returns one whose Items hold the departments.
    /// </summary>
    public class Department : INotifyPropertyChanged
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
        private string _title;

        [JsonProperty("title")]
        public string Title
        {
            get { return _title; }
            set
            {
                if (string.Equals(_title, value, StringComparison.Ordinal))
                {
                    return;
                }
                _title = value;
                OnPropertyChanged("Title");
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private List<Department> _items;

        [JsonProperty("items")]
        public List<Department> Items
        {
            get { return _items; }
            set
            {
                // List<T> does not override Equals, so this is a reference check. Assigning a new
                // list with the same departments still raises Items, while adding to or removing
                // from the current list raises nothing.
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
            // Raising goes through a local copy of the delegate. With no subscribers nothing
            // happens.
            var handler = PropertyChanged;
            if (handler != null)
            {
                handler(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
