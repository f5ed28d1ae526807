// Stand-in for the Android host: the vibrator and the current process. Nothing vibrates here.
namespace Android.OS
{
    public class Vibrator : Java.Lang.Object
    {
        public bool HasVibrator
        {
            get { return false; }
        }

        public void Vibrate(long milliseconds)
        {
        }

        public void Vibrate(long[] pattern, int repeat)
        {
        }

        public void Cancel()
        {
        }
    }

    public static class Process
    {
        public static int MyPid()
        {
            return System.Environment.ProcessId;
        }

        public static void KillProcess(int pid)
        {
        }
    }
}
