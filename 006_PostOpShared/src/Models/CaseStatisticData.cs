/*
 * Holds four header counts as long values that report their changes; unlike the other models here
 * it carries no JSON key attributes and hides no fields from the debugger.
 */
using System.ComponentModel;

namespace PostOp.Shared.Models
{
    /// <summary>
    /// The patient counts a team's case list shows in its header: patients in follow-up and
    /// patients by attendance status (clinic, in hospital, discharged).
    /// </summary>
    public class CaseStatisticData : INotifyPropertyChanged
    {
        /// <summary>
        /// Backing fields start at zero, so the header shows 0 for every count until a value is
        /// assigned.
        /// </summary>
        private long _allFupPatientCount;
        private long _clinicCount;
        private long _admissionCount;
        private long _dischargeCount;

        /// <summary>
        /// Each setter compares with ==, stores the value and raises PropertyChanged with the
        /// matching name, so reassigning the same count, for example 12 over 12, notifies nobody.
        /// </summary>
        public long AllFupPatientCount { get { return _allFupPatientCount; } set { if (_allFupPatientCount == value) { return; } _allFupPatientCount = value; OnPropertyChanged("AllFupPatientCount"); } }
        public long ClinicCount { get { return _clinicCount; } set { if (_clinicCount == value) { return; } _clinicCount = value; OnPropertyChanged("ClinicCount"); } }
        public long AdmissionCount { get { return _admissionCount; } set { if (_admissionCount == value) { return; } _admissionCount = value; OnPropertyChanged("AdmissionCount"); } }
        public long DischargeCount { get { return _dischargeCount; } set { if (_dischargeCount == value) { return; } _dischargeCount = value; OnPropertyChanged("DischargeCount"); } }

        public event PropertyChangedEventHandler PropertyChanged;

        public virtual void OnPropertyChanged(string propertyName)
        {
            // Taken into a local before the null check so a concurrent unsubscribe cannot leave a
            // null delegate to invoke.
            var handler = PropertyChanged;
            if (handler != null)
            {
                handler(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
