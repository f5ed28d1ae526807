/*
 * Wraps the patient chat endpoints under "/services/pt/chat": group lists and details, nickname
 * and true-name updates, do-not-disturb settings, message sending and a few lookups. Every method
 * builds a request with CreateRequest from a path that starts with '/'. It adds name=value strings
 * and returns the task from ExecuteWithToken, typed by the expected reply. UpdateNickNameAsync,
 * UpdateTrueNameAsync and GetGroupInfoAsync build their requests inside Task.Run; the other
 * methods build theirs on the calling thread. No state is kept between calls.
 */
using Newtonsoft.Json.Linq;
using PostOp.Shared.Models;
using PostOp.Shared.Services;
using Mirolor.XCore;
using Mirolor.XCore.IM;
using Mirolor.XCore.IM.Models;
using Mirolor.XCore.Web;
using Mirolor.XPlatforms.Services;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace PostOp.Core.Services
{
    public partial class PatientChatService : PatientBaseWebService, IPatientChatService
    {
        public PatientChatService() { }


        protected override string MethodPath
        {
            get { return "/services/pt/chat"; }
        }

        public Task<string> UpdateNickNameAsync(string nickName, string id)
        {

            // Task.Run with an async-returning lambda unwraps, so callers await the request itself
            // rather than only its construction.
            return Task.Run(() =>
            {
                var request = this.CreateRequest("/nickName", Method.PUT, "nickName=" + nickName, "chatGroupId=" + id);
                return this.ExecuteWithToken<string>(request);
            });
        }


        /// <summary>
        /// The parameter p2 is sent as teamId.
        /// </summary>
        public Task<ChatGroupDetail> GetGroupoByTeamId(int p2)
        {
            var request = this.CreateRequest("/groupByTeamId", Method.GET, "teamId=" + p2);
            return this.ExecuteWithToken<ChatGroupDetail>(request);
        }

        /// <summary>
        /// Sends a string trueName with POST. UpdateTrueName below sends an int trueName with PUT
        /// to the same path.
        /// </summary>
        public Task<string> UpdateTrueNameAsync(string trueName, string id)
        {
            return Task.Run(() =>
            {
                var request = this.CreateRequest("/trueName", Method.POST, "trueName=" + trueName, "chatGroupId=" + id);
                return this.ExecuteWithToken<string>(request);
            });
        }

        public Task<List<ChatGroup>> GetGroupInfoAsync()
        {
            return Task.Run(() =>
            {
                var request = this.CreateRequest("/group", Method.GET);
                return this.ExecuteWithToken<List<ChatGroup>>(request);
            });

        }

        /// <summary>
        /// groupIds is passed through as a single string with no splitting or joining here.
        /// </summary>
        public Task<List<ChatGroupInfo>> GetChatGroupsAsync(string groupIds)
        {
            var request = this.CreateRequest("/chatGroups", Method.GET, "groupIds=" + groupIds);
            return this.ExecuteWithToken<List<ChatGroupInfo>>(request);
        }

        public Task<string> UpdateDisturbAsync(int disturb, string chatGroupId)
        {
            // The int disturb is sent as text; for example, 1 sends "disturb=1".
            var request = this.CreateRequest("/disturb", Method.PUT, "disturb=" + disturb, "chatGroupId=" + chatGroupId);
            return this.ExecuteWithToken<string>(request);
        }
        public Task<string> UpdateTrueName(int trueName, string chatGroupId)
        {
            var request = this.CreateRequest("/trueName", Method.PUT, "trueName=" + trueName, "chatGroupId=" + chatGroupId);
            return this.ExecuteWithToken<string>(request);
        }

        public Task<ChatGroupDetail> GetGroupInfoById(long chatGroupId)
        {
            var request = this.CreateRequest("/groupMemberById", Method.GET, "chatGroupId=" + chatGroupId);
            return this.ExecuteWithToken<ChatGroupDetail>(request);
        }

        public Task<Member> GetUserInfoAsync()
        {
            var request = this.CreateRequest("/userInfo", Method.GET);
            return this.ExecuteWithToken<Member>(request);
        }

        public Task<List<ChatGroup>> GetAllGroupInfoAsync()
        {
            var request = this.CreateRequest("/session/all", Method.GET);
            return this.ExecuteWithToken<List<ChatGroup>>(request);
        }

        public Task<SupportInfo> GetSupportInfo(int teamId)
        {
            // Uses POST even though it returns SupportInfo, with teamId as its only parameter.
            var request = this.CreateRequest("/supportInfo", Method.POST, "teamId=" + teamId);
            return this.ExecuteWithToken<SupportInfo>(request);
        }

        public Task<string> SendMessageAsync(string groupId, string content, MessageType type)
        {
            // 对图片格式的文件替换为 [媒体]
            if (string.IsNullOrEmpty(content))
            {
                content = "[媒体]";
            }
            // This check runs after the empty-content check, so a gift always sends the gift
            // placeholder and overrides any text or the media placeholder.
            if (type == MessageType.Gift)
            {
                content = "[礼物]";
            }
            // The MessageType is sent as its underlying integer, not its name.
            var request = this.CreateRequest("/send", Method.PUT, "groupId=" + groupId, "content=" + content, "messageType=" + (int)type);
            return this.ExecuteWithToken<string>(request);
        }

        public Task<string> GetNotifyMessage(string groupId)
        {
            var request = this.CreateRequest("/msg", Method.GET, "groupId=" + groupId);
            return this.ExecuteWithToken<string>(request);
        }
        public Task<List<IMApplication>> GetIMApplicationsAsync(IMGroupType groupType)
        {
            // The group type is cast to int in the same way that messageType is.
            var request = this.CreateRequest("/imApplications", Method.GET, "groupType=" + (int)groupType);
            return this.ExecuteWithToken<List<IMApplication>>(request);
        }
        public Task<int> GetReassureCountAsync()
        {
            var request = this.CreateRequest("/reassureCount", Method.GET);
            return this.ExecuteWithToken<int>(request);
        }

        public Task<List<string>> GetDisturbListAsync()
        {
            var request = this.CreateRequest("/disturb/list", Method.GET);
            return this.ExecuteWithToken<List<string>>(request);
        }
    }
}
