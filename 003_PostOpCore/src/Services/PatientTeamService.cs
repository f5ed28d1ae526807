/*
 * Exposes the patient-side team endpoints as typed async calls: doctor cards and scores, doctor
 * lists and search, pennants, team invites and their confirmation, the patient's doctors and the
 * request to apply to a doctor. Each method gives CreateRequest a path relative to the MethodPath
 * prefix and name=value strings, then returns the typed task from ExecuteWithToken. The class
 * holds no state, so its methods can be called in any order.
 */
using System.Collections.Generic;
using PostOp.Shared.Services;
using Mirolor.XPlatforms.Services;
using Mirolor.XCore;
using PostOp.Shared.Models;
using System.Threading.Tasks;
using XLabs.Ioc;
using Newtonsoft.Json;
using System.Net.Http;
using Mirolor.XCore.Web;
using System.Runtime.CompilerServices;

namespace PostOp.Core.Services
{
    public partial class PatientTeamService : PatientBaseWebService, IPatientTeamService
    {
        public PatientTeamService() { }

        protected override string MethodPath
        {
            // Ends with '/', matching the relative paths below, which have no leading slash.
            get { return "/services/pt/team/"; }
        }

        /// <summary>
        /// Takes doctorId as a string, while the other doctor lookups here take an int.
        /// </summary>
        public Task<DoctorCard> GetDoctorCardAsync(string doctorId)
        {
            var request = this.CreateRequest("doctor/card", Method.GET, "doctorId="+doctorId);
            return this.ExecuteWithToken<DoctorCard>(request);
        }

        public Task<DoctorInfoStatistics> GetStatisticsAllInfoByIdAsync(int doctorId)
        {
            var request = this.CreateRequest("doctor/score", Method.GET, "doctorId=" + doctorId);
            return this.ExecuteWithToken<DoctorInfoStatistics>(request);
        }
        public Task<PageableDto<GoodDoctor>> GetGoodDoctorsAsync(int pageNumber, int pageSize)
        {

            var request = this.CreateRequest("doctors/interest", Method.GET, "pageNumber=" + pageNumber, "pageSize=" + pageSize);
            return this.ExecuteWithToken<PageableDto<GoodDoctor>>(request);
        }

        public Task<PageableDto<GoodDoctor>> GetGoodDoctorsByKeyAsync(string key, int pageNumber, int pageSize)
        {
            // The search key is sent unchanged, and null becomes an empty "key=" value.
            var request = this.CreateRequest("doctors/search", Method.GET, "key=" + key, "pageNumber=" + pageNumber, "pageSize=" + pageSize);
            return this.ExecuteWithToken<PageableDto<GoodDoctor>>(request);
        }

        public Task<PageableDto<DoctorFlag>> GetPennantsAsync(int doctorId, int pageNumber, int pageSize)
        {
            var request = this.CreateRequest("doctor/pennants", Method.GET, "doctorId=" + doctorId, "pageNumber=" + pageNumber, "pageSize=" + pageSize);
            return this.ExecuteWithToken<PageableDto<DoctorFlag>>(request);
        }

        public Task<string> SendPennantsAsync(int doctorId, string message)
        {
            // The pennant message is sent as a single parameter beside the doctor id.
            var request = this.CreateRequest("pennants", Method.POST, "doctorId=" + doctorId, "message=" + message);
            return this.ExecuteWithToken<string>(request);
        }


        public Task<List<ApplyTeam>> GetInvitesAsync()
        {
            var request = this.CreateRequest("invites", Method.GET);
            return this.ExecuteWithToken<List<ApplyTeam>>(request);
        }
        public Task<string> ConfirmTeamInviteAsync(long teamCode, int status, string comment)
        {
            // teamCode is a long and status an int. Both are sent as text beside the comment
            // string.
            var request = this.CreateRequest("confirm", Method.POST, "teamCode=" + teamCode, "status=" + status, "comment=" + comment);
            return this.ExecuteWithToken<string>(request);
        }

        public Task<List<MedicalGroup>> GetTeamMemberAsync()
        {
            var request = this.CreateRequest("doctors", Method.GET);
            return this.ExecuteWithToken<List<MedicalGroup>>(request);
        }
        /// <summary>
        /// 申请医生
        /// </summary>
        public Task<string> ApplyDocotrAsync(string doctorId, string message,string patientName, string birthday,string sex,string attIds,string attendanceStatus,string clinicDate,string operationDate,string dischargeDate,
            string bedNumber,bool isOperation,string admissionDate)
        {
            // The message goes out under the name "comment" and attIds under "attachmentIds".
            // isOperation concatenates as "True" or "False". Any null string argument produces an
            // empty value, such as "bedNumber=".
            var request = this.CreateRequest("doctor/apply", Method.POST, "doctorId=" + doctorId, "comment=" + message, "patientName="+patientName,"birthday="+birthday,"sex="+sex,"attachmentIds="+attIds
                ,"attendanceStatus="+attendanceStatus,"clinicDate="+clinicDate,"operationDate="+operationDate,"dischargeDate="+dischargeDate,"bedNumber="+bedNumber,"isOperation="+isOperation,"admissionDate="+admissionDate);
            return this.ExecuteWithToken<string>(request);
        }

        public Task<GoodDoctor> GetGoodDoctorsByIdAsync(int doctorId)
        {
            // Returns a single GoodDoctor from doctor/info, the same type that the paged doctor
            // lists hold.
            var request = this.CreateRequest("doctor/info", Method.GET, "doctorId="+doctorId);
            return this.ExecuteWithToken<GoodDoctor>(request);
        }
    }
}
