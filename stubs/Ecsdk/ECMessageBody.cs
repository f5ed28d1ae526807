// Stands for the IM SDK's com.garteria.ecsdk.ECMessageBody (the vendor's SDK, not to be had): the
// content of a message; the kinds are ECTextMessageBody and ECFileMessageBody with its image and
// voice forms.
using System;

namespace Com.Garteria.Ecsdk
{
    public abstract class ECMessageBody : Java.Lang.Object
    {
        /// <summary>
        /// A body of its own for each receiver, so one receiver setting its download path leaves
        /// the sender's and the other receivers' bodies as they are.
        /// </summary>
        internal ECMessageBody Copy()
        {
            return (ECMessageBody)MemberwiseClone();
        }
    }
}
