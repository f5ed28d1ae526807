// Stand-in for the Android host: the app's resources. No APK is packaged here, so there are no
// resource files: an id gives an empty drawable, a name gives no id (0), and the screen is a
// 360x640 dp phone at density 2.
using Android.Graphics.Drawables;
using Android.Util;

namespace Android.Content.Res
{
    public class Resources : Java.Lang.Object
    {
        readonly DisplayMetrics displayMetrics = new DisplayMetrics { Density = 2f, ScaledDensity = 2f, DensityDpi = 320, WidthPixels = 720, HeightPixels = 1280, Xdpi = 320, Ydpi = 320 };

        static readonly Resources system = new Resources();

        /// <summary>
        /// The platform's own resources (the screen's metrics).
        /// </summary>
        public static Resources System
        {
            get { return system; }
        }

        public ColorStateList GetColorStateList(int id)
        {
            return new ColorStateList(new[] { new int[0] }, new[] { (int)GetColor(id) });
        }

        public DisplayMetrics DisplayMetrics
        {
            get { return displayMetrics; }
        }

        public Configuration Configuration { get; } = new Configuration();

        public int GetIdentifier(string name, string defType, string defPackage)
        {
            return 0;
        }

        public Drawable GetDrawable(int id)
        {
            return new Drawable { ResourceId = id };
        }

        public Android.Graphics.Color GetColor(int id)
        {
            return id == Android.Resource.Color.Transparent ? Android.Graphics.Color.Transparent : Android.Graphics.Color.Black;
        }

        public string GetString(int id)
        {
            return string.Empty;
        }

        /// <summary>
        /// An XML resource: no resource files are packaged here, so an empty document.
        /// </summary>
        public global::System.Xml.XmlReader GetXml(int id)
        {
            return global::System.Xml.XmlReader.Create(new global::System.IO.StringReader("<resources/>"));
        }

        public float GetDimension(int id)
        {
            return 0;
        }

        public int GetDimensionPixelSize(int id)
        {
            return 0;
        }
    }

    public class Configuration : Java.Lang.Object
    {
        public Orientation Orientation { get; set; } = Orientation.Portrait;
    }

    public enum Orientation
    {
        Undefined = 0,
        Portrait = 1,
        Landscape = 2,
    }

    /// <summary>
    /// A text colour per view state: the first state set the view's states match gives the colour.
    /// </summary>
    public class ColorStateList : Java.Lang.Object
    {
        public ColorStateList(int[][] states, int[] colors)
        {
            States = states;
            Colors = colors;
        }

        public int[][] States { get; private set; }

        public int[] Colors { get; private set; }

        public int DefaultColor
        {
            get { return Colors.Length == 0 ? 0 : Colors[Colors.Length - 1]; }
        }
    }
}
