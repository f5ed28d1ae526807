/*
 * Holds what a doctor's e-card shows: name, photo address, title name, hospital and department
 * names, the card's own address and the practice start date, each from its own JSON key. Unlike
 * Doctor, it keeps only display names with no ids or codes, and it declares its own
 * PropertyChanged instead of inheriting one. Every setter returns early when the value is
 * unchanged, so bindings see one event per real change.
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
    /// A doctor's e-card: name, title, hospital, department, photo and the card's address.
    /// </summary>
    public class DoctorCard : INotifyPropertyChanged
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _userName;

        [JsonProperty("userName")]
        public string UserName
        {
            get { return _userName; }
            set
            {
                // Ordinal check: an exact repeat of the name raises nothing, and any difference,
                // including letter case, raises UserName.
                if (string.Equals(_userName, value, StringComparison.Ordinal))
                {
                    return;
                }
                _userName = value;
                OnPropertyChanged("UserName");
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _userPhoto;

        /// <summary>
        /// The photo is kept as a string address. Nothing in this class loads or checks it.
        /// </summary>
        [JsonProperty("userPhoto")]
        public string UserPhoto
        {
            get { return _userPhoto; }
            set
            {
                if (string.Equals(_userPhoto, value, StringComparison.Ordinal))
                {
                    return;
                }
                _userPhoto = value;
                OnPropertyChanged("UserPhoto");
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _titleName;

        [JsonProperty("titleName")]
        public string TitleName
        {
            get { return _titleName; }
            set
            {
                if (string.Equals(_titleName, value, StringComparison.Ordinal))
                {
                    return;
                }
                _titleName = value;
                OnPropertyChanged("TitleName");
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _hospitalName;

        [JsonProperty("hospitalName")]
        public string HospitalName
        {
            get { return _hospitalName; }
            set
            {
                if (string.Equals(_hospitalName, value, StringComparison.Ordinal))
                {
                    return;
                }
                _hospitalName = value;
                OnPropertyChanged("HospitalName");
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _departmentName;

        [JsonProperty("departmentName")]
        public string DepartmentName
        {
            get { return _departmentName; }
            set
            {
                if (string.Equals(_departmentName, value, StringComparison.Ordinal))
                {
                    return;
                }
                _departmentName = value;
                OnPropertyChanged("DepartmentName");
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _cardUrl;

        /// <summary>
        /// Another string address, stored and compared like the photo. This class neither opens nor
        /// validates it.
        /// </summary>
        [JsonProperty("cardUrl")]
        public string CardUrl
        {
            get { return _cardUrl; }
            set
            {
                if (string.Equals(_cardUrl, value, StringComparison.Ordinal))
                {
                    return;
                }
                _cardUrl = value;
                OnPropertyChanged("CardUrl");
            }
        }

        /// <summary>
        /// Nullable, so a card without a start date holds null.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime? _startDate;

        /// <summary>
        /// Read and written through UnixDateTimeConverter, the same converter Doctor uses for its
        /// startDate.
        /// </summary>
        [JsonProperty("startDate")]
        [JsonConverter(typeof(UnixDateTimeConverter))]
        public DateTime? StartDate
        {
            get { return _startDate; }
            set
            {
                // Nullable equality: setting null over null is silent, and any other change raises
                // StartDate.
                if (Equals(_startDate, value))
                {
                    return;
                }
                _startDate = value;
                OnPropertyChanged("StartDate");
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        public virtual void OnPropertyChanged(string propertyName)
        {
            // Copying the delegate first keeps a handler removed between the check and the call
            // from causing a null dereference.
            var handler = PropertyChanged;
            if (handler != null)
            {
                handler(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
