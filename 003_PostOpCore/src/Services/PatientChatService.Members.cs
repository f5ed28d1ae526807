/*
 * Chat calls for the patient side: each method builds its request on a path with a leading slash,
 * unlike the relative paths of the other patient services here. It then returns the
 * ExecuteWithToken task, typed to what the server sends back: a bool for the relation check, the
 * session list as MessageData, and a SupportConversationResult when a support chat is started for
 * a patient id.
 */
using System.Threading.Tasks;
using PostOp.Shared.Models;
using Mirolor.XCore.Web;

namespace PostOp.Core.Services
{
    public partial class PatientChatService
    {
        /// <summary>
        /// 检查医患是否关系是否存在
        /// </summary>
        public Task<bool> CheckPatientChatAsync(long teamId, long userId)
        {
            var request = this.CreateRequest("/check", Method.GET, "teamId=" + teamId, "userId=" + userId);
            return this.ExecuteWithToken<bool>(request);
        }

        /// <summary>
        /// 获取所有需要聊天的会话
        /// </summary>
        public Task<MessageData> GetAllSession()
        {
            var request = this.CreateRequest("/session/list", Method.GET);
            return this.ExecuteWithToken<MessageData>(request);
        }

        /// <summary>
        /// 联系客服
        /// </summary>
        public Task<SupportConversationResult> StartSupportConversation(long patientId)
        {
            var request = this.CreateRequest("/support/start", Method.POST, "patientId=" + patientId);
            return this.ExecuteWithToken<SupportConversationResult>(request);
        }
    }
}
