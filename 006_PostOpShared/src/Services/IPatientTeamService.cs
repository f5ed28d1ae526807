using PostOp.Shared.Models;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace PostOp.Shared.Services
{
    /// <summary>
    /// Contract for the patient's side of teams: searching for and viewing well-known doctors,
    /// pennants, team invitations, and applying to join. ApplyDocotrAsync passes every form field,
    /// dates included, as a string, so formatting is left to the caller.
    /// </summary>
    public interface IPatientTeamService
    {
        /// <summary>
        /// Applies again for a team patient record that was already created; it takes an int id,
        /// while the doctor-side service uses long or string for the same kind of id.
        /// </summary>
        Task<string> ReApplyAsync(int teamPatientId);

        /// <summary>
        /// 按关键字搜名医
        /// </summary>
        /// <param name="key"></param>
        /// <param name="pageNumber"></param>
        /// <param name="pageSize"></param>
        /// <returns></returns>
        Task<PageableDto<GoodDoctor>> GetGoodDoctorsByKeyAsync(string key, int pageNumber, int pageSize);

        /// <summary>
        /// 获取名医
        /// </summary>
        /// <param name="pageNumber"></param>
        /// <param name="pageSize"></param>
        /// <returns></returns>
        Task<PageableDto<GoodDoctor>> GetGoodDoctorsAsync(int pageNumber, int pageSize);

        /// <summary>
        /// 跟进名医id获取名医信息
        /// </summary>
        /// <param name="doctorId"></param>
        /// <returns></returns>
        Task<GoodDoctor> GetGoodDoctorsByIdAsync(int doctorId);

        /// <summary>
        /// 获取医生锦旗
        /// </summary>
        /// <param name="doctorId"></param>
        /// <param name="pageNumber"></param>
        /// <param name="pageSize"></param>
        /// <returns></returns>
        Task<PageableDto<DoctorFlag>> GetPennantsAsync(int doctorId, int pageNumber, int pageSize);

        /// <summary>
        /// Lists pending team invitations for the current patient; each one is answered through
        /// ConfirmTeamInviteAsync.
        /// </summary>
        Task<List<ApplyTeam>> GetInvitesAsync();

        /// <summary>
        /// 患者确认团队邀请
        /// </summary>
        /// <param name="teamCode"></param>
        /// <param name="status"></param>
        /// <returns></returns>
        Task<string> ConfirmTeamInviteAsync(long teamCode, int status, string comment);

        /// <summary>
        /// 获取团队成员
        /// </summary>
        /// <returns></returns>
        Task<List<MedicalGroup>> GetTeamMemberAsync();


        /// <summary>
        ///  患者送名医锦旗
        /// </summary>
        /// <param name="doctorId"></param>
        /// <param name="message"></param>
        /// <returns></returns>
        Task<string> SendPennantsAsync(int doctorId, string message);

        /// <summary>
        /// 获取名医信息
        /// </summary>
        /// <param name="doctorId"></param>
        /// <returns></returns>
        Task<DoctorCard> GetDoctorCardAsync(string doctorId);

        /// <summary>
        /// 申请加入名医团队
        /// </summary>
        /// <param name="doctorId"></param>
        /// <param name="message"></param>
        /// <param name="patientName"></param>
        /// <param name="birthday"></param>
        /// <param name="sex"></param>
        /// <param name="attIds"></param>
        /// <param name="attendanceStatus"></param>
        /// <param name="operationDate"></param>
        /// <param name="dischargeDate"></param>
        /// <returns></returns>
        Task<string> ApplyDocotrAsync(string doctorId, string message, string patientName,
            string birthday, string sex, string attIds, string attendanceStatus,
            string clinicDate, string operationDate, string dischargeDate,
            string bedNumber, bool isOperation, string admissionDate);

        /// <summary>
        /// 获取医生的统计
        /// </summary>
        /// <param name="doctorId"></param>
        /// <returns></returns>
        Task<DoctorInfoStatistics> GetStatisticsAllInfoByIdAsync(int doctorId);
    }
}
