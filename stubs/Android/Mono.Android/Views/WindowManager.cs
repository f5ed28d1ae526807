// Stand-in for the Android host: the window manager and the display (the stand-in's screen).
using Android.Util;

namespace Android.Views
{
    public interface IWindowManager : Android.Runtime.IJavaObject
    {
        Display DefaultDisplay { get; }
    }

    internal sealed class WindowManager : Java.Lang.Object, IWindowManager
    {
        readonly DisplayMetrics metrics;

        public WindowManager(DisplayMetrics metrics)
        {
            this.metrics = metrics;
        }

        public Display DefaultDisplay
        {
            // Each Display here reads the one DisplayMetrics object that was given to the window
            // manager, so the screen it reports is that object's and not a device's.
            get { return new Display(metrics); }
        }
    }

    public class Display : Java.Lang.Object
    {
        readonly DisplayMetrics metrics;

        internal Display(DisplayMetrics metrics)
        {
            this.metrics = metrics;
        }

        public int Width
        {
            get { return metrics.WidthPixels; }
        }

        public int Height
        {
            get { return metrics.HeightPixels; }
        }

        public void GetMetrics(DisplayMetrics outMetrics)
        {
            outMetrics.Density = metrics.Density;
            outMetrics.ScaledDensity = metrics.ScaledDensity;
            outMetrics.DensityDpi = metrics.DensityDpi;
            outMetrics.WidthPixels = metrics.WidthPixels;
            outMetrics.HeightPixels = metrics.HeightPixels;
            outMetrics.Xdpi = metrics.Xdpi;
            outMetrics.Ydpi = metrics.Ydpi;
        }
    }
}
