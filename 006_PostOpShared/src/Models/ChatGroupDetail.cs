/*
 * Holds the detail view of one chat group: the group summary nested as a ChatGroup, doctor and
 * patient member lists, and the viewing user's own membership. Its properties follow the same
 * guarded-setter, notify-on-change pattern as ChatGroup, with the same lock-free subscriber list.
 * Replacing a nested object or list raises a notification here, but changes inside those objects
 * are raised only on the objects themselves.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;

using Newtonsoft.Json;

namespace PostOp.Shared.Models
{
    public class ChatGroupDetail : INotifyPropertyChanged
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        ChatGroup _chatGroup;
        /// <summary>
        /// The JSON key is "chatGroupDto" rather than the property name. Listeners on
        /// ChatGroupDetail hear only when the whole ChatGroup is swapped, not when, say, its
        /// GroupName changes.
        /// </summary>
        [JsonProperty("chatGroupDto")]
        public ChatGroup ChatGroup
        {
            get { return _chatGroup; }
            set
            {
                if (_chatGroup == value)
                    return;

                _chatGroup = value;
                OnPropertyChanged("ChatGroup");
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        List<ChatGroupMember> _doctors;
        [JsonProperty("doctors")]
        public List<ChatGroupMember> Doctors
        {
            get { return _doctors; }
            set
            {
                // The comparison is by reference. Members added to the current list in place go
                // unannounced; assigning a new list does raise "Doctors".
                if (_doctors == value)
                    return;

                _doctors = value;
                OnPropertyChanged("Doctors");
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        List<ChatGroupMember> _patients;
        [JsonProperty("patients")]
        public List<ChatGroupMember> Patients
        {
            get { return _patients; }
            set
            {
                if (_patients == value)
                    return;

                _patients = value;
                OnPropertyChanged("Patients");
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        ChatGroupMember _currentMember;
        /// <summary>
        /// The member record for whoever is viewing the group is kept apart from the Doctors and
        /// Patients lists.
        /// </summary>
        [JsonProperty("currentMember")]
        public ChatGroupMember CurrentMember
        {
            get { return _currentMember; }
            set
            {
                if (_currentMember == value)
                    return;

                _currentMember = value;
                OnPropertyChanged("CurrentMember");
            }
        }

        [NonSerialized]
        private PropertyChangedEventHandler _propertyChanged;

        public event PropertyChangedEventHandler PropertyChanged
        {
            add
            {
                // The add and remove accessors use the same compare-and-swap retry loop as
                // ChatGroup.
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
            PropertyChangedEventHandler handler = _propertyChanged;
            if (null != handler)
                handler(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
