// Stand-in for the Android host: the vibrator and the current process. Nothing vibrates here;
// killing a process runs what the host set (stubs/AndroidHost ends its own process).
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
        public static System.Action<int> Kill;

        public static int MyPid()
        {
            return System.Environment.ProcessId;
        }

        public static void KillProcess(int pid)
        {
            Kill?.Invoke(pid);
        }
    }
}
