/*
 * Models a department as the knowledge pages list it. Code and name are read from JSON, and two
 * fields exist only on the client: the group it was listed under and whether the user has selected
 * it. All four properties notify on a real change, so a list of these can bind both its text and
 * its selection state.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using Newtonsoft.Json;

namespace PostOp.Shared.Models
{
    /// <summary>
    /// A department as the knowledge (FAQ) pages list it.
    /// </summary>
    public class Department1 : INotifyPropertyChanged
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
        private string _subDepartmentName;

        /// <summary>
        /// The group the department was listed under (the key of the department list).
        /// </summary>
        [JsonIgnore]
        public string SubDepartmentName
        {
            get { return _subDepartmentName; }
            set
            {
                // JSON never fills this property, so it is set after loading. Because the
                // comparison is ordinal, only an exact text change raises the event.
                if (string.Equals(_subDepartmentName, value, StringComparison.Ordinal))
                {
                    return;
                }
                _subDepartmentName = value;
                OnPropertyChanged("SubDepartmentName");
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool _selected;

        /// <summary>
        /// Kept out of serialization, so sending a department back never carries the selection, and
        /// one freshly read from JSON starts unselected.
        /// </summary>
        [JsonIgnore]
        public bool Selected
        {
            get { return _selected; }
            set
            {
                // Equals boxes both bools and compares their values. Setting false over false is
                // silent, while setting true over false raises Selected.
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
            // Copying the delegate before the check keeps a handler removed in between from
            // causing a null dereference.
            var handler = PropertyChanged;
            if (handler != null)
            {
                handler(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
