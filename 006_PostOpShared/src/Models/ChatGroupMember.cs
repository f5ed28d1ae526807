/*
 * Holds one participant of a chat group, with identity, contact, calling-account, hospital and
 * department fields read from JSON. Several JSON keys differ from the property names. Every
 * property except ChatGroupId goes through a guarded setter that raises PropertyChanged with the
 * property's own name. Two properties, Action and Local, are JsonIgnore'd and exist only on the
 * client side. Unlike the group classes, this one exposes a plain field-like event.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;

using Newtonsoft.Json;

namespace PostOp.Shared.Models
{
    public class ChatGroupMember : INotifyPropertyChanged
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        long _id;
        [JsonProperty("id")]
        public long Id
        {
            get { return _id; }
            set
            {
                // If a numeric JSON key is absent, Json.NET does not call the setter, so the field
                // keeps its default of 0 and no notification fires.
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

        /// <summary>
        /// ChatGroupId is a public field rather than a property. Json.NET still maps it through the
        /// JsonProperty name, but assigning it never raises PropertyChanged, so bound views will
        /// not refresh when it changes.
        /// </summary>
        [JsonProperty("chatGroupId")]
        public long ChatGroupId;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        string _userTitle;
        [JsonProperty("userTitle")]
        public string UserTitle
        {
            get { return _userTitle; }
            set
            {
                // Static string.Equals gives ordinal comparison with null-safety on both sides, so
                // null to null is not a change while null to "" is.
                if (string.Equals(_userTitle, value))
                    return;

                _userTitle = value;
                OnPropertyChanged("UserTitle");
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        string _userMobile;
        /// <summary>
        /// The JSON key "userPhone" maps to a property named UserMobile. Notifications and bindings
        /// use "UserMobile", so renaming either side must keep the other in step.
        /// </summary>
        [JsonProperty("userPhone")]
        public string UserMobile
        {
            get { return _userMobile; }
            set
            {
                if (string.Equals(_userMobile, value))
                    return;

                _userMobile = value;
                OnPropertyChanged("UserMobile");
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        int _userType;
        [JsonProperty("userType")]
        public int UserType
        {
            get { return _userType; }
            set
            {
                if (_userType == value)
                    return;

                _userType = value;
                OnPropertyChanged("UserType");
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        string _subAccountSid;
        [JsonProperty("subAccountSid")]
        public string SubAccountSid
        {
            get { return _subAccountSid; }
            set
            {
                if (string.Equals(_subAccountSid, value))
                    return;

                _subAccountSid = value;
                OnPropertyChanged("SubAccountSid");
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        string _voipAccount;
        [JsonProperty("voipAccount")]
        public string VoipAccount
        {
            get { return _voipAccount; }
            set
            {
                if (string.Equals(_voipAccount, value))
                    return;

                _voipAccount = value;
                OnPropertyChanged("VoipAccount");
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        long _userId;
        [JsonProperty("userId")]
        public long UserId
        {
            get { return _userId; }
            set
            {
                if (_userId == value)
                    return;

                _userId = value;
                OnPropertyChanged("UserId");
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        string _userName;
        [JsonProperty("userName")]
        public string UserName
        {
            get { return _userName; }
            set
            {
                if (string.Equals(_userName, value))
                    return;

                _userName = value;
                OnPropertyChanged("UserName");
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        string _userPhoto;
        [JsonProperty("userPhoto")]
        public string UserPhoto
        {
            get { return _userPhoto; }
            set
            {
                if (string.Equals(_userPhoto, value))
                    return;

                _userPhoto = value;
                OnPropertyChanged("UserPhoto");
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        bool _trueName;
        [JsonProperty("trueName")]
        public bool TrueName
        {
            get { return _trueName; }
            set
            {
                if (_trueName == value)
                    return;

                _trueName = value;
                OnPropertyChanged("TrueName");
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        string _nickName;
        [JsonProperty("nickName")]
        public string NickName
        {
            get { return _nickName; }
            set
            {
                if (string.Equals(_nickName, value))
                    return;

                _nickName = value;
                OnPropertyChanged("NickName");
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        string _departmentCode;
        [JsonProperty("departmentCode")]
        public string DepartmentCode
        {
            get { return _departmentCode; }
            set
            {
                if (string.Equals(_departmentCode, value))
                    return;

                _departmentCode = value;
                OnPropertyChanged("DepartmentCode");
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        string _departmentName;
        [JsonProperty("departmentName")]
        public string DepartmentName
        {
            get { return _departmentName; }
            set
            {
                if (string.Equals(_departmentName, value))
                    return;

                _departmentName = value;
                OnPropertyChanged("DepartmentName");
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        long _hospitalId;
        [JsonProperty("hospitalId")]
        public long HospitalId
        {
            get { return _hospitalId; }
            set
            {
                if (_hospitalId == value)
                    return;

                _hospitalId = value;
                OnPropertyChanged("HospitalId");
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        string _hospitalName;
        [JsonProperty("hospitalName")]
        public string HospitalName
        {
            get { return _hospitalName; }
            set
            {
                if (string.Equals(_hospitalName, value))
                    return;

                _hospitalName = value;
                OnPropertyChanged("HospitalName");
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        string _title;
        [JsonProperty("title")]
        public string Title
        {
            get { return _title; }
            set
            {
                if (string.Equals(_title, value))
                    return;

                _title = value;
                OnPropertyChanged("Title");
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        string _titleName;
        [JsonProperty("titleName")]
        public string TitleName
        {
            get { return _titleName; }
            set
            {
                if (string.Equals(_titleName, value))
                    return;

                _titleName = value;
                OnPropertyChanged("TitleName");
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        TeamDoctorStatus _teamUserStatus;
        [JsonProperty("teamUserStatus")]
        public TeamDoctorStatus TeamUserStatus
        {
            get { return _teamUserStatus; }
            set
            {
                // The == operator here is whatever TeamDoctorStatus defines; the same early return
                // applies once it reports equality.
                if (_teamUserStatus == value)
                    return;

                _teamUserStatus = value;
                OnPropertyChanged("TeamUserStatus");
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        bool _isLeader;
        /// <summary>
        /// The JSON key is "leader", while the property and its notification are named IsLeader.
        /// </summary>
        [JsonProperty("leader")]
        public bool IsLeader
        {
            get { return _isLeader; }
            set
            {
                if (_isLeader == value)
                    return;

                _isLeader = value;
                OnPropertyChanged("IsLeader");
            }
        }


        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        bool _disturbFlag;
        [JsonProperty("disturbFlag")]
        public bool DisturbFlag
        {
            get { return _disturbFlag; }
            set
            {
                if (_disturbFlag == value)
                    return;

                _disturbFlag = value;
                OnPropertyChanged("DisturbFlag");
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        Action _action;
        [JsonIgnore]
        public Action Action
        {
            get { return _action; }
            set
            {
                // Casting to object forces a reference comparison. Delegate equality would treat
                // two separately created delegates for the same method and target as equal, but
                // this check treats them as different and notifies.
                if ((object)_action == (object)value)
                    return;

                _action = value;
                OnPropertyChanged("Action");
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        bool _local;
        /// <summary>
        /// JsonIgnore means Local is never read from or written to JSON. It stays false after
        /// deserialization until code sets it.
        /// </summary>
        [JsonIgnore]
        public bool Local
        {
            get { return _local; }
            set
            {
                if (_local == value)
                    return;

                _local = value;
                OnPropertyChanged("Local");
            }
        }

        /// <summary>
        /// This is a plain field-like event with no custom accessors; OnPropertyChanged reads its
        /// current delegate directly.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// This is used to notify listeners when property changes (e.g. XAML data binding)
        /// </summary>
        /// <param name="propertyName"></param>
        public virtual void OnPropertyChanged(String propertyName)
        {
            // The snapshot in a local ensures that a handler removed right after the null check
            // does not leave the invocation running on a null reference.
            PropertyChangedEventHandler handler = PropertyChanged;
            if (handler != null)
                handler(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
