// Stands for the IM SDK's chat manager (com.garteria.ecsdk.ECChatManager, the vendor's SDK, not to
// be had), as ECDevice.ECChatManager hands it out: it sends and downloads through the in-process
// relay (ECRelay). There is no microphone here: a voice recording is an empty file at the voice
// body's path, and stopping it reports the recording complete.
using System;
using System.IO;

namespace Com.Garteria.Ecsdk
{
    internal class RelayChatManager : Java.Lang.Object, IECChatManager
    {
        readonly object gate = new object();
        ECMessage recording;

        /// <summary>
        /// Gives the message an id, relays it and reports to the listener with the message's new
        /// status: Success once relayed, Failed when the sender is not logged in or there is no
        /// receiver. Returns the id.
        /// </summary>
        public string SendMessage(ECMessage p0, IECChatManagerOnSendMessageListener p1)
        {
            p0.MsgId = Guid.NewGuid().ToString("N");
            p0.MessageDirection = ECMessage.Direction.Send;
            p0.MsgStatus = ECMessage.MessageStatus.Sending;
            var error = ECRelay.Send(p0);
            p0.MsgStatus = error.ErrorCode == ECError.Success ? ECMessage.MessageStatus.Success : ECMessage.MessageStatus.Failed;
            if (p1 != null)
            {
                p1.OnSendMessageComplete(error, p0);
            }
            return p0.MsgId;
        }

        public void DownloadMediaMessage(ECMessage p0, IECChatManagerOnDownloadMessageListener p1)
        {
            var error = ECRelay.Download(p0);
            if (p1 != null)
            {
                p1.OnDownloadMessageComplete(error, p0);
            }
        }

        /// <summary>
        /// The relay makes no thumbnails: the thumbnail download fetches the picture itself.
        /// </summary>
        public void DownloadThumbnailMessage(ECMessage p0, IECChatManagerOnDownloadMessageListener p1)
        {
            DownloadMediaMessage(p0, p1);
        }

        /// <summary>
        /// Reached only from Java through the binding's invoker; the in-process IM service keeps no
        /// person info.
        /// </summary>
        public void GetPersonInfo(IECChatManagerOnGetPersonInfoListener p0)
        {
            throw new NotSupportedException("The in-process IM service keeps no person info.");
        }

        /// <summary>
        /// Reached only from Java through the binding's invoker; the in-process IM service keeps no
        /// person info.
        /// </summary>
        public void SetPersonInfo(string p0, int p1, string p2, IECChatManagerOnSetPersonInfoListener p3)
        {
            throw new NotSupportedException("The in-process IM service keeps no person info.");
        }

        /// <summary>
        /// Voice clips play through the app's own player, never through this chat manager, so
        /// there is nothing playing here to stop.
        /// </summary>
        public void StopPlayVoiceMessage()
        {
        }

        public void StartVoiceRecording(ECMessage p0, IECChatManagerOnRecordTimeoutListener p1)
        {
            var body = p0.Body as ECVoiceMessageBody;
            if (body != null && !string.IsNullOrEmpty(body.LocalUrl))
            {
                var folder = Path.GetDirectoryName(body.LocalUrl);
                if (!string.IsNullOrEmpty(folder))
                {
                    Directory.CreateDirectory(folder);
                }
                File.WriteAllBytes(body.LocalUrl, new byte[0]);
            }
            lock (gate)
            {
                recording = p0;
            }
        }

        /// <summary>
        /// Ends the recording: the voice body takes the file's length, then the listener hears
        /// that the recording is complete.
        /// </summary>
        public void StopVoiceRecording(IECChatManagerOnStopVoiceRecordingListener p0)
        {
            ECMessage message;
            lock (gate)
            {
                message = recording;
                recording = null;
            }
            var body = message == null ? null : message.Body as ECVoiceMessageBody;
            if (body != null && !string.IsNullOrEmpty(body.LocalUrl) && File.Exists(body.LocalUrl))
            {
                body.Length = new FileInfo(body.LocalUrl).Length;
            }
            if (p0 != null)
            {
                p0.OnRecordingComplete();
            }
        }
    }
}
