// Stands for the IM SDK's com.garteria.ecsdk.ECVoiceMessageBody (the vendor's SDK, not to be had):
// a file body that holds a voice clip, made from the clip's file, with its length in seconds.
using System;

namespace Com.Garteria.Ecsdk
{
    public class ECVoiceMessageBody : ECFileMessageBody
    {
        public ECVoiceMessageBody(Java.IO.File file, int duration)
        {
            if (file != null && !string.IsNullOrEmpty(file.Path))
            {
                LocalUrl = file.Path;
                FileName = System.IO.Path.GetFileName(file.Path);
                FileExt = System.IO.Path.GetExtension(file.Path);
            }
            Duration = duration;
        }

        public int Duration { get; set; }
    }
}
