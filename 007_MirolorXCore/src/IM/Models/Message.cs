/*
 * The in-memory chat message that sending, display and storage code share; MessageStorage copies
 * it into a database row.
 */
using System;

using SQLite.Net.Attributes;

namespace Mirolor.XCore.IM.Models
{
    public class Message
    {
        public Message(MessageType type)
        {
            // Id starts at 0 and Body is created with the same type as the message, so Type and
            // Body.Type agree until one of them is changed.
            Id = 0;
            Type = type;
            Body = new MessageBody();
            Body.Type = type;

        }
        public int Id { get; set; }
        public string MessageId { get; set; }
        public string SessionId { get; set; }
        public string UserData { get; set; }
        public string SenderId { get; set; }
        public string ReceiverId { get; set; }
        public MessageType Type { get; set; }
        public MessageBody Body { get; set; }
        public DateTime SendTime { get; set; }
        public MessageStatus Status { get; set; }
        public MessageDirection Direction { get; set; }
        public bool IsRead { get; set; }
    }
}
