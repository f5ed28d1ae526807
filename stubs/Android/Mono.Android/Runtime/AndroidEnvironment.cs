// Stand-in for the Android host: the runtime's unhandled-exception hook (raised when a Java
// callback throws; with no Java VM here, nothing raises it).
using System;

namespace Android.Runtime
{
    public static class AndroidEnvironment
    {
        public static event EventHandler<RaiseThrowableEventArgs> UnhandledExceptionRaiser;
    }

    public class RaiseThrowableEventArgs : EventArgs
    {
        public Exception Exception { get; private set; }

        public bool Handled { get; set; }
    }
}
