using Android.App;
using Android.Content;
using Android.OS;
using Com.Umeng.Socialize.Weixin.View;

namespace PostOp.Patient.Droid.wxapi
{
    /**
     * 微信客户端回调activity
     */
    [Activity(Name = "postOp.patient.droid.wxapi.WXEntryActivity")]
    public class WXEntryActivity : WXCallbackActivity
    {
    }
}
