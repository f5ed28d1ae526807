using Android.App;
using Java.Lang;
using Android.Content;
using Com.Umeng.Socialize.Common;
using Com.Umeng.Socialize.Bean;
using Com.Umeng.Socialize.Media;
using Android.Graphics;

namespace Com.Umeng.Socialize.Weixin.Controller
{
    [Activity(Theme = "@android:style/Theme.Translucent.NoTitleBar")]
    [IntentFilter(new[]{Android.Content.Intent.ActionView}, Categories = new[]{Android.Content.Intent.CategoryDefault}, DataScheme = "umengWbCallback1")]
    public partial class WxFileActivity
    {
    }
}
