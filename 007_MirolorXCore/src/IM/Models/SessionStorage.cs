/*
 * Defines a SQLite.Net row for one chat session: thread, contact, unread count, last snippet, date
 * and direction. Properties marked Ignore are not stored, so after loading they keep their
 * defaults until they are set in memory.
 */
using System;
using System.Collections.Generic;

using SQLite.Net.Attributes;

namespace Mirolor.XCore.IM.Models
{
    public class SessionStorage
    {
        public SessionStorage()
        {
            // Date defaults to the local time of construction.
            Date = DateTime.Now;
        }
        [PrimaryKey][AutoIncrement]
        public int Id { get; set; }
        public int UserId { get; set; }
        /// <summary>
        /// ThreadId is limited to 20 characters, the same declared length as MessageStorage's
        /// Sender and Receiver.
        /// </summary>
        [MaxLength(20)]
        public string ThreadId { get; set; }
        [MaxLength(50)]
        public string ContactId { get; set; }
        public int UnreadCount { get; set; }
        [MaxLength(100)]
        public string Snippet { get; set; }
        public DateTime Date { get; set; }
        public MessageDirection BoxType { get; set; }
        [MaxLength(100)]
        public string Name { get; set; }
        [MaxLength(50)]
        public string Remark { get; set; }
        [MaxLength(50)]
        public string Description { get; set; }


        [Ignore]
        public bool IsGroup { get; set; }

        [Ignore]
        public bool IsCustomer { get; set; }

        [Ignore]
        public string Photo { get; set; }

        [Ignore]
        public List<string> DoctorPhotos { get; set; }

        [Ignore]
        public string LeaderName { get; set; }

        [Ignore]
        public long ChatGroupId { get; set; }

        [Ignore]
        public long TeamId { get; set; }

        [Ignore]
        public string CustomerId { get; set; }

        [Ignore]
        public string Message { get; set; }

        [Ignore]
        public int TypeOfCell { get; set; }

        /// <summary>
        /// Appending an empty string makes this return an empty string rather than null when
        /// ThreadId is null.
        /// </summary>
        public override string ToString()
        {
            return ThreadId + "";
        }
    }
}
