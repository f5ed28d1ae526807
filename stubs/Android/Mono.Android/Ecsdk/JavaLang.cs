// Stand-in for the Android host: java.lang.Exception as the IM SDK binding (part 012) names it, in
// the init listener's error callback. Members that 012 calls only.
using System;

namespace Java.Lang
{
    public class Exception : System.Exception, Android.Runtime.IJavaObject
    {
        public Exception()
        {
        }

        public Exception(string message) : base(message)
        {
        }

        public IntPtr Handle
        {
            get { return IntPtr.Zero; }
        }

        public void Dispose()
        {
        }
    }
}
