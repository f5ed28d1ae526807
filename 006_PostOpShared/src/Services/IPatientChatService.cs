using PostOp.Shared.Models;
using Mirolor.XCore.IM;
using Mirolor.XCore.IM.Models;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace PostOp.Shared.Services
{
    /// <summary>
    /// Contract for patient chat: sessions, group info, nickname and true-name changes,
    /// do-not-disturb, sending messages and notices. It builds on the IM models from
    /// Mirolor.XCore.IM. Group ids are passed as long in some members and string in others.
    /// </summary>
    public interface IPatientChatService
    {
        /// <summary>
        /// 检查医患是否关系是否存在
        /// </summary>
        /// <param name="teamId"></param>
        /// <param name="userId"></param>
        /// <returns></returns>
        Task<bool> CheckPatientChatAsync(long teamId, long userId);

        /// <summary>
        /// 获取所有需要聊天的会话
        /// </summary>
        /// <returns></returns>
        Task<MessageData> GetAllSession();

        /// <summary>
        /// 获取官方信息
        /// </summary>
        /// <param name="teamId"></param>
        /// <returns></returns>
        Task<SupportInfo> GetSupportInfo(int teamId);

        /// <summary>
        /// Starts the patient's conversation with the support; Data is null when none was started,
        /// and Message then says why.
        /// </summary>
        Task<SupportConversationResult> StartSupportConversation(long patientId);

        /// <summary>
        /// 修改昵称
        /// </summary>
        /// <param name="nickName"></param>
        /// <returns></returns>
        Task<string> UpdateNickNameAsync(string nickName, string id);

        /// <summary>
        /// 修改真名
        /// </summary>
        /// <param name="trueName"></param>
        /// <param name="id"></param>
        /// <returns></returns>
        Task<string> UpdateTrueNameAsync(string trueName, string id);

        /// <summary>
        /// 群列表
        /// </summary>
        Task<List<ChatGroup>> GetGroupInfoAsync();

        /// <summary>
        /// 顶部栏用的群信息
        /// </summary>
        /// <returns></returns>
        Task<List<ChatGroup>> GetAllGroupInfoAsync();

        /// <summary>
        /// 根据ID获取会话组
        /// </summary>
        /// <param name="groupIds"></param>
        /// <returns></returns>
        Task<List<ChatGroupInfo>> GetChatGroupsAsync(string groupIds);

        /// <summary>
        /// 含名称
        /// </summary>
        /// <param name="trueName"></param>
        /// <param name="chatGroupId"></param>
        /// <returns></returns>
        Task<string> UpdateTrueName(int trueName, string chatGroupId);

        /// <summary>
        /// 免打扰
        /// </summary>
        /// <param name="disturb"></param>
        /// <param name="chatGroupId"></param>
        /// <returns></returns>
        Task<string> UpdateDisturbAsync(int disturb, string chatGroupId);

        /// <summary>
        /// 根据ID获取会话组详情
        /// </summary>
        /// <param name="chatGroupId"></param>
        /// <returns></returns>
        Task<ChatGroupDetail> GetGroupInfoById(long chatGroupId);

        /// <summary>
        /// 获取用户信息
        /// </summary>
        /// <returns></returns>
        Task<Member> GetUserInfoAsync();

        /// <summary>
        /// 跳转到团队会话
        /// </summary>
        /// <param name="p2"></param>
        /// <returns></returns>
        Task<ChatGroupDetail> GetGroupoByTeamId(int p2);

        /// <summary>
        /// 发送消息
        /// </summary>
        /// <param name="groupId"></param>
        /// <param name="content"></param>
        /// <returns></returns>
        Task<string> SendMessageAsync(string groupId, string content, Mirolor.XCore.IM.Models.MessageType type);

        /// <summary>
        /// 获取系统通知消息
        /// </summary>
        /// <returns></returns>
        Task<string> GetNotifyMessage(string groupId);

        /// <summary>
        /// 获取聊天记录
        /// </summary>
        /// <param name="groupType"></param>
        /// <returns></returns>
        Task<List<IMApplication>> GetIMApplicationsAsync(IMGroupType groupType);

        /// <summary>
        /// Returns a plain count for reassurance items, for badge display; no list is fetched.
        /// </summary>
        Task<int> GetReassureCountAsync();

        /// <summary>
        /// Group ids come back as strings to match the chatGroupId arguments of UpdateDisturbAsync.
        /// </summary>
        Task<List<string>> GetDisturbListAsync();
    }
}
