/*
 * A bindable, JSON-serializable follow-up template. Each mapped property raises PropertyChanged
 * only when its value really changes, and Categories holds the sections the editors work on. SysId
 * is a plain property with no change notice, and IsModify is a local flag kept out of JSON.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Diagnostics;
using Newtonsoft.Json;

namespace PostOp.Shared.ViewModels.Doctors
{
    /// <summary>
    /// A follow-up template: the standard or custom plan of tasks a case is followed up with.
    /// </summary>
    public class FollowupTemplate : INotifyPropertyChanged
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private long _id;

        [JsonProperty("id")]
        public long Id
        {
            get { return _id; }
            set
            {
                // Equals on two longs compares their values after boxing, so assigning the same id
                // raises nothing.
                if (Equals(_id, value))
                {
                    return;
                }
                _id = value;
                OnPropertyChanged("Id");
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _operationDate;

        [JsonProperty("operationDate")]
        public string OperationDate
        {
            get { return _operationDate; }
            set
            {
                if (string.Equals(_operationDate, value, StringComparison.Ordinal))
                {
                    return;
                }
                _operationDate = value;
                OnPropertyChanged("OperationDate");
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
        private string _comment;

        [JsonProperty("comment")]
        public string Comment
        {
            get { return _comment; }
            set
            {
                if (string.Equals(_comment, value, StringComparison.Ordinal))
                {
                    return;
                }
                _comment = value;
                OnPropertyChanged("Comment");
            }
        }

        /// <summary>
        /// The standard template a doctor's own template was made from.
        /// </summary>
        [JsonProperty("sysId")]
        public long SysId { get; set; }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private ObservableCollection<CategoryItem> _categories;

        [JsonProperty("categories")]
        public ObservableCollection<CategoryItem> Categories
        {
            get { return _categories; }
            set
            {
                // This is a reference check for this collection type. A new collection raises
                // Categories even with the same contents, while changes inside it are reported
                // only by the collection itself.
                if (Equals(_categories, value))
                {
                    return;
                }
                _categories = value;
                OnPropertyChanged("Categories");
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool _isModify;

        /// <summary>
        /// Ignored by JSON in both directions, so it is neither sent nor read back. It starts false
        /// on every deserialized template, including copies made by a JSON round trip.
        /// </summary>
        [JsonIgnore]
        public bool IsModify
        {
            get { return _isModify; }
            set
            {
                if (Equals(_isModify, value))
                {
                    return;
                }
                _isModify = value;
                OnPropertyChanged("IsModify");
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Virtual, so a subclass can add work on each change; every setter in this class calls it
        /// with its property name as a literal.
        /// </summary>
        public virtual void OnPropertyChanged(string propertyName)
        {
            // The handler is copied first so that a subscriber removed between the null check and
            // the call cannot turn the call into a null dereference.
            var handler = PropertyChanged;
            if (handler != null)
            {
                handler(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
