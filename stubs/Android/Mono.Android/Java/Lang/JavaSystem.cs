// Stand-in for the Android host: java.lang.System (the collector is .NET's here), the Java
// out-of-memory error, and java.lang.Runnable.
using System;
using Android.Runtime;

namespace Java.Lang
{
    public static class JavaSystem
    {
        public static void Gc()
        {
            GC.Collect();
        }

        public static long CurrentTimeMillis()
        {
            return DateTimeOffset.UtcNow.ToUnixTimeMilliseconds();
        }
    }

    /// <summary>
    /// Derives straight from System.Exception, not from Java.Lang.Error as in Xamarin.Android, so a
    /// catch of Java.Lang.Throwable misses it.
    /// </summary>
    public class OutOfMemoryError : Exception
    {
        public OutOfMemoryError()
        {
        }

        public OutOfMemoryError(string message) : base(message)
        {
        }
    }

    public interface IRunnable : IJavaObject
    {
        void Run();
    }

    public sealed class Runnable : Object, IRunnable
    {
        readonly Action action;

        public Runnable(Action action)
        {
            this.action = action;
        }

        public void Run()
        {
            action();
        }
    }
}
