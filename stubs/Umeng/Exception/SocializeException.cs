// Stand-in for the Umeng share SDK: the error a sign-in reports.
using Android.Runtime;

namespace Com.Umeng.Socialize.Exception
{
    [Register("com/umeng/socialize/exception/SocializeException", DoNotGenerateAcw = true)]
    public class SocializeException : Java.Lang.Object
    {
    }
}
