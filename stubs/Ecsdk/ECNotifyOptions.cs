// Stands for the IM SDK's com.garteria.ecsdk.ECNotifyOptions (the vendor's SDK, not to be had):
// whether the SDK shows notifications. Nothing here shows them; the setting is kept.
using System;

namespace Com.Garteria.Ecsdk
{
    public class ECNotifyOptions : Java.Lang.Object
    {
        public ECNotifyOptions()
        {
        }

        public bool Enable { get; set; }
    }
}
