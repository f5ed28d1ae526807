/*
 * AddDoctorViewModel fills an application form for one doctor and sends it with a single service
 * call. Init takes the doctor and prefills the form from the signed-in patient. SendCommand checks
 * the form and turns the attendance choice into which of the optional fields get sent. Dates are
 * sent as day strings, and fields that don't apply to the chosen status are sent empty. On success
 * the page is popped; on a service error the form stays open so it can be sent again.
 */
using System;
using System.Windows.Input;
using Mirolor.XCore;
using Mirolor.XCore.Mvvm;
using PostOp.Shared.Models;
using PostOp.Shared.Services;

namespace PostOp.Shared.ViewModels.Patients
{
    /// <summary>
    /// The application to join a doctor's team: who the patient is, where the patient is in the
    /// treatment (clinic, in hospital, discharged; operated or not) and a message. The doctor's
    /// team sees it among its applications.
    /// </summary>
    public class AddDoctorViewModel : BaseViewModel
    {
        GoodDoctor goodDoctor;
        string message;
        string patientName;
        DateTime birthday = DateTime.Today;
        int sexIndex;
        int attendanceIndex;
        DateTime clinicDate = DateTime.Today;
        DateTime admissionDate = DateTime.Today;
        DateTime operationDate = DateTime.Today;
        DateTime dischargeDate = DateTime.Today;
        string bedNumber;
        bool isOperation;
        ICommand sendCommand;

        /// <summary>
        /// The page title is fixed when the model is built.
        /// </summary>
        public AddDoctorViewModel()
        {
            Title = "申请加入";
        }

        /// <summary>
        /// The service is resolved from the container on every access, so it is never cached here.
        /// </summary>
        protected virtual IPatientTeamService PtService
        {
            get { return ObjectContainer.Resolve<IPatientTeamService>(); }
        }

        protected virtual IContextService ContextService
        {
            get { return ObjectContainer.Resolve<IContextService>(); }
        }

        public Doctor Doctor
        {
            // Null until Init is given a GoodDoctor; SendCommand does nothing while it is null.
            get { return goodDoctor == null ? null : goodDoctor.Doctor; }
        }

        public string Message { get { return message; } set { Set(ref message, value, "Message"); } }

        public string PatientName { get { return patientName; } set { Set(ref patientName, value, "PatientName"); } }

        public DateTime Birthday { get { return birthday; } set { Set(ref birthday, value, "Birthday"); } }

        /// <summary>
        /// The SexType value: 0 male, 1 female.
        /// </summary>
        public int SexIndex { get { return sexIndex; } set { Set(ref sexIndex, value, "SexIndex"); } }

        /// <summary>
        /// The AttendanceStatus value: 0 clinic, 1 in hospital, 2 discharged.
        /// </summary>
        public int AttendanceIndex { get { return attendanceIndex; } set { Set(ref attendanceIndex, value, "AttendanceIndex"); } }

        /// <summary>
        /// All four dates start at today. Which of them are sent depends on AttendanceIndex and
        /// IsOperation.
        /// </summary>
        public DateTime ClinicDate { get { return clinicDate; } set { Set(ref clinicDate, value, "ClinicDate"); } }

        public DateTime AdmissionDate { get { return admissionDate; } set { Set(ref admissionDate, value, "AdmissionDate"); } }

        public DateTime OperationDate { get { return operationDate; } set { Set(ref operationDate, value, "OperationDate"); } }

        public DateTime DischargeDate { get { return dischargeDate; } set { Set(ref dischargeDate, value, "DischargeDate"); } }

        public string BedNumber { get { return bedNumber; } set { Set(ref bedNumber, value, "BedNumber"); } }

        public bool IsOperation { get { return isOperation; } set { Set(ref isOperation, value, "IsOperation"); } }

        /// <summary>
        /// Equals compares by value, so setting the same date, bool or string again raises no
        /// change notification.
        /// </summary>
        void Set<T>(ref T field, T value, string name)
        {
            if (Equals(field, value))
                return;
            field = value;
            OnPropertyChanged(name);
        }

        /// <summary>
        /// Takes the doctor (a GoodDoctor); the form starts with the signed-in patient's name, sex
        /// and birthday.
        /// </summary>
        public override void Init<TArg>(TArg arg)
        {
            base.Init(arg);
            // An argument that is not a GoodDoctor leaves the form with no doctor, and sending
            // silently does nothing.
            goodDoctor = arg as GoodDoctor;
            // Doctor is a computed property, so its change is raised by hand after goodDoctor
            // changes.
            OnPropertyChanged("Doctor");
            var patient = ContextService.CurrentPatient;
            if (patient != null)
            {
                PatientName = patient.Name;
                // Anything other than Female maps to index 0.
                SexIndex = patient.Sex == SexType.Female ? 1 : 0;
                // With no stored birthday, the picker keeps its current value, which is today at
                // first.
                Birthday = patient.Birthday ?? Birthday;
            }
        }

        public ICommand SendCommand
        {
            get
            {
                return sendCommand ?? (sendCommand = new Command(async () =>
                {
                    if (Doctor == null)
                        return;
                    // The name is the only field checked before sending; it is trimmed when sent.
                    if (string.IsNullOrWhiteSpace(PatientName))
                    {
                        DialogService.Alert("请填写患者姓名", "错误", "确定");
                        return;
                    }
                    // The cast follows the order on AttendanceIndex: 0 clinic, 1 admission, 2
                    // discharged.
                    var status = (AttendanceStatus)AttendanceIndex;
                    try
                    {
                        DialogService.ShowLoading("正在发送");
                        // Each optional field is sent only where it applies. With AttendanceIndex
                        // 0, the clinic date goes and the admission, discharge and bed fields go
                        // empty. With 1, the admission date and bed number go. With 2, the
                        // admission and discharge dates go. The operation date goes only when
                        // IsOperation is set.
                        var answer = await PtService.ApplyDocotrAsync(Doctor.Id.ToString(), Message, PatientName.Trim(),
                            Day(Birthday), SexIndex.ToString(), string.Empty, AttendanceIndex.ToString(),
                            status == AttendanceStatus.Clinic ? Day(ClinicDate) : string.Empty,
                            IsOperation ? Day(OperationDate) : string.Empty,
                            status == AttendanceStatus.Discharged ? Day(DischargeDate) : string.Empty,
                            status == AttendanceStatus.Admission ? BedNumber : string.Empty, IsOperation,
                            status != AttendanceStatus.Clinic ? Day(AdmissionDate) : string.Empty);
                        // The loading indicator is hidden before the server's answer is shown and
                        // the page is popped.
                        DialogService.HideLoading();
                        DialogService.Toast(answer);
                        await NavigationService.PopAsync();
                    }
                    catch (WebServiceException e)
                    {
                        DialogService.HideLoading();
                        DialogService.Toast(e.Message);
                    }
                }, 1000));
            }
        }

        /// <summary>
        /// Formats a date as a four-digit year, two-digit month and two-digit day joined by
        /// hyphens; the time of day is dropped.
        /// </summary>
        static string Day(DateTime date)
        {
            return date.ToString("yyyy-MM-dd");
        }
    }
}
