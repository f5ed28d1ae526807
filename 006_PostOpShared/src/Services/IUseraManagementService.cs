using System.Threading.Tasks;
using PostOp.Shared.Models;
using System.Collections.Generic;

namespace PostOp.Shared.Services
{
    /// <summary>
    /// Profile, family member, care-team membership, invitation, avatar and managed-patient
    /// operations for the signed-in user.
    /// </summary>
    public interface IUseraManagementService
    {
        //个人信息相关
        Task<Doctor> GetDoctorDetailAsync(string phoneNum);

        /// <summary>
        /// 根据familMemberId删除
        /// </summary>
        /// <returns></returns>
        Task<string> DeleteFamilyMemberByIdAsync(int familyMemberId);

        /// <summary>
        /// 更新家属资料
        /// </summary>
        /// <param name="Id"></param>
        /// <param name="relation"></param>
        /// <param name="fullName"></param>
        /// <param name="mobile"></param>
        /// <returns></returns>
        Task<string> UpdateFamilyMemberAsync(string Id, string relation, string fullName, string mobile);

        /// <summary>
        /// 添加家属
        /// </summary>
        /// <param name="fullName"></param>
        /// <param name="mobile"></param>
        /// <param name="relation"></param>
        /// <returns></returns>
        Task<string> AddFamilyMemberAsync(string fullName, string mobile, string relation);

        /// <summary>
        /// 更新当前医生
        /// </summary>
        /// <param name="doctor"></param>
        Task<string> UpdateCurrentDoctorAsync(Doctor doctor);

        /// <summary>
        /// 更新患者
        /// </summary>
        /// <param name="patient"></param>
        /// <returns></returns>
        Task<Patient> UpdateCurrentPatientAsync(Patient patient);

        /// <summary>
        /// 创建诊疗组
        /// </summary>
        Task<Team> CreateTeamAsync(Team team);

        /// <summary>
        /// 更新诊疗组
        /// </summary>
        Task<Team> UpdateTeamAsync(Team team);

        /// <summary>
        /// 邀请医生加入诊疗组
        /// </summary>
        Task<Team> InviteDoctorAsync(string mobile, string userName, int teamId);

        /// <summary>
        /// 重新邀请医生加入诊疗组
        /// </summary>
        Task<string> ReinviteDoctorAsync(int userId, int teamId);

        /// <summary>
        /// 退出诊疗组
        /// </summary>
        Task<string> RemoveDoctorAsync(int userId, int teamId);

        /// <summary>
        /// 转让团队
        /// </summary>
        /// <param name="userId"></param>
        /// <param name="teamId"></param>
        /// <returns></returns>
        Task<string> SetTeamLeaderAsync(int userId, int teamId);

        /// <summary>
        /// 邀请患者加入诊疗组
        /// </summary>
        Task<string> InvitePatientAsync(string mobile, string userName, int teamId);

        /// <summary>
        /// 重新邀请患者加入诊疗组
        /// </summary>
        Task<string> ReinvitePatientAsync(int userId, int teamId);

        /// <summary>
        /// 退出诊疗组
        /// </summary>
        Task<string> RemovePatientAsync(int userId, int teamId);

        /// <summary>
        /// 更新患者
        /// </summary>
        /// <param name="patient"></param>
        Task<Patient> UpdatePatientAsync(Patient patient);

        /// <summary>
        /// 我的诊疗组
        /// </summary>
        Task<List<Team>> GetMyTeamsAsync();

        /// <summary>
        /// 个人的有效的诊疗组
        /// </summary>
        /// <returns></returns>
        Task<List<Team>> GetMyValidTeamsAsync();
        /// <summary>
        /// 获取待确认的加入诊疗组的数量
        /// </summary>
        /// <returns></returns>
        Task<int> GetUnConfirmDoctorInviteCountAsync();

        /// <summary>
        ///  用户处理 加入/拒绝 诊疗组
        /// </summary>
        /// <param name="teamId"></param>
        /// <param name="join"></param>
        Task<string> ConfirmInviteAsync(int teamId, bool join);

        /// <summary>
        /// 获取诊疗组里面的医生列表
        /// </summary>
        /// <returns></returns>
        Task<List<TeamDoctor>> GetDoctorListByTeamAsync(int id);
        /// <summary>
        /// Takes a local file path and returns a string result from the upload.
        /// </summary>
        Task<string> UploadAvatarAsync(string path);
        /// <summary>
        /// 我管理的患者列表
        /// </summary>
        /// <param name="key"></param>
        /// <param name="pageNumber"></param>
        /// <param name="pageSize"></param>
        Task<List<Case>> GetMyPatientListAsync(string key, int pageNumber, int pageSize);

        /// <summary>
        /// 得到我的诊疗组列表
        /// </summary>
        /// <returns></returns>
        Task<List<Team>> GetMyTeams2Async();
    }
}
