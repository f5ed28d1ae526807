// Stand-in for the WeChat (Tencent MM) open SDK: the message a share hands to WeChat.
using Android.Runtime;

namespace Com.Tencent.MM.Sdk.Modelmsg
{
    [Register("com/tencent/mm/sdk/modelmsg/WXMediaMessage", DoNotGenerateAcw = true)]
    public class WXMediaMessage : Java.Lang.Object
    {
    }
}
