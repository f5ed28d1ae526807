/*
 * Answers device questions for shared Forms code on Android. Screen size and every conversion go
 * through the display density (px = dp × density), and text is measured with an Android Paint at
 * the font size turned into pixels. Bounds are summed from X and Y along the Forms parent chain.
 * The screen size is read once in the constructor, while Density is read afresh on each call.
 */
using System;
using Android.Content;
using Android.Views.InputMethods;
using Mirolor.XPlatforms.Devices;
using Xamarin.Forms;

namespace Mirolor.XPlatforms.Droid.Devices
{
    /// <summary>
    /// The screen and keyboard of the Android device: sizes in dip from the display metrics,
    /// text measured with the platform's paint, and view bounds summed up the Forms tree.
    /// </summary>
    public class DeviceExtendAndroid : IDeviceExtend
    {
        public DeviceExtendAndroid()
        {
            var metrics = Forms.Context.Resources.DisplayMetrics;
            ScreenWidthDip = ConvertPxToDp(metrics.WidthPixels);
            ScreenHeightDip = ConvertPxToDp(metrics.HeightPixels);
            PlantForm = Device.RuntimePlatform;
            LocalPath = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
        }

        /// <summary>
        /// The id this installation made for itself once, kept in the app's folder.
        /// </summary>
        public string Uuid
        {
            get
            {
                // Created on first read and not rewritten here, so every later read returns the
                // same 32 hex digits (format N has no hyphens).
                var file = System.IO.Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), "device.uuid");
                if (!System.IO.File.Exists(file))
                {
                    System.IO.File.WriteAllText(file, Guid.NewGuid().ToString("N"));
                }
                return System.IO.File.ReadAllText(file).Trim();
            }
        }

        public string LocalUrl { get; set; }

        public double ScreenWidthDip { get; set; }

        public double ScreenHeightDip { get; set; }

        public string LocalPath { get; set; }

        public string PlantForm { get; set; }

        float Density
        {
            get { return Forms.Context.Resources.DisplayMetrics.Density; }
        }

        public void HideKeyBrod()
        {
            var activity = Forms.Context as Android.App.Activity;
            var focus = activity == null ? null : activity.CurrentFocus;
            if (focus != null)
            {
                var manager = (InputMethodManager)Forms.Context.GetSystemService(Context.InputMethodService);
                manager.HideSoftInputFromWindow(focus.WindowToken, HideSoftInputFlags.None);
            }
        }

        public double ConvertPxToDp(double px)
        {
            return px / Density;
        }

        public double ConvertDpToPx(double dp)
        {
            return dp * Density;
        }

        public double ComputerTextHeight(string text, double width, double fontSize)
        {
            var paint = new Android.Graphics.Paint { TextSize = (float)ConvertDpToPx(fontSize) };
            var lineWidth = ConvertDpToPx(width);
            var lines = 0;
            foreach (var paragraph in (text ?? string.Empty).Split('\n'))
            {
                // Each newline-separated paragraph takes at least one line, even when empty. With
                // lineWidth 300 px, a paragraph measuring 650 px takes Ceiling(2.17) = 3 lines.
                lines += Math.Max(1, (int)Math.Ceiling(paint.MeasureText(paragraph) / lineWidth));
            }
            // Line height is 1.2 × the text size: 3 lines at 30 px give 108 px, which is 36 dip at
            // density 3.
            return ConvertPxToDp(lines * paint.TextSize * 1.2);
        }

        public double ComputerTextWidth(string text, double height, double fontSize)
        {
            var paint = new Android.Graphics.Paint { TextSize = (float)ConvertDpToPx(fontSize) };
            return ConvertPxToDp(paint.MeasureText(text ?? string.Empty));
        }

        public Rectangle GetBoundsToWindow(View view)
        {
            return GetBoundsToView(view, null);
        }

        public Rectangle GetBoundsToView(View view, View toView)
        {
            double x = view.X, y = view.Y;
            // Adds each VisualElement parent's offset and stops before toView, so the result is
            // relative to toView. With null, or with a toView that is not an ancestor, the walk
            // runs up to the first parent that is not a VisualElement.
            for (var parent = view.Parent as VisualElement; parent != null && parent != toView; parent = parent.Parent as VisualElement)
            {
                x += parent.X;
                y += parent.Y;
            }
            return new Rectangle(x, y, view.Width, view.Height);
        }
    }
}
