using Android.App;
using Java.Lang;
using Com.Umeng.Socialize.Common;
using Com.Umeng.Socialize.Bean;
using Android.Content.PM;
using Android.OS;

namespace Com.Umeng.Socialize.Weixin.Controller
{
    [Activity(Theme = "@android:style/Theme.Translucent.NoTitleBar", ConfigurationChanges = ConfigChanges.Orientation | ConfigChanges.KeyboardHidden)]
	[IntentFilter(new[]{Android.Content.Intent.ActionView}, Categories = new[]{Android.Content.Intent.CategoryDefault}, DataScheme = "YOUR_WEIXIN_APP_ID")]
    public partial class WxHandlerActivity
    {
    }
}
