using PostOp.Shared.Models;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace PostOp.Shared.Services
{
    /// <summary>
    /// Contract for the doctor's side of care teams: team and group upkeep, doctor membership, and
    /// patient invitations and applications. Several members take the same kind of id as long in
    /// one place and int or string in another, so callers convert at the call site.
    /// </summary>
    public interface IDoctorTeamService
    {
        /// <summary>
        /// 获取所有医生列表
        /// </summary>
        /// <param name="teamId"></param>
        /// <param name="key"></param>
        /// <param name="pageNumber"></param>
        /// <param name="pageSize"></param>
        /// <returns></returns>
        Task<PageableDto<Doctor>> GetDoctorAll(long teamId, string key, int pageNumber, int pageSize);

        /// <summary>
        /// Takes the same arguments as RefuseDoctorAsync below, with a non-async name; both stay on
        /// the contract, so an implementer must provide each.
        /// </summary>
        Task<string> RefuseDoctor(long teamId, long userId);

        /// <summary>
        /// 申请加入团队
        /// </summary>
        /// <param name="teamId"></param>
        /// <returns></returns>
        Task<string> ApplyTeam(long teamId);

        /// <summary>
        /// 放弃团队
        /// </summary>
        /// <param name="teamId"></param>
        /// <returns></returns>
        Task<string> GiveupTeam(long teamId);

        /// <summary>
        /// 获取所有团队列表
        /// </summary>
        Task<List<Team>> GetTeamsListAsync();

        /// <summary>
        /// 获取我的团队列表
        /// </summary>
        Task<List<Team>> GetMyTeamsAsync();

        /// <summary>
        /// 获取我加入的团队列表
        /// </summary>
        /// <returns></returns>
        Task<List<Team>> GetJoinTeamsAsync();

        /// <summary>
        /// 获取不是我的团队列表
        /// </summary>
        Task<List<Team>> GetNotMyTeamList();

        /// <summary>
        /// 获取申请列表
        /// </summary>
        Task<PageableDto<Case>> GetApplicantsAsync(long teamId, int pageNumber, int pageSize);

        /// <summary>
        /// 人员统计
        /// </summary>
        /// <param name="teamId">团队ID</param>
        Task<Dictionary<string, long>> GetTotalAndToadyStatistics(long teamId);

        /// <summary>
        /// 响应患者加入申请
        /// </summary>
        Task<string> ConfirmPatientAsync(long teamPatientId, bool accept, string comment);

        /// <summary>
        /// 医生确认患者加入申请
        /// </summary>
        /// <param name="teamId"></param>
        /// <param name="join"></param>
        /// <returns></returns>
        Task<string> ConfirmInvite(long teamId, bool join);

        /// <summary>
        /// 患者详情
        /// </summary>
        /// <param name="teamPatientId"></param>
        /// <returns>请求失败时返回null</returns>
        Task<TeamPatient> GetPatientApplicatonDetailAsync(long teamPatientId);

        /// <summary>
        /// 团队分组统计
        /// </summary>
        /// <param name="teamId"></param>
        /// <returns>失败时返加一个默认对象</returns>
        Task<List<TeamGroup>> GroupStatisticAsync(string teamId);

        /// <summary>
        /// 同步团队分组(分组管理开始和结束时)
        /// </summary>
        /// <param name="teamId"></param>
        /// <returns></returns>
        Task<string> SyncTeamGroupAsync(int teamId);


        /// <summary>
        /// 排序Group列表
        /// </summary>
        /// <param name="teamId"></param>
        /// <param name="teamGroupIds"></param>
        /// <returns></returns>
        Task<string> ReSortTeamGroup(int teamId, string teamGroupIds);

        /// <summary>
        /// 删除分组
        /// </summary>
        /// <returns></returns>
        Task<string> DeleteGroupAsync();

        /// <summary>
        /// 修改分组
        /// </summary>
        /// <param name="teamGroupId"></param>
        /// <param name="groupName"></param>
        /// <returns></returns>
        Task<string> UpdateGroupAsync(int teamGroupId, string groupName);

        /// <summary>
        /// 创建分组
        /// </summary>
        /// <param name="teamGroupId"></param>
        /// <param name="groupName"></param>
        /// <returns></returns>
        Task<TeamGroup> CreateGroupAsync(int teamGroupId, string groupName);

        /// <summary>
        /// 修改分组名
        /// </summary>
        /// <param name="teamGroupId"></param>
        /// <param name="groupName"></param>
        /// <returns></returns>
        Task<string> ModifyGroupAsync(int teamGroupId, string groupName);

        /// <summary>
        /// 删除分组API
        /// </summary>
        /// <param name="teamGroupId"></param>
        /// <returns></returns>
        Task<string> DeleteGroupAsync(int teamGroupId);

        /// <summary>
        /// 新建团队
        /// </summary>
        /// <param name="teamName"></param>
        /// <returns></returns>
        Task<string> CreateTeamAsync(string teamName);

        /// <summary>
        /// 更新团队
        /// </summary>
        /// <param name="teamId"></param>
        /// <param name="teamName"></param>
        /// <returns></returns>
        Task<Team> UpdateTeamAsync(int teamId, string teamName);

        /// <summary>
        /// 团队成员列表
        /// </summary>
        /// <returns></returns>
        Task<List<TeamDoctor>> GetDoctorListByTeamAsync(int id);

        /// <summary>
        /// 通过手机邀请团队医生
        /// </summary>
        /// <param name="mobile"></param>
        /// <param name="userName"></param>
        /// <param name="teamId"></param>
        /// <returns></returns>
        Task<Team> InviteDoctorAsync(string mobile, string userName, int teamId);

        /// <summary>
        /// 通过医生ID邀请医生
        /// </summary>
        /// <param name="teamId"></param>
        /// <param name="userId"></param>
        /// <returns></returns>
        Task<Team> InviteDoctorByIdAsync(long teamId, long userId);

        /// <summary>
        /// 重新邀请医生
        /// </summary>
        /// <param name="userId"></param>
        Task<string> ReinviteDoctorAsync(int userId, int teamId);

        /// <summary>
        /// 移除医生
        /// </summary>
        /// <param name="userId"></param>
        /// <returns></returns>
        Task<string> RemoveDoctorAsync(int userId, int teamId);

        /// <summary>
        /// 设置/取消团队负责人
        /// </summary>
        Task<string> SetTeamLeaderAsync(int userId, int teamId);

        /// <summary>
        /// 获取分组列表
        /// </summary>
        /// <returns></returns>
        Task<List<Team>> GetGroupListAsync();

        /// <summary>
        /// 获取已经加入的Teams
        /// </summary>
        /// <returns></returns>
        Task<List<Team>> GetJoinedTeamListAsync();

        /// <summary>
        /// 邀请患者
        /// </summary>
        /// <param name="mobile"></param>
        /// <param name="comment"></param>
        /// <param name="caseId"></param>
        /// <returns></returns>
        Task<TeamPatient> InvitePatientAsync(string mobile, string comment, long caseId, string attachmentIds = null);

        /// <summary>
        /// 再次邀请患者
        /// </summary>
        /// <param name="mobile"></param>
        /// <param name="comment"></param>
        /// <param name="caseId"></param>
        /// <param name="attachmentIds"></param>
        /// <returns></returns>
        Task<TeamPatient> ReinvitePatientAsync(string mobile, string comment, long caseId, string attachmentIds = null);

        /// <summary>
        /// 医生拒绝患者的加入
        /// </summary>
        /// <param name="teamPatientId"></param>
        /// <param name="comment"></param>
        /// <returns></returns>
        Task<string> RejectPatientAsync(string comment, long teamPatientId);

        /// <summary>
        /// 移除团队患者
        /// </summary>
        /// <param name="teamPatientId"></param>
        /// <returns></returns>
        Task<bool> RemovePatientAsync(string teamPatientId);

        /// <summary>
        /// 团队患者详情
        /// </summary>
        /// <param name="teamPatientId"></param>
        /// <returns>失败时返回null</returns>
        Task<TeamPatient> GetTeamPatientAsync(string teamPatientId);

        /// <summary>
        /// 获取医生锦旗
        /// </summary>
        /// <param name="pageNumber"></param>
        /// <param name="pageSize"></param>
        /// <returns></returns>
        Task<PageableDto<DoctorFlag>> GetDoctorFlagAsync(int pageNumber, int pageSize);

        /// <summary>
        /// 更新病例就诊状态
        /// </summary>
        /// <param name="caseId"></param>
        /// <param name="attendanceStatus"></param>
        /// <returns></returns>
        Task<string> UpdateCaseAttendanceAsync(int caseId, AttendanceStatus attendanceStatus);

        /// <summary>
        /// 同意医生加入团队
        /// </summary>
        /// <param name="teamId"></param>
        /// <param name="userId"></param>
        /// <returns></returns>
        Task<string> ConfirmDoctorAsync(long teamId, long userId);

        /// <summary>
        /// 拒绝医生加入团队
        /// </summary>
        /// <param name="teamId"></param>
        /// <param name="userId"></param>
        /// <returns></returns>
        Task<string> RefuseDoctorAsync(long teamId, long userId);

        /// <summary>
        /// 搜索医生
        /// </summary>
        /// <param name="teamId"></param>
        /// <param name="key"></param>
        /// <returns></returns>
        Task<List<Doctor>> GetDoctorSearch(long teamId, string key = "");
    }
}
