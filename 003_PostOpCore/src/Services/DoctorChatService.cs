/*
 * Each method builds one request from a relative path and "name=value" argument strings and
 * returns the ExecuteWithToken task typed to the expected result. Reads use GET and changes use
 * PUT; there is no POST or DELETE. Only SendMessageAsync alters its input before sending.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Mirolor.XCore.IM;
using Mirolor.XCore.IM.Models;
using Mirolor.XCore.Web;
using PostOp.Shared.Models;
using PostOp.Shared.Services;

namespace PostOp.Core.Services
{
    /// <summary>
    /// Web client for the doctor's chat groups under "/services/dr/chat": the team groups and
    /// their members, message reminders (one switch for all groups, or per group), group names and
    /// sending messages.
    /// </summary>
    public partial class DoctorChatService : DoctorBaseWebService, IDoctorChatService
    {
        /// <summary>
        /// Returned on every read with no backing field, so the path cannot change at run time.
        /// </summary>
        protected override string MethodPath
        {
            get { return "/services/dr/chat"; }
        }

        public Task<bool> CheckPatientChatAsync(long teamId, long userId)
        {
            // Both ids go out as longs, e.g. teamId 7 and userId 42 become "teamId=7" and
            // "userId=42".
            var request = CreateRequest("/check", Method.GET, "teamId=" + teamId, "userId=" + userId);
            return ExecuteWithToken<bool>(request);
        }

        public Task<bool> CheckWorkChatAsync(long teamId)
        {
            var request = CreateRequest("/checkWork", Method.GET, "teamId=" + teamId);
            return ExecuteWithToken<bool>(request);
        }

        public Task<ChatGroupDetail> GetGroupoByTeamId(long userId, long teamId)
        {
            var request = CreateRequest("/groupByTeamId", Method.GET, "userId=" + userId, "teamId=" + teamId);
            return ExecuteWithToken<ChatGroupDetail>(request);
        }

        public Task<ChatGroupDetail> GroupMemberByTeamId(long teamId)
        {
            var request = CreateRequest("/groupMemberByTeamId", Method.GET, "teamId=" + teamId);
            return ExecuteWithToken<ChatGroupDetail>(request);
        }

        public Task<List<string>> GetDisturbListAsync()
        {
            var request = CreateRequest("/disturb/list", Method.GET);
            return ExecuteWithToken<List<string>>(request);
        }

        public Task<Member> GetUserInfoAsync()
        {
            var request = CreateRequest("/userInfo", Method.GET);
            return ExecuteWithToken<Member>(request);
        }

        public Task<List<ChatGroupInfo>> GetChatGroupsAsync(string groupIds)
        {
            // groupIds is one string holding all ids; this class does not split or join it.
            var request = CreateRequest("/chatGroups", Method.GET, "groupIds=" + groupIds);
            return ExecuteWithToken<List<ChatGroupInfo>>(request);
        }

        public Task<List<ChatGroupInfo>> GetByGroupByIdsAsync(string groupIds)
        {
            // Sends exactly the same request as GetChatGroupsAsync, so both return the same data
            // for the same ids.
            var request = CreateRequest("/chatGroups", Method.GET, "groupIds=" + groupIds);
            return ExecuteWithToken<List<ChatGroupInfo>>(request);
        }

        public Task<List<ChatGroup>> GetGroupInfoAsync()
        {
            var request = CreateRequest("/group", Method.GET);
            return ExecuteWithToken<List<ChatGroup>>(request);
        }

        public Task<string> UpdateDisturbAllAsync(int disturb)
        {
            // disturb goes out as an integer, e.g. 1 becomes "disturb=1"; the per-group call below
            // adds chatGroupId.
            var request = CreateRequest("/disturb/all", Method.PUT, "disturb=" + disturb);
            return ExecuteWithToken<string>(request);
        }

        public Task<string> UpdateDisturbAsync(int disturb, string id)
        {
            var request = CreateRequest("/disturb", Method.PUT, "disturb=" + disturb, "chatGroupId=" + id);
            return ExecuteWithToken<string>(request);
        }

        public Task<ChatGroupDetail> GetGroupInfoById(long chatGroupId)
        {
            // Takes a long chat group id, while UpdateGroupName and UpdateDisturbAsync take it as
            // a string.
            var request = CreateRequest("/groupMemberById", Method.GET, "chatGroupId=" + chatGroupId);
            return ExecuteWithToken<ChatGroupDetail>(request);
        }

        public Task<string> UpdateGroupName(string chatGroupId, string groupName)
        {
            var request = CreateRequest("/groupName", Method.PUT, "chatGroupId=" + chatGroupId, "groupName=" + groupName);
            return ExecuteWithToken<string>(request);
        }

        /// <summary>
        /// Content without text (a picture, a file) is sent as "[媒体]", a gift as "[礼物]", as the
        /// patient's chat does.
        /// </summary>
        public Task<string> SendMessageAsync(string groupId, string content, MessageType type)
        {
            // The checks run in this order, so a gift always ends up as "[礼物]": empty gift content
            // first becomes "[媒体]" and is then replaced, and a gift with text "hi" is replaced
            // too. Non-gift text is sent unchanged.
            if (string.IsNullOrEmpty(content))
                content = "[媒体]";
            if (type == MessageType.Gift)
                content = "[礼物]";
            // The message type goes out as its enum's integer value, not its name.
            var request = CreateRequest("/send", Method.PUT, "groupId=" + groupId, "content=" + content, "messageType=" + (int)type);
            return ExecuteWithToken<string>(request);
        }

        public Task<List<IMApplication>> GetIMApplicationsAsync(IMGroupType groupType)
        {
            var request = CreateRequest("/imApplications", Method.GET, "groupType=" + (int)groupType);
            return ExecuteWithToken<List<IMApplication>>(request);
        }

        public Task<Team> GetTeamByChatGroupIdAsync(long chatgroupId)
        {
            // Looks up the team that a chat group id maps to, the reverse direction of
            // GetGroupoByTeamId.
            var request = CreateRequest("/team", Method.GET, "chatGroupId=" + chatgroupId);
            return ExecuteWithToken<Team>(request);
        }
    }
}
