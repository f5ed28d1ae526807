using Android.App;
using Com.Tencent.Mm.Sdk.Openapi;
using Java.Lang;
using Com.Tencent.Mm.Sdk.Modelmsg;
using Android.Net;
using Com.Umeng.Socialize.Utils;
using Android.Content;
using Com.Umeng.Socialize.Common;
using Com.Umeng.Socialize.Weixin.View;
using Com.Umeng.Socialize.Bean;
using Com.Umeng.Socialize.Media;
using Android.Graphics;
using Android.Net.Wifi;
using Android.Preferences;

namespace Com.Umeng.Socialize.Weixin.Controller
{
    [Activity(Theme = "@android:style/Theme.Translucent.NoTitleBar")]
    [IntentFilter(new[]{Android.Content.Intent.ActionView}, Categories = new[]{Android.Content.Intent.CategoryDefault}, DataScheme = "umengWbCallback1")]
    public partial class WxFileActivity
    {
    }
}
