// Stand-in for MonoDroidToolkit's ImageLoader: shows an image from an address in an ImageView
// (the loading and caching is the Universal Image Loader stand-in's).
namespace MonoDroidToolkit.ImageLoader
{
    public class ImageLoader
    {
        public ImageLoader(Android.Content.Context context, int roundedCorners, int maxImageSize)
        {
        }

        public void DisplayImage(string url, Android.Widget.ImageView imageView)
        {
            Com.Nostra13.Universalimageloader.Core.ImageLoader.Instance.DisplayImage(url, imageView);
        }
    }
}
