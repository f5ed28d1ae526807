// Stand-in for the WeChat (Tencent MM) open SDK: the API handle and the event handler that the
// Umeng WeChat handler hands out. No WeChat here: nothing is sent.
using Android.Runtime;

namespace Com.Tencent.MM.Sdk.Openapi
{
    [Register("com/tencent/mm/sdk/openapi/IWXAPI", DoNotGenerateAcw = true)]
    public interface IWXAPI : IJavaObject
    {
    }

    [Register("com/tencent/mm/sdk/openapi/IWXAPIEventHandler", DoNotGenerateAcw = true)]
    public interface IWXAPIEventHandler : IJavaObject
    {
    }
}
