using PostOp.Shared.Models;
using Mirolor.XCore.IM;
using Mirolor.XCore.IM.Models;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace PostOp.Shared.Services
{
    /// <summary>
    /// 医生聊天服务
    /// </summary>
    public interface IDoctorChatService
    {
        /// <summary>
        /// 判断是否能增加病友群
        /// </summary>
        /// <param name="teamId"></param>
        /// <param name="userId"></param>
        /// <returns></returns>
        Task<bool> CheckPatientChatAsync(long teamId,long userId);

        /// <summary>
        /// 判断是否能增加工作群
        /// </summary>
        /// <param name="teamId"></param>
        /// <returns></returns>
        Task<bool> CheckWorkChatAsync(long teamId);



        /// <summary>
        /// 获取群组成员
        /// </summary>
        /// <param name="userId"></param>
        /// <param name="teamId"></param>
        /// <returns></returns>
        Task<ChatGroupDetail> GetGroupoByTeamId(long userId, long teamId);

        /// <summary>
        /// 根据会诊GroupId获取群组和群成员
        /// </summary>
        /// <param name="teamId"></param>
        /// <returns></returns>
        Task<ChatGroupDetail> GroupMemberByTeamId(long teamId);

        /// <summary>
        /// 获取屏蔽消息
        /// </summary>
        /// <returns></returns>
        Task<List<string>> GetDisturbListAsync();

        /// <summary>
        /// 获取聊天账号信息
        /// </summary>
        /// <returns></returns>
        Task<Member> GetUserInfoAsync();

        /// <summary>
        /// 获取群组列表
        /// </summary>
        /// <returns></returns>
        Task<List<ChatGroupInfo>> GetChatGroupsAsync(string groupIds);

        /// <summary>
        /// 根据群组ID获取群组列表
        /// </summary>
        /// <param name="groupIds"></param>
        /// <returns></returns>
        Task<List<ChatGroupInfo>> GetByGroupByIdsAsync(string groupIds);

        /// <summary>
        /// 获取聊天群组
        /// </summary>
        /// <returns></returns>
        Task<List<ChatGroup>> GetGroupInfoAsync();

        /// <summary>
        /// 修改群组消息提醒 -一级开关
        /// </summary>
        /// <param name="disturb"></param>
        /// <returns></returns>
        Task<string> UpdateDisturbAllAsync(int disturb);

        /// <summary>
        /// 修改群组消息提醒  -群组开关
        /// </summary>
        /// <param name="disturb"></param>
        /// <param name="id"></param>
        /// <returns></returns>
        Task<string> UpdateDisturbAsync(int disturb, string id);

        /// <summary>
        /// 获取群组信息
        /// </summary>
        /// <param name="chatGroupId"></param>
        /// <returns></returns>
        Task<ChatGroupDetail> GetGroupInfoById(long chatGroupId);

        /// <summary>
        /// Takes the group id as a string, while GetGroupInfoById takes a long. Convert the id when
        /// you chain these calls.
        /// </summary>
        Task<string> UpdateGroupName(string chatGroupId, string groupName);

        /// <summary>
        /// 发送IM消息
        /// </summary>
        /// <param name="groupId"></param>
        /// <param name="content"></param>
        /// <param name="type"></param>
        /// <returns></returns>
        Task<string> SendMessageAsync(string groupId, string content, MessageType type);

        /// <summary>
        /// 获取就诊申请列表
        /// </summary>
        /// <param name="groupType"></param>
        /// <returns></returns>
        Task<List<IMApplication>> GetIMApplicationsAsync(IMGroupType groupType);

        /// <summary>
        /// Resolves the team that owns a chat group, which is the reverse of the team-to-group
        /// lookups above.
        /// </summary>
        Task<Team> GetTeamByChatGroupIdAsync(long chatgroupId);
    }
}
