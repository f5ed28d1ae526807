// Stands for the IM SDK's com.garteria.ecsdk.ECTextMessageBody (the vendor's SDK, not to be had):
// the body of a text message.
using System;

namespace Com.Garteria.Ecsdk
{
    public class ECTextMessageBody : ECMessageBody
    {
        public ECTextMessageBody(string message)
        {
            Message = message;
        }

        public string Message { get; set; }
    }
}
