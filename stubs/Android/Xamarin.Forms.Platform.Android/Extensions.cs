// Stand-in for Xamarin.Forms' Android platform: the extension helpers renderers call (colours,
// dp/pixel conversion, fonts, drawables by file name, the keyboard, removing a view).
using System;
using Android.Graphics.Drawables;
using AColor = Android.Graphics.Color;
using AContext = Android.Content.Context;
using AResources = Android.Content.Res.Resources;
using AView = Android.Views.View;

namespace Xamarin.Forms.Platform.Android
{
    public static class ColorExtensions
    {
        public static AColor ToAndroid(this Color self)
        {
            return new AColor((int)(self.R * 255), (int)(self.G * 255), (int)(self.B * 255), (int)(self.A * 255));
        }

        public static AColor ToAndroid(this Color self, Color defaultColor)
        {
            return self == Color.Default ? defaultColor.ToAndroid() : self.ToAndroid();
        }

        public static Color ToColor(this AColor color)
        {
            return Color.FromRgba(color.R, color.G, color.B, color.A);
        }
    }

    public static class ContextExtensions
    {
        public static double ToPixels(this AContext self, double dp)
        {
            return dp * self.Resources.DisplayMetrics.Density;
        }

        public static double FromPixels(this AContext self, double pixels)
        {
            return pixels / self.Resources.DisplayMetrics.Density;
        }

        /// <summary>
        /// Does nothing in this stub, while Xamarin.Forms hides the soft keyboard through the input
        /// method manager.
        /// </summary>
        public static void HideKeyboard(this AContext self, AView view)
        {
        }

        /// <summary>
        /// Does nothing in this stub, while Xamarin.Forms shows the soft keyboard through the input
        /// method manager.
        /// </summary>
        public static void ShowKeyboard(this AContext self, AView view)
        {
        }
    }

    public static class FontExtensions
    {
        public static float ToScaledPixel(this Font self)
        {
            if (self.IsDefault) return 14;
            if (self.UseNamedSize)
                return (float)Device.GetNamedSize(self.NamedSize, typeof(Label));
            return (float)self.FontSize;
        }

        public static global::Android.Graphics.Typeface ToTypeface(this Font self)
        {
            var style = global::Android.Graphics.TypefaceStyle.Normal;
            if ((self.FontAttributes & FontAttributes.Bold) != 0) style |= global::Android.Graphics.TypefaceStyle.Bold;
            if ((self.FontAttributes & FontAttributes.Italic) != 0) style |= global::Android.Graphics.TypefaceStyle.Italic;
            return global::Android.Graphics.Typeface.Create(self.FontFamily, style);
        }
    }

    public static class ResourceManager
    {
        /// <summary>
        /// The drawable of an image file name ("ic_popup_ok.png"); no image files are packaged
        /// here, so it is an empty drawable that carries the name.
        /// </summary>
        public static Drawable GetDrawable(this AResources resource, string name)
        {
            if (string.IsNullOrEmpty(name)) return null;
            return new Drawable { Name = System.IO.Path.GetFileNameWithoutExtension(name) };
        }
    }

    public static class ViewExtensions
    {
        public static void RemoveFromParent(this AView view)
        {
            if (view != null && view.Parent != null)
                view.Parent.RemoveView(view);
        }
    }
}
