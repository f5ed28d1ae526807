/*
 * Describes one patient group of a care team as read from JSON, plus two UI-only flags. Every
 * setter stores the value and raises PropertyChanged with the property's name only when the value
 * differs. Name compares ordinally; the numbers and flags compare through object.Equals. Selected
 * and UnSelected are separate JsonIgnore fields that nothing here keeps in step, so a view that
 * uses both must set each one.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using Newtonsoft.Json;

namespace PostOp.Shared.Models
{
    /// <summary>
    /// A patient group inside a care team.
    /// </summary>
    public class TeamGroup : INotifyPropertyChanged
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private long _id;

        /// <summary>
        /// Id and TeamId are stored as separate values; nothing here ties one to the other.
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
        private long _teamId;

        [JsonProperty("teamId")]
        public long TeamId
        {
            get { return _teamId; }
            set
            {
                if (Equals(_teamId, value))
                {
                    return;
                }
                _teamId = value;
                OnPropertyChanged("TeamId");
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
        private int _caseCount;

        /// <summary>
        /// The count arrives from the server; adding or removing cases locally does not update it.
        /// </summary>
        [JsonProperty("caseCount")]
        public int CaseCount
        {
            get { return _caseCount; }
            set
            {
                if (Equals(_caseCount, value))
                {
                    return;
                }
                _caseCount = value;
                OnPropertyChanged("CaseCount");
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool _selected;

        /// <summary>
        /// JsonIgnore: never read from or written to JSON, so it starts false on every deserialized
        /// group.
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

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool _unSelected;

        /// <summary>
        /// Setting UnSelected does not clear Selected, nor the reverse, so both can be true at
        /// once.
        /// </summary>
        [JsonIgnore]
        public bool UnSelected
        {
            get { return _unSelected; }
            set
            {
                if (Equals(_unSelected, value))
                {
                    return;
                }
                _unSelected = value;
                OnPropertyChanged("UnSelected");
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        public virtual void OnPropertyChanged(string propertyName)
        {
            // Taken into a local before the null check, so an unsubscribe in between cannot null
            // it.
            var handler = PropertyChanged;
            if (handler != null)
            {
                handler(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
