using System;
using System.Collections.Generic;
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
        private bool _isModify;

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
