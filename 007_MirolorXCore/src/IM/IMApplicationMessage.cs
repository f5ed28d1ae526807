/*
 * Wraps an application event as a JSON payload inside an ordinary text chat message, and
 * recognizes such payloads again on receipt. ToSend serializes the instance into a new outgoing
 * text Message. FromMessage tries to parse a text body back. ToDisplay uses FromMessage to turn a
 * parsed payload into a gift message for the chat view.
 */
using System;
using System.Linq;
using Mirolor.XCore.IM.Models;
using Newtonsoft.Json;

namespace Mirolor.XCore.IM
{
    public class IMApplicationMessage
    {
        public IMApplicationMessage()
        {
            // Stamped with local time at construction; during deserialization a MessageTime in the
            // JSON overwrites it.
            MessageTime = DateTime.Now;
        }

        public string Title { get; set; }

        public string Summary { get; set; }

        public string PhotoUrl { get; set; }

        public IMApplicationType ApplicationType { get; set; }

        public DisplayStyle DisplayStyle { get; set; }

        public string RouteName { get; set; }

        public DateTime MessageTime { get; set; }

        public int Points { get; set; }

        public Message ToSend()
        {
            var type = MessageType.Text;

            var message = new Message(type);

            // There are no JsonProperty attributes on this class, so the payload uses the C#
            // property names, which are what FromMessage reads back.
            var json = JsonConvert.SerializeObject(this);

            message.Body.Message = json;
            message.Direction = MessageDirection.Send;
            // The send time is local time minus eight hours, like the chat view's own sends.
            message.SendTime = DateTime.Now.AddHours(-8);
            message.Status = MessageStatus.Sending;

            return message;
        }

        public static Message ToDisplay(Message message)
        {
            if (message.Type != MessageType.Text)
            {
                return message;
            }

            var appMessage = FromMessage(message);
            
            if (appMessage == null)
            {
                return message;
            }

            // Mutates the passed message in place: it becomes a gift whose image is the payload's
            // PhotoUrl, and Body.Type is kept equal to Type.
            message.Type = MessageType.Gift;
            message.Body.Type = message.Type;
            message.Body.RemoteUrl = appMessage.PhotoUrl;

            // When UserData carries the |$| separator, it becomes the visible text; for example,
            // UserData "Ann|$|hi" yields "Ann:hi[礼物]". In both branches the original JSON body
            // moves into UserData.
            if (!string.IsNullOrEmpty(message.UserData) && message.UserData.Contains("|$|"))
            {
                var userData = message.UserData;
                message.UserData = message.Body.Message;
                message.Body.Message = userData + "[礼物]";
                message.Body.Message = message.Body.Message.Replace("|$|", ":");
            }
            else
            {
                message.UserData = message.Body.Message;
            }
            
            return message;
        }

        public static IMApplicationMessage FromMessage(Message message)
        {
            if (message.Type != MessageType.Text)
            {
                return null;
            }

            if (string.IsNullOrEmpty(message.Body.Message))
            {
                return null;
            }
            
            IMApplicationMessage appMessage = null;

            try
            {
                appMessage = JsonConvert.DeserializeObject<IMApplicationMessage>(message.Body.Message);
            }
            catch
            {
                appMessage = null;
            }

            return appMessage;
        }
    }
}
