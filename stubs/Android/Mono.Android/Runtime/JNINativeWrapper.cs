// Stand-in for the Android host: wraps a callback Java calls into; no Java VM calls here, so the
// delegate is handed back as it is.
using System;

namespace Android.Runtime
{
    public static class JNINativeWrapper
    {
        public static Delegate CreateDelegate(Delegate dlg)
        {
            return dlg;
        }
    }
}
