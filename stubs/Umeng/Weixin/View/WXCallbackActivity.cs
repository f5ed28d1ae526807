// Stand-in for the Umeng share SDK: the activity WeChat calls back after a share or sign-in (plain: no WeChat here).
using Android.App;

namespace Com.Umeng.Socialize.Weixin.View
{
    public class WXCallbackActivity : Activity
    {
    }
}
