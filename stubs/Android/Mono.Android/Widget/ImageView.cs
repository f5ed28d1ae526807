// Stand-in for the Android host: image views and the progress spinner. An image view keeps the
// image set on it (drawable, bitmap or resource id).
using System;
using Android.Content;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Runtime;
using Android.Util;
using Android.Views;

namespace Android.Widget
{
    public class ImageView : View
    {
        public ImageView(Context context) : base(context)
        {
        }

        public ImageView(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }

        public ImageView(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr)
        {
        }

        protected ImageView(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        public Drawable Drawable { get; private set; }

        public int ImageResource { get; private set; }

        /// <summary>
        /// The scale type stays at its default, Matrix, until set. Android's ImageView starts with
        /// FitCenter.
        /// </summary>
        Android.Widget.ScaleType scaleType;

        public bool AdjustViewBounds { get; set; }

        public Matrix ImageMatrix { get; set; }

        public virtual void SetImageDrawable(Drawable drawable)
        {
            Drawable = drawable;
        }

        public virtual void SetImageBitmap(Bitmap bm)
        {
            Drawable = bm == null ? null : new BitmapDrawable(bm);
        }

        public virtual void SetImageResource(int resId)
        {
            ImageResource = resId;
            Drawable = resId == 0 ? null : Resources.GetDrawable(resId);
        }

        public void SetImageURI(Android.Net.Uri uri)
        {
            // Only a file path is read here. Android also loads content and resource URIs through
            // the content resolver.
            Drawable = uri == null ? null : new BitmapDrawable(BitmapFactory.DecodeFile(uri.Path));
        }

        public Android.Widget.ScaleType GetScaleType()
        {
            return scaleType;
        }

        public void SetScaleType(Android.Widget.ScaleType scaleType)
        {
            this.scaleType = scaleType;
        }

        /// <summary>
        /// The scale types as Xamarin names them, nested in ImageView (ImageView.ScaleType.FitXy).
        /// </summary>
        public static class ScaleType
        {
            public const Android.Widget.ScaleType FitXy = Android.Widget.ScaleType.FitXy;
        }

        public void SetColorFilter(Color color)
        {
            // Only the current drawable is tinted here. Android keeps the filter on the view and
            // also applies it to images set later.
            if (Drawable != null) Drawable.SetColorFilter(color, PorterDuff.Mode.SrcAtop);
        }
    }

    public enum ScaleType
    {
        Matrix,
        FitXy,
        FitStart,
        FitCenter,
        FitEnd,
        Center,
        CenterCrop,
        CenterInside,
    }

    public class ImageButton : ImageView
    {
        public ImageButton(Context context) : base(context)
        {
            Clickable = true;
        }

        public ImageButton(Context context, IAttributeSet attrs) : base(context, attrs)
        {
            Clickable = true;
        }

        protected ImageButton(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }
    }

    public class ProgressBar : View
    {
        public ProgressBar(Context context) : base(context)
        {
        }

        public ProgressBar(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }

        public ProgressBar(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr)
        {
        }

        /// <summary>
        /// Progress is not clamped here. Android keeps it within its range up to Max.
        /// </summary>
        public int Progress { get; set; }

        public int Max { get; set; } = 100;

        public bool Indeterminate { get; set; }
    }

    public enum ToastLength
    {
        Short = 0,
        Long = 1,
    }

    /// <summary>
    /// A short message over the screen; shown, it is written to the console.
    /// </summary>
    public class Toast : Java.Lang.Object
    {
        Toast(Context context, string text, ToastLength duration)
        {
            Text = text;
            Duration = duration;
        }

        public string Text { get; private set; }

        public ToastLength Duration { get; set; }

        public static Toast LastShown { get; private set; }

        public static Toast MakeText(Context context, string text, ToastLength duration)
        {
            return new Toast(context, text, duration);
        }

        public static Toast MakeText(Context context, int resId, ToastLength duration)
        {
            return new Toast(context, context.GetString(resId), duration);
        }

        public void SetGravity(GravityFlags gravity, int xOffset, int yOffset)
        {
        }

        public void Show()
        {
            LastShown = this;
            Console.WriteLine("[toast] " + Text);
        }
    }
}
