/*
 * Bindable chat-group models are deserialized from JSON with Json.NET, and each property change is
 * reported through INotifyPropertyChanged. Every setter first compares the new value with its
 * backing field and returns early on a match, so listeners hear only real changes. ChatGroup holds
 * one group's summary, and UserCount is derived from the two count properties, whose setters raise
 * its notification. Subscriber bookkeeping is lock-free, and OnPropertyChanged raises the event
 * from a local snapshot of the delegate.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;

using Newtonsoft.Json;

namespace PostOp.Shared.Models
{

    public partial class ChatGroup : INotifyPropertyChanged
    {
        /// <summary>
        /// DebuggerBrowsable(Never) hides the backing fields in the debugger, so the watch window
        /// shows only the public property.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        long _id;
        [JsonProperty("id")]
        public long Id
        {
            get { return _id; }
            set
            {
                // With this guard, assigning the same value again, for example a refresh that
                // reapplies Id 42 over Id 42, raises no PropertyChanged and triggers no rebinding.
                if (_id == value)
                    return;

                _id = value;
                OnPropertyChanged("Id");
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        long _teamId;
        [JsonProperty("teamId")]
        public long TeamId
        {
            get { return _teamId; }
            set
            {
                if (_teamId == value)
                    return;

                _teamId = value;
                OnPropertyChanged("TeamId");
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        string _groupId;
        [JsonProperty("groupId")]
        public string GroupId
        {
            get { return _groupId; }
            set
            {
                // The static string.Equals compares ordinally and treats two nulls as equal, but
                // null and "" as different. Replacing null with "" therefore does raise a
                // notification.
                if (string.Equals(_groupId, value))
                    return;

                _groupId = value;
                OnPropertyChanged("GroupId");
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        List<string> _doctorPhotos;
        [JsonProperty("doctorPhotos")]
        public List<string> DoctorPhotos
        {
            get { return _doctorPhotos; }
            set
            {
                // Lists are compared by reference. Adding to or removing from the existing list
                // raises nothing, and listeners are told only when a different List instance is
                // assigned.
                if (_doctorPhotos == value)
                    return;

                _doctorPhotos = value;
                OnPropertyChanged("DoctorPhotos");
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        string _groupName;
        [JsonProperty("groupName")]
        public string GroupName
        {
            get { return _groupName; }
            set
            {
                if (string.Equals(_groupName, value))
                    return;

                _groupName = value;
                OnPropertyChanged("GroupName");
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        int _groupType;
        [JsonProperty("groupType")]
        public int GroupType
        {
            get { return _groupType; }
            set
            {
                if (_groupType == value)
                    return;

                _groupType = value;
                OnPropertyChanged("GroupType");
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        int _teamStatus;
        [JsonProperty("teamStatus")]
        public int TeamStatus
        {
            get { return _teamStatus; }
            set
            {
                if (_teamStatus == value)
                    return;

                _teamStatus = value;
                OnPropertyChanged("TeamStatus");
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        string _leaderName;
        [JsonProperty("leaderName")]
        public string LeaderName
        {
            get { return _leaderName; }
            set
            {
                if (string.Equals(_leaderName, value))
                    return;

                _leaderName = value;
                OnPropertyChanged("LeaderName");
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        string _leaderPhoto;
        [JsonProperty("leaderPhoto")]
        public string LeaderPhoto
        {
            get { return _leaderPhoto; }
            set
            {
                if (string.Equals(_leaderPhoto, value))
                    return;

                _leaderPhoto = value;
                OnPropertyChanged("LeaderPhoto");
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        int _doctorCount;
        [JsonProperty("doctorCount")]
        public int DoctorCount
        {
            get { return _doctorCount; }
            set
            {
                if (_doctorCount == value)
                    return;

                _doctorCount = value;
                // UserCount has no setter of its own, so each count setter also announces it. With
                // PatientCount 3 and DoctorCount 2, UserCount is 5; setting DoctorCount to 4 makes
                // bound views re-read UserCount as 7.
                OnPropertyChanged("UserCount");
                OnPropertyChanged("DoctorCount");
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        int _patientCount;
        [JsonProperty("patientCount")]
        public int PatientCount
        {
            get { return _patientCount; }
            set
            {
                if (_patientCount == value)
                    return;

                _patientCount = value;
                OnPropertyChanged("UserCount");
                OnPropertyChanged("PatientCount");
            }
        }

        [JsonIgnore]
        public int UserCount
        {
            // The value is computed on every read and never stored. JsonIgnore keeps it out of the
            // JSON payload in both directions.
            get { return PatientCount + DoctorCount; }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        bool _isLastItem;
        /// <summary>
        /// This property has neither JsonProperty nor JsonIgnore, so Json.NET's default handling
        /// applies to it under its own name.
        /// </summary>
        public bool IsLastItem
        {
            get { return _isLastItem; }
            set
            {
                if (_isLastItem == value)
                    return;

                _isLastItem = value;
                OnPropertyChanged("IsLastItem");
            }
        }

        /// <summary>
        /// The multicast subscriber list lives in this field, and NonSerialized keeps it out of
        /// serializers that honor that attribute.
        /// </summary>
        [NonSerialized]
        private PropertyChangedEventHandler _propertyChanged;

        public event PropertyChangedEventHandler PropertyChanged
        {
            add
            {
                // Delegates are immutable, so Combine builds a new one. CompareExchange installs
                // it only if the field still holds the snapshot; otherwise it returns the newer
                // value and the loop retries, so concurrent subscriptions are not lost.
                PropertyChangedEventHandler handler = _propertyChanged;
                PropertyChangedEventHandler newHandler;
                PropertyChangedEventHandler original;
                do
                {
                    original = handler;
                    newHandler = (PropertyChangedEventHandler)Delegate.Combine(original, value);
                    handler = System.Threading.Interlocked.CompareExchange(ref _propertyChanged, newHandler, original);
                } while (handler != original);
            }

            remove
            {
                // This mirrors add, and Remove yields null once the last handler leaves. Removing
                // a handler that was never added leaves the list unchanged.
                PropertyChangedEventHandler handler = _propertyChanged;
                PropertyChangedEventHandler newHandler;
                PropertyChangedEventHandler original;
                do
                {
                    original = handler;
                    newHandler = (PropertyChangedEventHandler)Delegate.Remove(original, value);
                    handler = System.Threading.Interlocked.CompareExchange(ref _propertyChanged, newHandler, original);
                }
                while (handler != original);
            }
        }

        /// <summary>
        /// This is used to notify listeners when property changes (e.g. XAML data binding)
        /// </summary>
        /// <param name="propertyName"></param>
        public virtual void OnPropertyChanged(String propertyName)
        {
            // Reading the field once into a local means a concurrent removal that nulls the field
            // between the check and the call cannot cause a null dereference.
            PropertyChangedEventHandler handler = _propertyChanged;
            if (null != handler)
                handler(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
