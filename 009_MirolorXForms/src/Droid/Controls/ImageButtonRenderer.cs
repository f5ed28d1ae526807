/*
 * Shows a button's image as a left compound drawable whose size comes from the button's height
 * request in dp rather than from the image's own size. Element setup and later changes of the
 * Image property both go through FixImageBounds, which loads the file as a drawable, scales it to
 * a square and places it to the left of the text.
 */
using System;
using System.ComponentModel;
using Android.Content;
using Android.Graphics.Drawables;
using Android.Util;
using Android.Widget;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
using AButton = Android.Widget.Button;
using ATextView = Android.Widget.TextView;
using Mirolor.XForms.Controls;

namespace Mirolor.XForms.Droid.Controls
{
	public class ImageButtonRenderer:ButtonRenderer
	{
		public ImageButtonRenderer () : base()
		{
			
		}

        protected override void OnElementChanged(ElementChangedEventArgs<Xamarin.Forms.Button> e)
        {
            base.OnElementChanged(e);

            FixImageBounds ();
        }

        protected override void OnElementPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            base.OnElementPropertyChanged(sender, e);

           if (e.PropertyName.Equals (Xamarin.Forms.Button.ImageProperty.PropertyName)) {
				FixImageBounds ();
			}
		}
        /// <summary>
        /// Converts a dp size to whole pixels using the screen density, truncating the result: at
        /// density 2.0 a request of 20 gives 40, and at 1.5 a request of 15 gives 22.
        /// </summary>
        public int RequestToPixels(int sizeRequest)
        {
            return (int)(sizeRequest * Resources.DisplayMetrics.Density);
        }
        Drawable GetScaleDrawable(Drawable drawable,int width,int height)
        {
            // The drawable is taken back out of the ScaleDrawable, so the bounds set next decide
            // the drawn size, and those bounds are converted from dp to pixels.
            var scaleDrawable = new ScaleDrawable(drawable, Android.Views.GravityFlags.NoGravity, RequestToPixels(width), RequestToPixels(height)).Drawable;
            scaleDrawable.SetBounds(0, 0, RequestToPixels(width), RequestToPixels(height));
            return scaleDrawable;
        }
		protected void FixImageBounds() {
			if (Control != null && Element != null && Element.Image != null && !String.IsNullOrEmpty (Element.Image.File)) {
                var drawable = ResourceManager.GetDrawable(Context.Resources, Element.Image.File);

                var width = Element.WidthRequest / 3;
                // The icon side in dp is 20 unless HeightRequest is positive, so the unset default
                // of -1 keeps 20, and a request of 30.7 truncates to 30.
                var height = 20;
                if (Element.HeightRequest > 0)
                {
                    height = (int)Element.HeightRequest;
                }
                // Height is passed for both sides, so the icon is always a square.
                var newDrawable = drawable != null ? GetScaleDrawable(drawable, height, height) : null;
                Control.Gravity = Android.Views.GravityFlags.Left | Android.Views.GravityFlags.CenterVertical;
                // SetCompoundDrawables keeps the bounds set in GetScaleDrawable, while the else
                // branch passes four nulls to clear every drawable slot.
                Control.SetCompoundDrawables(newDrawable, null, null, null);

                if (drawable != null)
                    drawable.Dispose();

               
            }
            else {
				Control.SetCompoundDrawablesWithIntrinsicBounds (null, null, null, null);
			}

		}
    }
}
