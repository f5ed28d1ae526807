/*
 * Carries the signed-in user's profile between the server's JSON and the UI. Each property maps to
 * one JSON field and raises PropertyChanged with its own name only when its value really changes.
 * Strings compare ordinally; the id, sex, birthday and team flag compare through object.Equals on
 * their values. The birthday goes through UnixDateTimeConverter instead of Newtonsoft.Json's
 * default date handling. The class is not sealed and OnPropertyChanged is virtual, so a subclass
 * inherits every property and setter as it stands.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using Newtonsoft.Json;
using PostOp.Shared.Helpers;

namespace PostOp.Shared.Models
{
    /// <summary>
    /// The signed-in user (patient or doctor) as the server returns it; Doctor adds the doctor's
    /// professional fields.
    /// </summary>
    public class User : INotifyPropertyChanged
    {
        /// <summary>
        /// Backing fields are kept out of the debugger's variable view; the properties show the
        /// same values.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private long _id;

        [JsonProperty("id")]
        public long Id
        {
            get { return _id; }
            set
            {
                // Equals boxes both longs and compares them: 42 to 42 returns early, while 42 to
                // 43 raises Id.
                if (Equals(_id, value))
                {
                    return;
                }
                _id = value;
                OnPropertyChanged("Id");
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
        private string _mobile;

        /// <summary>
        /// Kept as a string exactly as assigned and compared ordinally, so leading zeros or a plus
        /// sign are not lost to a numeric type.
        /// </summary>
        [JsonProperty("mobile")]
        public string Mobile
        {
            get { return _mobile; }
            set
            {
                if (string.Equals(_mobile, value, StringComparison.Ordinal))
                {
                    return;
                }
                _mobile = value;
                OnPropertyChanged("Mobile");
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private SexType _sex;

        [JsonProperty("sex")]
        public SexType Sex
        {
            get { return _sex; }
            set
            {
                // SexType values are compared through Equals, so assigning the same value again
                // raises nothing.
                if (Equals(_sex, value))
                {
                    return;
                }
                _sex = value;
                OnPropertyChanged("Sex");
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime? _birthday;

        /// <summary>
        /// Nullable: a missing birthday stays null, and null to null compares equal, so no event is
        /// raised.
        /// </summary>
        [JsonProperty("birthday")]
        [JsonConverter(typeof(UnixDateTimeConverter))]
        public DateTime? Birthday
        {
            get { return _birthday; }
            set
            {
                if (Equals(_birthday, value))
                {
                    return;
                }
                _birthday = value;
                OnPropertyChanged("Birthday");
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _email;

        /// <summary>
        /// Email, Photo and Address are plain strings with no format check here; whatever the
        /// server or caller assigns is stored.
        /// </summary>
        [JsonProperty("email")]
        public string Email
        {
            get { return _email; }
            set
            {
                if (string.Equals(_email, value, StringComparison.Ordinal))
                {
                    return;
                }
                _email = value;
                OnPropertyChanged("Email");
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _photo;

        [JsonProperty("photo")]
        public string Photo
        {
            get { return _photo; }
            set
            {
                if (string.Equals(_photo, value, StringComparison.Ordinal))
                {
                    return;
                }
                _photo = value;
                OnPropertyChanged("Photo");
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _region;

        /// <summary>
        /// Region and RegionFullName are separate JSON fields; setting one does not update the
        /// other.
        /// </summary>
        [JsonProperty("region")]
        public string Region
        {
            get { return _region; }
            set
            {
                if (string.Equals(_region, value, StringComparison.Ordinal))
                {
                    return;
                }
                _region = value;
                OnPropertyChanged("Region");
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _regionFullName;

        [JsonProperty("regionFullName")]
        public string RegionFullName
        {
            get { return _regionFullName; }
            set
            {
                if (string.Equals(_regionFullName, value, StringComparison.Ordinal))
                {
                    return;
                }
                _regionFullName = value;
                OnPropertyChanged("RegionFullName");
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _address;

        [JsonProperty("address")]
        public string Address
        {
            get { return _address; }
            set
            {
                if (string.Equals(_address, value, StringComparison.Ordinal))
                {
                    return;
                }
                _address = value;
                OnPropertyChanged("Address");
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool _notJoinTeam;

        /// <summary>
        /// No default is set, so when the JSON lacks this field it stays false.
        /// </summary>
        [JsonProperty("notJoinTeam")]
        public bool NotJoinTeam
        {
            get { return _notJoinTeam; }
            set
            {
                if (Equals(_notJoinTeam, value))
                {
                    return;
                }
                _notJoinTeam = value;
                OnPropertyChanged("NotJoinTeam");
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// The handler is copied to a local first, so a subscriber leaving between the check and
        /// the call cannot cause a null invoke; the name passed must match the property for
        /// bindings to refresh.
        /// </summary>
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
