/*
 * Holds a message's payload: text, file details, local and remote URLs, image size and duration,
 * with Type mirroring the owning Message's type.
 */
using System;

namespace Mirolor.XCore.IM.Models
{
    public class MessageBody
    {
        public MessageBody()
        {

        }
        public MessageType Type { get; set; }
        /// <summary>
        /// For application messages this string holds the JSON payload written by
        /// IMApplicationMessage.ToSend.
        /// </summary>
        public string Message { get; set; }
        public string FileName { get; set; }
        public string FileExt { get; set; }
        public long Length { get; set; }
        public string LocalUrl { get; set; }
        public string RemoteUrl { get; set; }
        public bool IsDownload { get; set; }
        public int Height { get; set; }
        public int Width { get; set; }
        public string ThumbnailFileUrl { get; set; }
        public int Duration { get; set; }
    }
}
