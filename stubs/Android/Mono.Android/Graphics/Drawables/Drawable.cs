// Stand-in for the Android host: android.graphics.drawable. A drawable keeps its bounds, colour
// filter and (for a bitmap drawable) its bitmap.
using Android.Graphics;

namespace Android.Graphics.Drawables
{
    /// <summary>
    /// Drawables keep their settings but never paint, since Draw is empty. SetColorFilter(Color,
    /// mode) records only FilterColor, ignores the mode and leaves ColorFilter unset, while Android
    /// installs a PorterDuff colour filter. AnimationDrawable ignores frame durations and never
    /// advances frames, and ScaleDrawable ignores its gravity and scales.
    /// </summary>
    public class Drawable : Java.Lang.Object
    {
        Rect bounds = new Rect();

        /// <summary>
        /// The resource id or file name it was made from, when it came from a resource.
        /// </summary>
        public int ResourceId { get; set; }

        public string Name { get; set; }

        public Rect Bounds
        {
            get { return bounds; }
            set { bounds = value; }
        }

        public virtual int IntrinsicWidth
        {
            get { return -1; }
        }

        public virtual int IntrinsicHeight
        {
            get { return -1; }
        }

        public int Alpha { get; set; } = 255;

        public ColorFilter ColorFilter { get; private set; }

        public Color? FilterColor { get; private set; }

        public void SetBounds(int left, int top, int right, int bottom)
        {
            bounds = new Rect(left, top, right, bottom);
        }

        public void SetColorFilter(Color color, PorterDuff.Mode mode)
        {
            FilterColor = color;
        }

        public void SetColorFilter(ColorFilter filter)
        {
            ColorFilter = filter;
            if (filter == null) FilterColor = null;
        }

        public virtual void Draw(Canvas canvas)
        {
        }
    }

    public class BitmapDrawable : Drawable
    {
        public BitmapDrawable()
        {
        }

        public BitmapDrawable(Bitmap bitmap)
        {
            Bitmap = bitmap;
        }

        public BitmapDrawable(Android.Content.Res.Resources res, Bitmap bitmap)
        {
            Bitmap = bitmap;
        }

        public Bitmap Bitmap { get; private set; }

        public override int IntrinsicWidth
        {
            get { return Bitmap == null ? -1 : Bitmap.Width; }
        }

        public override int IntrinsicHeight
        {
            get { return Bitmap == null ? -1 : Bitmap.Height; }
        }
    }

    public class ColorDrawable : Drawable
    {
        public ColorDrawable(Color color)
        {
            Color = color;
        }

        public Color Color { get; set; }
    }

    public class ScaleDrawable : Drawable
    {
        public ScaleDrawable(Drawable drawable, Android.Views.GravityFlags gravity, float scaleWidth, float scaleHeight)
        {
            Drawable = drawable;
        }

        public Drawable Drawable { get; private set; }
    }

    /// <summary>
    /// Frames shown one after another (over and over unless OneShot) while it runs.
    /// </summary>
    public class AnimationDrawable : Drawable
    {
        readonly System.Collections.Generic.List<Drawable> frames = new System.Collections.Generic.List<Drawable>();

        public bool IsRunning { get; private set; }

        public bool OneShot { get; set; }

        public int NumberOfFrames
        {
            get { return frames.Count; }
        }

        public void AddFrame(Drawable frame, int duration)
        {
            frames.Add(frame);
        }

        public void Start()
        {
            IsRunning = true;
        }

        public void Stop()
        {
            IsRunning = false;
        }
    }
}
