// Stand-in for the Android host: android.graphics.Color, an ARGB colour; it converts to and from
// the packed int Android uses.
namespace Android.Graphics
{
    /// <summary>
    /// Color wraps one packed ARGB int, and the constructors mask each channel to 8 bits, so
    /// Color(300, 0, 0) has red 44. ParseColor accepts only #RRGGBB or #AARRGGBB hex, not the
    /// colour names Android also accepts.
    /// </summary>
    public struct Color
    {
        readonly int argb;

        public Color(int argb)
        {
            this.argb = argb;
        }

        public Color(int r, int g, int b) : this(255, r, g, b)
        {
        }

        public Color(int r, int g, int b, int a) : this((a & 0xff) << 24 | (r & 0xff) << 16 | (g & 0xff) << 8 | (b & 0xff))
        {
        }

        Color(int a, int r, int g, int b, bool argbOrder) : this((a & 0xff) << 24 | (r & 0xff) << 16 | (g & 0xff) << 8 | (b & 0xff))
        {
        }

        public byte A { get { return (byte)(argb >> 24); } }
        public byte R { get { return (byte)(argb >> 16); } }
        public byte G { get { return (byte)(argb >> 8); } }
        public byte B { get { return (byte)argb; } }

        public int ToArgb()
        {
            return argb;
        }

        public static Color Argb(int a, int r, int g, int b)
        {
            return new Color(r, g, b, a);
        }

        public static Color Rgb(int r, int g, int b)
        {
            return new Color(r, g, b);
        }

        public static Color ParseColor(string colorString)
        {
            var hex = colorString.TrimStart('#');
            var value = System.Convert.ToUInt32(hex, 16);
            if (hex.Length == 6) value |= 0xff000000;
            return new Color(unchecked((int)value));
        }

        public static implicit operator int(Color color)
        {
            return color.argb;
        }

        public static Color Transparent { get { return new Color(0); } }
        public static Color Black { get { return new Color(unchecked((int)0xff000000)); } }
        public static Color Orange { get { return new Color(unchecked((int)0xffffa500)); } }
        public static Color White { get { return new Color(unchecked((int)0xffffffff)); } }
        public static Color Gray { get { return new Color(unchecked((int)0xff888888)); } }
        public static Color LightGray { get { return new Color(unchecked((int)0xffcccccc)); } }
        public static Color DarkGray { get { return new Color(unchecked((int)0xff444444)); } }
        public static Color Red { get { return new Color(unchecked((int)0xffff0000)); } }
        public static Color Green { get { return new Color(unchecked((int)0xff00ff00)); } }
        public static Color Blue { get { return new Color(unchecked((int)0xff0000ff)); } }
        public static Color Yellow { get { return new Color(unchecked((int)0xffffff00)); } }

        public override string ToString()
        {
            return "#" + ((uint)argb).ToString("X8");
        }
    }
}
