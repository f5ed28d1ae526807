/*
 * Draws an Android image view clipped to a circle and strokes a ring on top, for elements that are
 * CircleImage. OnElementChanged prepares the view once by switching it to software layering on
 * older Android versions. DrawChild clips and draws the border on every draw, and falls back to an
 * ordinary draw if anything throws.
 */
using System;
using Android.Graphics;
using Android.Views;
using Android.Content;
using Xamarin.Forms.Platform.Android;
using Xamarin.Forms;
using Mirolor.XForms.Controls;

namespace Mirolor.XForms.Controls
{
    public class CircleImageRenderer : ImageRenderer
    {
        public CircleImageRenderer()
        {
        }

        public static void Init()
        {
        }

        protected override void OnElementChanged(ElementChangedEventArgs<Image> e)
        {
            base.OnElementChanged(e);
            // Runs only on first attachment (no old element) and only below API 21; newer versions
            // keep their default layer type.
            if (e.OldElement == null && (int)global::Android.OS.Build.VERSION.SdkInt < 21)
            {
                SetLayerType(LayerType.Software, null);
            }
        }

        /// <summary>
        /// Hack to draw circular image on API &lt; 21
        /// </summary>
        protected override bool DrawChild(Canvas canvas, global::Android.Views.View child, long drawingTime)
        {
            try
            {
                int borderWdith = 10;
                // Example: a 200 by 120 view gives outerRadius 60 and innerRadius 55, so the
                // circle is centred at (100, 60); the centre uses integer division before the
                // float cast.
                int outerRadius = System.Math.Min(Width, Height) / 2;
                int innerRadius = outerRadius - borderWdith / 2;

                var strokePath = new Path();
                strokePath.AddCircle((float)(Width / 2), (float)(Height / 2), (float)innerRadius, Path.Direction.Ccw);

                // Save and Restore confine the clip to the child's drawing, so the border drawn
                // afterwards is not clipped.
                canvas.Save();
                canvas.ClipPath(strokePath);
                var result = base.DrawChild(canvas, child, drawingTime);

                canvas.Restore();

                var clipPath = new Path();

                clipPath.AddCircle((float)(Width / 2), (float)(Height / 2), (float)innerRadius, Path.Direction.Ccw);

                Paint strokePaint = new Paint();
                strokePaint.AntiAlias = true;
                // Thickness and colour come from the element cast to CircleImage; any other
                // element type makes the cast throw and ends in the catch.
                strokePaint.StrokeWidth = (float)((CircleImage)Element).BorderThickness;
                strokePaint.SetStyle(Paint.Style.Stroke);
                strokePaint.Color = ((CircleImage)Element).BorderColor.ToAndroid();
                canvas.DrawPath(clipPath, strokePaint);

                strokePaint.Dispose();
                clipPath.Dispose();

                return result;
            }
            catch (Exception)
            {
            }
            // Reached only after an exception; draws the child with no clip and no border.
            return base.DrawChild(canvas, child, drawingTime);
        }
    }
}
