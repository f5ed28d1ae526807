using Android.Content;
using Android.Util;
using Android.Widget;
using Com.Nostra13.Universalimageloader.Core;

namespace Mirolor.XForms.Droid.Controls
{
    /// <summary>
    /// An image view of a list row whose picture is loaded only when the list asks (LoadImage),
    /// so rows scrolled past quickly load nothing; IsNeedUpdataImage marks it for a reload.
    /// </summary>
    public class ExtAndroidImageView : ImageView
    {
        public ExtAndroidImageView(Context context) : base(context)
        {
        }

        public ExtAndroidImageView(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }

        /// <summary>
        /// The address of the picture to show.
        /// </summary>
        public string ImageUrl { get; set; }

        public bool IsNeedUpdataImage { get; set; }

        public void LoadImage()
        {
            if (string.IsNullOrEmpty(ImageUrl))
                return;
            ImageLoader.Instance.DisplayImage(ImageUrl, this);
        }
    }
}
