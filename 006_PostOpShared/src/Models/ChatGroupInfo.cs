/*
 * Extends ChatGroup with an admin ID and patient details for JSON binding. Every property setter
 * first compares the new value with its backing field. It returns early on a match; otherwise it
 * stores the value and calls OnPropertyChanged with that property's name.
 */
using Newtonsoft.Json;
using PostOp.Shared.Helpers;
using System;

namespace PostOp.Shared.Models
{
    public class ChatGroupInfo : ChatGroup
    {
        private long _adminId;
        private string _PatientName;
        private string _PatientPhoto;
        /// <summary>
        /// PatientSex is a public field rather than a property, so assigning it never calls
        /// OnPropertyChanged.
        /// </summary>
        [JsonProperty("patientSex")]
        public SexType PatientSex;
        private DateTime? _PatientBirthday;
        private long _PatientAge;

        public ChatGroupInfo()
        {
        }

        [JsonProperty("adminId")]
        public long AdminId
        {
            get { return _adminId; }
            set
            {
                if (_adminId == value)
                {
                    return;
                }
                _adminId = value;
                OnPropertyChanged("AdminId");
            }
        }

        [JsonProperty("patientName")]
        public string PatientName
        {
            get { return _PatientName; }
            set
            {
                // The ordinal comparison counts strings that differ only in case as changed. Two
                // nulls count as equal, so setting null over null raises nothing.
                if (string.Equals(_PatientName, value, StringComparison.Ordinal))
                {
                    return;
                }
                _PatientName = value;
                OnPropertyChanged("PatientName");
            }
        }

        [JsonProperty("patientPhoto")]
        public string PatientPhoto
        {
            get { return _PatientPhoto; }
            set
            {
                if (string.Equals(_PatientPhoto, value, StringComparison.Ordinal))
                {
                    return;
                }
                _PatientPhoto = value;
                OnPropertyChanged("PatientPhoto");
            }
        }

        [JsonProperty("patientBirthday"), JsonConverter(typeof(UnixDateTimeConverter))]
        public DateTime? PatientBirthday
        {
            get { return _PatientBirthday; }
            set
            {
                // Nullable.Equals treats two nulls as equal and compares the dates otherwise, so
                // null to null is ignored while null to a date notifies.
                if (Nullable.Equals(_PatientBirthday, value))
                {
                    return;
                }
                _PatientBirthday = value;
                OnPropertyChanged("PatientBirthday");
            }
        }

        [JsonProperty("patientAge")]
        public long PatientAge
        {
            get { return _PatientAge; }
            set
            {
                // The age is stored on its own; no code here derives it from PatientBirthday.
                if (_PatientAge == value)
                {
                    return;
                }
                _PatientAge = value;
                OnPropertyChanged("PatientAge");
            }
        }
    }
}
