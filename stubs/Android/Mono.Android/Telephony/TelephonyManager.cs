// Stand-in for the Android host: android.telephony.TelephonyManager.
namespace Android.Telephony
{
    public class TelephonyManager : Java.Lang.Object
    {
    }
}
