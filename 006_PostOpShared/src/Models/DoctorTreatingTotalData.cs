/*
 * A JSON-mapped model holding a doctor's current and history counts for clinic, admission,
 * operation and discharged, a nested DoctorTreatingData, and two ranks. It notifies listeners only
 * when a value really changes. Each setter compares the incoming value with its backing field and
 * returns early if they match. Otherwise it stores the value and calls OnPropertyChanged with the
 * property's name. Newtonsoft deserialization assigns through these public setters, so any handler
 * already subscribed sees events while the object is being populated.
 */
using System;
using Newtonsoft.Json;
using System.ComponentModel;

namespace PostOp.Shared.Models
{
    /// <summary>
    /// Every int property defaults to 0 until it is set or read from JSON, so a missing JSON key
    /// leaves that count or rank at 0 and raises no event.
    /// </summary>
    public class DoctorTreatingTotalData : INotifyPropertyChanged
    {
        private int id;
        private int doctorId;
        private int clinicCount;
        private int admissionCount;
        private int operationCount;
        private int dischargedCount;
        private int clinicHistoryCount;
        private int admissionHistoryCount;
        private int operationHistoryCount;
        private int dischargedHistoryCount;
        /// <summary>
        /// The backing field and the JSON key both say doctorTreatingDataDto, but the property and
        /// its change notification use the name DoctorTreatingData.
        /// </summary>
        private DoctorTreatingData doctorTreatingDataDto;
        private int sameDeptRank;
        private int allDeptRank;

        [JsonProperty("id")]
        public int Id
        {
            get
            {
                return id;
            }
            set
            {
                // This guard means setting ClinicCount-style values to what they already hold is
                // silent. For example, 5 to 5 raises nothing, while 5 to 6 raises exactly one
                // event for "Id".
                if (id == value)
                    return;

                id = value;
                // The literal must match the property name exactly, because bindings look up the
                // property by this string. Renaming the property without editing the string
                // silently breaks updates.
                OnPropertyChanged("Id");
            }
        }

        [JsonProperty("doctorId")]
        public int DoctorId
        {
            get
            {
                return doctorId;
            }
            set
            {
                if (doctorId == value)
                    return;

                doctorId = value;
                OnPropertyChanged("DoctorId");
            }
        }

        [JsonProperty("clinicCount")]
        public int ClinicCount
        {
            get
            {
                return clinicCount;
            }
            set
            {
                if (clinicCount == value)
                    return;

                clinicCount = value;
                OnPropertyChanged("ClinicCount");
            }
        }

        [JsonProperty("admissionCount")]
        public int AdmissionCount
        {
            get
            {
                return admissionCount;
            }
            set
            {
                if (admissionCount == value)
                    return;

                admissionCount = value;
                OnPropertyChanged("AdmissionCount");
            }
        }

        [JsonProperty("operationCount")]
        public int OperationCount
        {
            get
            {
                return operationCount;
            }
            set
            {
                if (operationCount == value)
                    return;

                operationCount = value;
                OnPropertyChanged("OperationCount");
            }
        }

        [JsonProperty("dischargedCount")]
        public int DischargedCount
        {
            get
            {
                return dischargedCount;
            }
            set
            {
                if (dischargedCount == value)
                    return;

                dischargedCount = value;
                OnPropertyChanged("DischargedCount");
            }
        }

        [JsonProperty("clinicHistoryCount")]
        public int ClinicHistoryCount
        {
            get
            {
                return clinicHistoryCount;
            }
            set
            {
                if (clinicHistoryCount == value)
                    return;

                clinicHistoryCount = value;
                OnPropertyChanged("ClinicHistoryCount");
            }
        }

        [JsonProperty("admissionHistoryCount")]
        public int AdmissionHistoryCount
        {
            get
            {
                return admissionHistoryCount;
            }
            set
            {
                if (admissionHistoryCount == value)
                    return;

                admissionHistoryCount = value;
                OnPropertyChanged("AdmissionHistoryCount");
            }
        }

        [JsonProperty("operationHistoryCount")]
        public int OperationHistoryCount
        {
            get
            {
                return operationHistoryCount;
            }
            set
            {
                if (operationHistoryCount == value)
                    return;

                operationHistoryCount = value;
                OnPropertyChanged("OperationHistoryCount");
            }
        }

        [JsonProperty("dischargedHistoryCount")]
        public int DischargedHistoryCount
        {
            get
            {
                return dischargedHistoryCount;
            }
            set
            {
                if (dischargedHistoryCount == value)
                    return;

                dischargedHistoryCount = value;
                OnPropertyChanged("DischargedHistoryCount");
            }
        }

        [JsonProperty("doctorTreatingDataDto")]
        public DoctorTreatingData DoctorTreatingData
        {
            get
            {
                return doctorTreatingDataDto;
            }
            set
            {
                // Both operands are cast to object, so this compares references, not contents. A
                // new instance with identical data still raises the event. Changes made inside the
                // same nested instance never raise anything from this class.
                if ((object)doctorTreatingDataDto == (object)value)
                    return;

                doctorTreatingDataDto = value;
                // Passing null here clears the nested data and still notifies, since null differs
                // from a non-null reference.
                OnPropertyChanged("DoctorTreatingData");
            }
        }

        [JsonProperty("sameDeptRank")]
        public int SameDeptRank
        {
            get
            {
                return sameDeptRank;
            }
            set
            {
                if (sameDeptRank == value)
                    return;

                sameDeptRank = value;
                OnPropertyChanged("SameDeptRank");
            }
        }

        [JsonProperty("allDeptRank")]
        public int AllDeptRank
        {
            get
            {
                return allDeptRank;
            }
            set
            {
                if (allDeptRank == value)
                    return;

                allDeptRank = value;
                OnPropertyChanged("AllDeptRank");
            }
        }

        /// <summary>
        /// The field: target places NonSerialized on the compiler-generated delegate field, because
        /// the attribute cannot apply to the event itself. Subscribed handlers are therefore left
        /// out of binary serialization.
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// It is public and virtual, so callers can raise a notification for any name and
        /// subclasses can override how notifications are raised.
        /// </summary>
        public virtual void OnPropertyChanged(string propertyName)
        {
            // The delegate is copied to a local first, so a handler removed on another thread
            // between the null check and the call cannot cause a null invocation.
            PropertyChangedEventHandler eh = PropertyChanged;
            if (eh != null)
                eh(this, new PropertyChangedEventArgs(propertyName));
        }

    }
}
