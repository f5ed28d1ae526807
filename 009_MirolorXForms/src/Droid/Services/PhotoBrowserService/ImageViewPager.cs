/*
 * Provides a ViewPager whose touch handling can be switched off, and an adapter that makes one
 * full-size ImageView per photo string. The adapter has the image loader's shared instance load
 * into each view and removes the view when the pager lets the page go. The page object is the view
 * itself, which is why IsViewFromObject compares the two directly.
 */
using System.Collections.Generic;
using Android.Content;
using Android.Support.V4.View;
using Android.Views;
using Android.Widget;
using Com.Nostra13.Universalimageloader.Core;

namespace Mirolor.XForms.Droid.Services.PhotoBrowserService
{
    /// <summary>
    /// A pager of photos that can be locked against swiping (SetSlideable(false)).
    /// </summary>
    public class ImageViewPager : ViewPager
    {
        public ImageViewPager(Context context) : base(context)
        {
        }

        public bool Slideable { get; private set; } = true;

        public void SetSlideable(bool slideable)
        {
            Slideable = slideable;
        }

        public override bool OnInterceptTouchEvent(MotionEvent ev)
        {
            // While not slideable, both methods return false without calling the base, so the
            // pager neither takes a drag from its children nor handles one itself.
            return Slideable && base.OnInterceptTouchEvent(ev);
        }

        public override bool OnTouchEvent(MotionEvent e)
        {
            return Slideable && base.OnTouchEvent(e);
        }
    }

    /// <summary>
    /// One page per photo address: an image view the image loader fills.
    /// </summary>
    public class ImageViewPagerAdapter : PagerAdapter
    {
        readonly Context context;
        readonly List<string> photos;

        public ImageViewPagerAdapter(Context context, List<string> photos, int current)
        {
            this.context = context;
            this.photos = photos;
        }

        public override int Count
        {
            get { return photos.Count; }
        }

        public override bool IsViewFromObject(View view, Java.Lang.Object @object)
        {
            return view == @object;
        }

        public override Java.Lang.Object InstantiateItem(ViewGroup container, int position)
        {
            var image = new ImageView(context);
            image.SetScaleType(ScaleType.FitCenter);
            container.AddView(image, new ViewGroup.LayoutParams(ViewGroup.LayoutParams.MatchParent, ViewGroup.LayoutParams.MatchParent));
            ImageLoader.Instance.DisplayImage(photos[position], image);
            return image;
        }

        public override void DestroyItem(ViewGroup container, int position, Java.Lang.Object @object)
        {
            // The object is the ImageView made by InstantiateItem, so it can be removed as a View.
            container.RemoveView((View)@object);
        }
    }
}
