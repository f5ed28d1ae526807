// Stands for the IM SDK's com.garteria.ecsdk.ECMessage (the vendor's SDK, not to be had): one chat
// message with its kind, body, sender ("Form", the SDK's spelling), receiver, session, time, user
// data, direction and status.
using System;

namespace Com.Garteria.Ecsdk
{
    public class ECMessage : Java.Lang.Object
    {
        public enum Type
        {
            None,
            Txt,
            File,
            Image,
            Voice,
            Video,
            Location
        }

        public enum MessageStatus
        {
            Sending,
            Success,
            Failed,
            Receive
        }

        public enum Direction
        {
            Send,
            Receive,
            Draft
        }

        ECMessage(Type type)
        {
            MessageType = type;
            MsgStatus = MessageStatus.Sending;
            MessageDirection = Direction.Send;
        }

        public static ECMessage CreateECMessage(Type type)
        {
            return new ECMessage(type);
        }

        public Type MessageType { get; set; }

        public string MsgId { get; set; }

        public ECMessageBody Body { get; set; }

        public string Form { get; set; }

        public string To { get; set; }

        public string SessionId { get; set; }

        public long MsgTime { get; set; }

        public string UserData { get; set; }

        public Direction MessageDirection { get; set; }

        public MessageStatus MsgStatus { get; set; }

        /// <summary>
        /// The copy a receiver gets: same id, sender, receiver, time, user data and body contents,
        /// under the receiver's session, as a received message.
        /// </summary>
        internal ECMessage CopyForReceiver(string sessionId)
        {
            var copy = new ECMessage(MessageType);
            copy.MsgId = MsgId;
            copy.Body = Body == null ? null : Body.Copy();
            copy.Form = Form;
            copy.To = To;
            copy.SessionId = sessionId;
            copy.MsgTime = MsgTime;
            copy.UserData = UserData;
            copy.MessageDirection = Direction.Receive;
            copy.MsgStatus = MessageStatus.Receive;
            return copy;
        }
    }
}
