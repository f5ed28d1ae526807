/*
 * Carries one group notice event: the group, the sender, its GroupMessageType, the admin, member
 * and proposer involved, and whether it needs confirmation. Unlike NoticeStorage, it has no
 * storage attributes.
 */
using System;

using SQLite.Net.Attributes;

namespace Mirolor.XCore.IM.Models
{
    public class GroupNoticeMessage
    {
        public GroupNoticeMessage()
        {

        }
        public DateTime CreatedTime { get; set; }
        public string GroupId { get; set; }
        public string GroupName { get; set; }
        public string Sender { get; set; }
        public GroupMessageType Type { get; set; }
        public string Admin { get; set; }
        public bool NeedConfirm { get; set; }
        public string Member { get; set; }
        public string NickName { get; set; }
        public string Declared { get; set; }
        public string Proposer { get; set; }
    }
}
