/*
 * Maps a Message onto a SQLite.Net table row and adds columns and display-only fields of its own.
 * The constructor flattens Message and its Body into columns. Properties marked Ignore are not
 * stored, and the constructor never sets UserId, Title or Name.
 */
using System;

using SQLite.Net.Attributes;

namespace Mirolor.XCore.IM.Models
{
    public class MessageStorage
    {
        /// <summary>
        /// Chains to the other constructor with null, so only CreateDate is set.
        /// </summary>
        public MessageStorage() : this(null)
        {

        }
        public MessageStorage(Message message)
        {
            // CreateDate records when this row object was built, not when the message was sent;
            // the send time goes into ReceiveDate.
            CreateDate = DateTime.Now;

            if (message != null)
            {
                // Copies the message's Id, which a Message built by its constructor holds as 0; Id
                // is the auto-increment primary key below.
                this.Id = message.Id;
                MessageId = message.MessageId;
                SessionId = message.SessionId;
                ReceiveDate = message.SendTime;
                Receiver = message.ReceiverId;
                Sender = message.SenderId;
                
                UserData = message.UserData;
                // Direction is stored as BoxType and Status as SendStatus.
                BoxType = message.Direction;
                SendStatus = message.Status;
                this.MessageType = message.Type;
                this.IsRead = message.IsRead;
                
                // A null Body leaves every file and text column at its default.
                if (message.Body != null)
                {
                    this.FileUrl = message.Body.RemoteUrl;
                    this.FilePath = message.Body.LocalUrl;
                    this.ThumbnailUrl = message.Body.ThumbnailFileUrl;
                    // The thumbnail path and thumbnail download flag are reset rather than copied,
                    // because MessageBody has no matching fields.
                    this.ThumbnailPath = string.Empty;
                    this.FileIsDownload = message.Body.IsDownload;
                    this.ThumbnailIsDownload = false;
                    this.Duration = message.Body.Duration;
                    this.Text = message.Body.Message;
                    this.FileExt = message.Body.FileExt;
                }
            }
        }
        [PrimaryKey][AutoIncrement]
        public int Id { get; set; }
        public int UserId { get; set; }
        [MaxLength(30)]
        public String MessageId { get; set; }
        public string SessionId { get; set; }
        public DateTime CreateDate { get; private set; }
        public DateTime ReceiveDate { get; set; }
        [MaxLength(20)]
        public string Sender { get; set; }
        [MaxLength(20)]
        public string Receiver { get; set; }
        /// <summary>
        /// The MaxLength values set each column's declared size: Text and UserData allow 600, URLs
        /// and paths 300.
        /// </summary>
        [MaxLength(600)]
        public string Text { get; set; }
        [MaxLength(600)]
        public string UserData { get; set; }
        [MaxLength(300)]
        public string FileUrl { get; set; }
        [MaxLength(300)]
        public string FilePath { get; set; }
        [MaxLength(300)]
        public string ThumbnailUrl { get; set; }
        [MaxLength(300)]
        public string ThumbnailPath { get; set; }
        public bool ThumbnailIsDownload { get; set; }
        public bool FileIsDownload { get; set; }
        public MessageDirection BoxType { get; set; }
        public MessageStatus SendStatus { get; set; }
        public MessageType MessageType { get; set; }
        public int Duration { get; set; }
        [MaxLength(50)]
        public string FileExt { get; set; }
        [MaxLength(50)]
        public string Title { get; set; }
        [MaxLength(50)]
        public string Name { get; set; }
        public bool IsRead { get; set; }

        [Ignore]
        public string Photo { get; set; }

        [Ignore]
        public bool IsShowTime { get; set; }

        [Ignore]
        public bool VoiceIsPlayKey { get; set; }

    }
}
