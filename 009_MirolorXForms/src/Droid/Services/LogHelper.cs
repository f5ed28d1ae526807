/*
 * Writes log messages through Android.Util.Log, prefixing every non-empty tag with TAG. Each
 * method returns whatever Log returns.
 */
using Android.Util;

namespace Mirolor.XForms.Droid.Services
{
    public class LogHelper : Mirolor.XCore.Services.ILogHelper
    {
        const string TAG = "Mirolor.Droid";

        public LogHelper()
        {
        }

        /// <summary>
        /// v writes at Debug level, the same as d. A tag Net becomes Mirolor.DroidNet, the default
        /// tag ends up doubled as Mirolor.DroidMirolor.Droid, and a null or empty tag is passed on
        /// unchanged.
        /// </summary>
        public int v(string msg, string tag = TAG)
        {
            if (!string.IsNullOrEmpty(tag))
            {
                tag = TAG + tag;
            }
            return Log.Debug(tag, msg);
        }

        public int d(string msg, string tag = TAG)
        {
            if (!string.IsNullOrEmpty(tag))
            {
                tag = TAG + tag;
            }
            return Log.Debug(tag, msg);
        }

        public int i(string msg, string tag = TAG)
        {
            if (!string.IsNullOrEmpty(tag))
            {
                tag = TAG + tag;
            }
            return Log.Info(tag, msg);
        }

        public int w(string msg, string tag = TAG)
        {
            if (!string.IsNullOrEmpty(tag))
            {
                tag = TAG + tag;
            }
            return Log.Warn(tag, msg);
        }

        public int e(string msg, string tag = TAG)
        {
            if (!string.IsNullOrEmpty(tag))
            {
                tag = TAG + tag;
            }
            return Log.Error(tag, msg);
        }
    }
}
