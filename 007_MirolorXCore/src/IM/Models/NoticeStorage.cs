/*
 * Defines a SQLite.Net table row for a group notice. It stores group, admin, nickname and verify
 * text alongside integer codes for operation state, version, read status and type.
 */
using System;

using SQLite.Net.Attributes;

namespace Mirolor.XCore.IM.Models
{
    public class NoticeStorage
    {
        public NoticeStorage()
        {

        }

        /// <summary>
        /// This primary key has no AutoIncrement, so each row's Id must be assigned before insert
        /// and must be unique.
        /// </summary>
        [PrimaryKey]
        public int Id { get; set; }
        public string NoticeId { get; set; }
        public int OwnThreadId { get; set; }
        [MaxLength(50)]
        public string Admin { get; set; }
        [MaxLength(50)]
        public string VerifyMessage { get; set; }
        [MaxLength(50)]
        public string Declared { get; set; }
        [MaxLength(30)]
        public string GroupId { get; set; }
        [MaxLength(50)]
        public string GroupName { get; set; }
        [MaxLength(20)]
        public string NickName { get; set; }
        public int OperationState { get; set; }
        public int Version { get; set; }
        public int ReadStatus { get; set; }
        public int Type { get; set; }
        public DateTime CreatedTime { get; set; }
        [MaxLength(50)]
        public string Who { get; set; }

    }
}
