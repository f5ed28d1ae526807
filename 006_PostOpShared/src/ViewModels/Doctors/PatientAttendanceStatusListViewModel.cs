/*
 * Lists cases for one attendance status and reports no data when no status is chosen or the
 * statistics count for the chosen status is zero.
 */
using PostOp.Shared.Models;

namespace PostOp.Shared.ViewModels.Doctors
{
    public class PatientAttendanceStatusListViewModel : CaseListViewModel
    {
        public PatientAttendanceStatusListViewModel()
        {
            Title = "患者列表";
        }

        public override bool NoData
        {
            get
            {
                if (!AttendanceStatus.HasValue)
                {
                    return true;
                }

                // AttendanceStatus here names the nullable property, so the enum members are
                // written fully qualified. For example, Admission with AdmissionCount 3 gives
                // false, and any unlisted enum value returns true.
                switch (AttendanceStatus.Value)
                {
                    case PostOp.Shared.Models.AttendanceStatus.Clinic:
                        return StatisticData.ClinicCount == 0;

                    case PostOp.Shared.Models.AttendanceStatus.Admission:
                        return StatisticData.AdmissionCount == 0;

                    case PostOp.Shared.Models.AttendanceStatus.Discharged:
                        return StatisticData.DischargeCount == 0;
                }

                return true;
            }
        }
    }
}
