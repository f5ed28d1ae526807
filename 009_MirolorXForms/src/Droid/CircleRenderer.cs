/*
 * Draws a Xamarin.Forms Circle on Android as a ring gauge: a faint track arc from Start to End, a
 * value arc covering Percent of that span, and a filled inner circle in the background color that
 * hollows both into a ring. Arcs are painted as 5-degree wedges, each colored by interpolating
 * within the matching CircleColorSpan. The element's StartAnimationDelegate calls showValue, which
 * either draws the full value at once or runs an ObjectAnimator that drives phase from 0 to 1
 * through getPhase and setPhase, redrawing each frame. init must run before drawing, because
 * OnDraw and the property handler use the paints it creates.
 */
using System;
using System.Collections.Generic;
using Android.Animation;
using Android.Content;
using Android.Graphics;
using Android.Util;
using Android.Views;
using Java.Interop;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
using Mirolor.XForms.Controls;
using Mirolor.XCore;
using Mirolor.XPlatforms.Devices;

[assembly: ExportRenderer(typeof(Circle), typeof(Mirolor.XForms.Droid.CircleRenderer))]
namespace Mirolor.XForms.Droid
{
    public class CircleRenderer : ViewRenderer<Circle, Android.Views.View>
    {
        /// <summary>
        /// Sweep in degrees of each wedge that drawValueImpl paints, so a 270-degree arc becomes 54
        /// separately colored wedges.
        /// </summary>
        private const float step = 5f;
        private float mAngle;
        /// <summary>
        /// Animation progress from 0 to 1, written by the animator through setPhase; drawValue
        /// multiplies mAngle by it.
        /// </summary>
        private float mPhase;

        private Paint mArcPaint;
        private Paint mArcPaintBottom;
        private Paint mInnerCirclePaint;
        private RectF mCircleBox = new RectF();
        private ObjectAnimator mDrawAnimator;

        private bool mBoxSetup;

        public CircleRenderer ()
        {
        }

        protected override void OnElementChanged (ElementChangedEventArgs<Circle> e)
        {
            base.OnElementChanged (e);
            // Clearing the old element's delegate stops it from calling showValue on this
            // renderer.
            if (e.OldElement != null) {
                ((ICircle)e.OldElement).StartAnimationDelegate = null;
            }
            if (e.NewElement != null) {
                ((ICircle)e.NewElement).StartAnimationDelegate = delegate() {
                    showValue (true);
                };
                // init needs Element for its colors, so it runs only when a new element is
                // attached.
                init ();
            }
        }

        protected override void OnElementPropertyChanged (object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            base.OnElementPropertyChanged (sender, e);

            if (e.PropertyName == Circle.PercentProperty.PropertyName) {

            }
            // Only the inner circle paint changes here; the view background set in init keeps its
            // earlier color.
            if (e.PropertyName == Xamarin.Forms.VisualElement.BackgroundColorProperty.PropertyName) {
                mInnerCirclePaint.Color = this.Element.BackgroundColor.ToAndroid ();
            }
        }

        private void init ()
        {
            this.SetBackgroundColor (Element.BackgroundColor.ToAndroid ());

            mBoxSetup = false;

            // setup default values
            mArcPaint = new Paint (PaintFlags.AntiAlias);
            mArcPaint.SetStyle (Paint.Style.Fill);
            mArcPaint.Color = Android.Graphics.Color.Red;
            mArcPaint.Alpha = 255;

            // setup default values
            mArcPaintBottom = new Paint (PaintFlags.AntiAlias);
            mArcPaintBottom.SetStyle (Paint.Style.Fill);
            mArcPaintBottom.Color = Android.Graphics.Color.Yellow;
            // An alpha of 80 out of 255 keeps the track faint behind the opaque value arc.
            mArcPaintBottom.Alpha = 80;


            mInnerCirclePaint = new Paint (PaintFlags.AntiAlias);
            mInnerCirclePaint.SetStyle (Paint.Style.Fill);
            mInnerCirclePaint.Color = Element.BackgroundColor.ToAndroid ();

            // Animates the Java-visible property phase from the value mPhase held at creation,
            // which is 0 on a fresh renderer, up to 1.
            mDrawAnimator = ObjectAnimator.OfFloat (this, "phase", new float[] { mPhase, 1f });
            this.mDrawAnimator.AnimationStart += delegate {
                if (Element != null && this.Element.Delegate != null) {
                    this.Element.Delegate.OnAnimationStarted ();
                }
            };
            mDrawAnimator.AnimationEnd += delegate {
                if (Element != null && this.Element.Delegate != null) {
                    this.Element.Delegate.OnAnimationStopped ();
                }
            };
            mDrawAnimator.SetInterpolator (new Android.Views.Animations.AccelerateDecelerateInterpolator ());
        }

        protected override void OnSizeChanged (int w, int h, int oldw, int oldh)
        {
            base.OnSizeChanged (w, h, oldw, oldh);
            mBoxSetup = false;
        }

        protected override void OnDraw (Canvas canvas)
        {
            base.OnDraw (canvas);
            // The box is computed on the first draw and again after a size change. A later change
            // in Radius alone does not move it.
            if (!mBoxSetup) {
                mBoxSetup = true;
                setupBox ();
            }

            // Order matters: the track goes first and the value arc over it, then the inner circle
            // covers the wedge centers so only the ring remains.
            drawWholeCircle (canvas);
#pragma warning disable
            drawValue (canvas);
#pragma warning restore
            drawInnerCircle (canvas);
        }

        #region draw
        protected float Radius {
            get {
                // Resolved on every access, this converts Element.Radius from dp to pixels.
                IDeviceExtend deviceExtend = ObjectContainer.Resolve<IDeviceExtend>();
                return (float)deviceExtend.ConvertDpToPx (Element.Radius);
            }
        }

        private void drawWholeCircle (Canvas c)
        {
            // Example: Start 0.25 and End 1 give a 270-degree sweep that begins at 180; Android
            // measures angles clockwise from 3 o'clock, so 90 is the bottom.
            var angle = (float)((Element.End - Element.Start) * 360);
            var start = 90 + 360 * (float)Element.Start;
            drawValueImpl (c, mArcPaintBottom, start, angle, Element.BaseColors);
           
        }

        private void drawInnerCircle (Canvas c)
        {
            // LineWidth is a percentage of the radius: with Radius 100 px and LineWidth 20, the
            // inner radius is 80 px, which leaves a 20 px ring.
            c.DrawCircle (Width / 2, Height / 2, Radius / 100f * (100 - Element.LineWidth), mInnerCirclePaint);
        }

        private void drawValue (Canvas c)
        {
            // Example: Start 0, End 0.75 and Percent 0.5 give mAngle 135, so at phase 0.5 the
            // sweep is 67.5 degrees.
            var angle = mAngle * mPhase;
            var start = 90 + 360 * (float)Element.Start;

            drawValueImpl (c, mArcPaint, start, angle, Element.Colors);
        }

        private void drawValueImpl (Canvas c, Paint paint, float start, float angle, IEnumerable<CircleColorSpan> colors)
        {
            // Wedges start at i = 0, 5, 10 and so on while i < angle, so the last one may overrun
            // the sweep by up to 5 degrees; an angle of 0 draws nothing.
            for (var i = 0f; i < angle; i += step) {
                var degrees = start + i;
                if (degrees > 360) {
                    degrees -= 360;
                }
                // Colors are looked up by the counterclockwise position. For example, degrees 90
                // gives 270, which falls inside a span with StartPercent 0.5 and EndPercent 1 (180
                // to 360).
                var affectDegrees = 360f - degrees;

                foreach (var item in colors) {
                    if (item.StartPercent * 360 <= affectDegrees && affectDegrees <= item.EndPercent * 360) {
                        var startColor = item.StartColor.ToAndroid ();
                        var endColor = item.EndColor.ToAndroid ();

                        var colorDiffRed = endColor.R - startColor.R;
                        var colorDiffGreen = endColor.G - startColor.G;
                        var colorDiffBlue = endColor.B - startColor.B;
                        // This is the position within the span from 0 to 1. In the example above,
                        // (270 - 180) / 180 = 0.5, halfway from StartColor to EndColor.
                        var fraction = (affectDegrees - item.StartPercent * 360) / ((item.EndPercent - item.StartPercent) * 360);

                        var gradientRed = startColor.R + fraction * (colorDiffRed);
                        var gradientGreen = (startColor.G + fraction * (colorDiffGreen));
                        var gradientBlue = (startColor.B + fraction * (colorDiffBlue));

                        // Channels are bytes from 0 to 255; dividing by 256 and capping at 1 gives
                        // the 0 to 1 range that the Forms Color constructor takes.
                        gradientRed /= 256f;
                        gradientGreen /= 256f;
                        gradientBlue /= 256f;

                        if (gradientRed > 1) {
                            gradientRed = 1;
                        }
                        if (gradientGreen > 1) {
                            gradientGreen = 1;
                        }
                        if (gradientBlue > 1) {
                            gradientBlue = 1;
                        }
                        Console.WriteLine ("r={0}", gradientRed);
                        Console.WriteLine ("g={0}", gradientGreen);
                        Console.WriteLine ("b={0}", gradientBlue);
                        paint.Color = new Xamarin.Forms.Color (gradientRed, gradientGreen, gradientBlue).ToAndroid ();

                        var drawDegrees = start + i;
                        // Each wedge starts half a degree early and sweeps 5.5 degrees so that
                        // neighbors overlap; useCenter true makes a pie slice, which
                        // drawInnerCircle later hollows.
                        c.DrawArc (mCircleBox, drawDegrees - 0.5f, step + 0.5f, true, paint);
                        // Only the first matching span paints a step; a step that matches no span
                        // stays undrawn.
                        break;
                    }
                }
            }
        }
        #endregion

        #region misc
        private void setupBox ()
        {
            int width = Width;
            int height = Height;
            float diameter = Radius * 2f;
            // Builds a square of side 2 x Radius centered in the view. For example, a 300 x 200
            // view with Radius 80 px gives left 70, top 20, right 230, bottom 180.
            mCircleBox = new RectF ((width - diameter) / 2f, (height - diameter) / 2f, (width + diameter) / 2f, (height + diameter) / 2f);
        }
        #endregion

        public void showValue (bool animated)
        {
            this.mAngle = (float)((Element.End - Element.Start) * Element.Percent * 360);
            if (animated) {
                startAnim ();
            } else {
                this.mPhase = 1;
                Invalidate ();
            }
        }

        public void startAnim ()
        {
            Console.WriteLine ("###startAnim");
            mPhase = 0;
            // The duration in ms scales with Percent: Percent 0.5 and Duration 2 give 1000 ms.
            mDrawAnimator.SetDuration ((long)(Element.Percent * Element.Duration * 1000));
            mDrawAnimator.Start ();
        }

        /// <summary>
        /// Export makes getPhase and setPhase callable from Java, where ObjectAnimator reads and
        /// writes phase.
        /// </summary>
        [Export ("getPhase")]
        public float getPhase ()
        {
            return this.mPhase;
        }

        [Export ("setPhase")]
        public void setPhase (float phase)
        {
            this.mPhase = phase;
            // Every animation frame redraws with the new phase.
            Invalidate ();
            Console.WriteLine ("setPhase {0}", phase);
        }
    }
}
