/*
 * Holds display data for one chat participant: an account identifier, avatar, name, title and a
 * numeric user type whose values are not interpreted here.
 */
namespace Mirolor.XCore.IM.Models
{
    public class ChatMember
    {
        public ChatMember()
        {
        }

        public string VoipAccount { get; set; }

        /// <summary>
        /// 头像
        /// </summary>
        public string Photo { get; set; }

        /// <summary>
        /// 名称
        /// </summary>
        public string Name { get; set; }

        public int UserType { get; set; }

        /// <summary>
        /// 头衔
        /// </summary>
        public string UserTitle { get; set; }
    }
}
