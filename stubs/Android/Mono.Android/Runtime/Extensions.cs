// Stand-in for the Android host: JavaCast (the Java-side cast of a peer: here the object itself,
// if it is of that type) and CharSequence helpers.
using System.Linq;

namespace Android.Runtime
{
    public static class Extensions
    {
        public static TResult JavaCast<TResult>(this IJavaObject instance) where TResult : class, IJavaObject
        {
            return instance as TResult;
        }
    }

    public static class CharSequence
    {
        public static Java.Lang.ICharSequence[] ArrayFromStringArray(string[] val)
        {
            return val == null ? null : val.Select(v => (Java.Lang.ICharSequence)new Java.Lang.String(v)).ToArray();
        }
    }
}
