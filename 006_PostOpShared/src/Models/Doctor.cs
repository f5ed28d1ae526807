/*
 * Extends User with a doctor's professional details: title code and display name, hospital id and
 * name, department code and name, the genius text and the date practice started. Each setter
 * compares the new value with the stored one and, on a change, raises the event through the
 * OnPropertyChanged inherited from User. That way these properties reach the same subscribers as
 * the user's own. StartDate is read and written through UnixDateTimeConverter instead of
 * Newtonsoft's default date handling.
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
    /// A doctor: the user plus title, hospital, department, speciality and practice start.
    /// </summary>
    public class Doctor : User
    {
        /// <summary>
        /// Title and TitleName are separate JSON keys backed by separate fields, so setting one
        /// never updates the other.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _title;

        [JsonProperty("title")]
        public string Title
        {
            get { return _title; }
            set
            {
                if (string.Equals(_title, value, StringComparison.Ordinal))
                {
                    return;
                }
                _title = value;
                // OnPropertyChanged is not declared in this class. The call reaches User's
                // version, so Title changes go to the same PropertyChanged subscribers as the
                // user's own fields.
                OnPropertyChanged("Title");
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

        /// <summary>
        /// An int, so when the JSON has no hospitalId the property keeps its default of 0.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int _hospitalId;

        [JsonProperty("hospitalId")]
        public int HospitalId
        {
            get { return _hospitalId; }
            set
            {
                // Boxes both ints and compares their values, so writing the same id raises
                // nothing.
                if (Equals(_hospitalId, value))
                {
                    return;
                }
                _hospitalId = value;
                OnPropertyChanged("HospitalId");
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

        /// <summary>
        /// The department's code and name are stored apart, and the ordinal checks treat them
        /// independently, so changing the code leaves DepartmentName as it was.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _departmentCode;

        [JsonProperty("departmentCode")]
        public string DepartmentCode
        {
            get { return _departmentCode; }
            set
            {
                if (string.Equals(_departmentCode, value, StringComparison.Ordinal))
                {
                    return;
                }
                _departmentCode = value;
                OnPropertyChanged("DepartmentCode");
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

        /// <summary>
        /// Genius is used as the JSON key as it stands. Its value is stored and compared like any
        /// other text.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _genius;

        [JsonProperty("genius")]
        public string Genius
        {
            get { return _genius; }
            set
            {
                if (string.Equals(_genius, value, StringComparison.Ordinal))
                {
                    return;
                }
                _genius = value;
                OnPropertyChanged("Genius");
            }
        }

        /// <summary>
        /// Nullable, so a doctor without a start date holds null rather than a default date.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime? _startDate;

        /// <summary>
        /// The attribute applies UnixDateTimeConverter to this property alone, whatever converters
        /// the serializer settings give for other dates.
        /// </summary>
        [JsonProperty("startDate")]
        [JsonConverter(typeof(UnixDateTimeConverter))]
        public DateTime? StartDate
        {
            get { return _startDate; }
            set
            {
                // Equals on two nullable dates treats null against null as equal, so that case is
                // silent. Null against a date, or two different dates, raises StartDate.
                if (Equals(_startDate, value))
                {
                    return;
                }
                _startDate = value;
                OnPropertyChanged("StartDate");
            }
        }
    }
}
