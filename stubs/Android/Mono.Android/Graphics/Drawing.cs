// Stand-in for the Android host: paints, canvases, typefaces and Porter-Duff modes. Nothing is
// drawn on a screen here: a canvas counts what is drawn on it.
namespace Android.Graphics
{
    /// <summary>
    /// Paints, shaders and typefaces only record their settings, and a Canvas draws nothing. Each
    /// Draw call adds one to DrawCount, while clipping, saving and transforms have no effect, and
    /// Path keeps no shape.
    /// </summary>
    public enum PaintFlags
    {
        AntiAlias = 1,
        FilterBitmap = 2,
        Dither = 4,
    }

    /// <summary>
    /// A new Paint has colour 0, which is fully transparent, while Android's starts black.
    /// </summary>
    public class Paint : Java.Lang.Object
    {
        public enum Style
        {
            Fill,
            Stroke,
            FillAndStroke,
        }

        public enum Cap
        {
            Butt,
            Round,
            Square,
        }

        public Paint()
        {
        }

        public Paint(PaintFlags flags)
        {
            Flags = flags;
        }

        public PaintFlags Flags { get; set; }

        public Color Color { get; set; }

        public int Alpha { get; set; } = 255;

        public float StrokeWidth { get; set; }

        public float TextSize { get; set; }

        public bool AntiAlias { get; set; }

        public Style PaintStyle { get; private set; }

        public Typeface Typeface { get; set; }

        public Xfermode Xfermode { get; private set; }

        public Shader Shader { get; private set; }

        /// <summary>
        /// TextSize and Typeface are left as they were, whereas Android's reset returns them to
        /// their defaults.
        /// </summary>
        public void Reset()
        {
            Flags = 0;
            Color = Color.Black;
            Alpha = 255;
            StrokeWidth = 0;
            AntiAlias = false;
            PaintStyle = Style.Fill;
            Xfermode = null;
            Shader = null;
        }

        public void SetStyle(Style style)
        {
            PaintStyle = style;
        }

        public void SetAntiAlias(bool aa)
        {
            AntiAlias = aa;
        }

        public void SetARGB(int a, int r, int g, int b)
        {
            Color = new Color(r, g, b, a);
        }

        public Xfermode SetXfermode(Xfermode xfermode)
        {
            Xfermode = xfermode;
            return xfermode;
        }

        public Shader SetShader(Shader shader)
        {
            Shader = shader;
            return shader;
        }

        /// <summary>
        /// This is an estimate of 0.6 × TextSize per character, whatever the typeface, while
        /// Android measures the actual glyphs. For "abc" at size 20 it gives 36.
        /// </summary>
        public float MeasureText(string text)
        {
            return text == null ? 0 : text.Length * TextSize * 0.6f;
        }
    }

    public class Shader : Java.Lang.Object
    {
        public enum TileMode
        {
            Clamp,
            Repeat,
            Mirror,
        }
    }

    public class BitmapShader : Shader
    {
        public BitmapShader(Bitmap bitmap, TileMode tileX, TileMode tileY)
        {
            Bitmap = bitmap;
        }

        public Bitmap Bitmap { get; private set; }
    }

    public class Xfermode : Java.Lang.Object
    {
    }

    public class PorterDuffXfermode : Xfermode
    {
        public PorterDuffXfermode(PorterDuff.Mode mode)
        {
            Mode = mode;
        }

        public PorterDuff.Mode Mode { get; private set; }
    }

    public class PorterDuff : Java.Lang.Object
    {
        public enum Mode
        {
            Clear,
            Src,
            Dst,
            SrcOver,
            DstOver,
            SrcIn,
            DstIn,
            SrcOut,
            DstOut,
            SrcAtop,
            DstAtop,
            Xor,
            Multiply,
            Screen,
        }
    }

    public class ColorFilter : Java.Lang.Object
    {
    }

    public class Typeface : Java.Lang.Object
    {
        public static readonly Typeface Default = new Typeface("sans-serif", TypefaceStyle.Normal);
        public static readonly Typeface DefaultBold = new Typeface("sans-serif", TypefaceStyle.Bold);
        public static readonly Typeface SansSerif = new Typeface("sans-serif", TypefaceStyle.Normal);
        public static readonly Typeface Monospace = new Typeface("monospace", TypefaceStyle.Normal);

        Typeface(string family, TypefaceStyle style)
        {
            Family = family;
            Style = style;
        }

        public string Family { get; private set; }

        public TypefaceStyle Style { get; private set; }

        public static Typeface Create(string familyName, TypefaceStyle style)
        {
            return new Typeface(familyName ?? "sans-serif", style);
        }

        public static Typeface Create(Typeface family, TypefaceStyle style)
        {
            return new Typeface(family == null ? "sans-serif" : family.Family, style);
        }
    }

    public enum TypefaceStyle
    {
        Normal = 0,
        Bold = 1,
        Italic = 2,
        BoldItalic = 3,
    }

    public class Path : Java.Lang.Object
    {
        public enum Direction
        {
            Cw,
            Ccw,
        }

        public void AddCircle(float x, float y, float radius, Direction dir)
        {
        }

        public void AddRoundRect(RectF rect, float rx, float ry, Direction dir)
        {
        }

        public void Reset()
        {
        }
    }

    public enum Region_Op
    {
        Difference,
        Intersect,
        Union,
        Xor,
        ReverseDifference,
        Replace,
    }

    public class Canvas : Java.Lang.Object
    {
        public Canvas()
        {
        }

        public Canvas(Bitmap bitmap)
        {
            Bitmap = bitmap;
        }

        public Bitmap Bitmap { get; private set; }

        /// <summary>
        /// How many shapes, bitmaps and texts were drawn on this canvas.
        /// </summary>
        public int DrawCount { get; private set; }

        public int Width
        {
            get { return Bitmap == null ? 0 : Bitmap.Width; }
        }

        public int Height
        {
            get { return Bitmap == null ? 0 : Bitmap.Height; }
        }

        public void DrawCircle(float cx, float cy, float radius, Paint paint) { DrawCount++; }
        public void DrawArc(RectF oval, float startAngle, float sweepAngle, bool useCenter, Paint paint) { DrawCount++; }
        public void DrawRect(RectF rect, Paint paint) { DrawCount++; }
        public void DrawRect(float left, float top, float right, float bottom, Paint paint) { DrawCount++; }
        public void DrawRoundRect(RectF rect, float rx, float ry, Paint paint) { DrawCount++; }
        public void DrawBitmap(Bitmap bitmap, float left, float top, Paint paint) { DrawCount++; }
        public void DrawBitmap(Bitmap bitmap, Rect src, Rect dst, Paint paint) { DrawCount++; }
        public void DrawBitmap(Bitmap bitmap, Rect src, RectF dst, Paint paint) { DrawCount++; }
        public void DrawBitmap(Bitmap bitmap, Matrix matrix, Paint paint) { DrawCount++; }
        public void DrawText(string text, float x, float y, Paint paint) { DrawCount++; }
        public void DrawLine(float startX, float startY, float stopX, float stopY, Paint paint) { DrawCount++; }
        public void DrawPath(Path path, Paint paint) { DrawCount++; }
        public void DrawColor(Color color) { DrawCount++; }
        public void DrawARGB(int a, int r, int g, int b) { DrawCount++; }
        public bool ClipPath(Path path) { return true; }
        public bool ClipPath(Path path, Region_Op op) { return true; }
        /// <summary>
        /// This always returns 1 and Restore does nothing, whereas Android returns a count that
        /// grows with each unbalanced Save.
        /// </summary>
        public int Save() { return 1; }
        public void Restore() { }
        public void Translate(float dx, float dy) { }
        public void Rotate(float degrees) { }
        public void Rotate(float degrees, float px, float py) { }
        public void Scale(float sx, float sy) { }
    }
}
