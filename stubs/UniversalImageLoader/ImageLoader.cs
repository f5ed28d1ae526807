// Stand-in for the Universal Image Loader binding (Com.Nostra13.Universalimageloader): loads an
// image from a file:// or http(s):// address into an ImageView, keeping decoded bitmaps in a
// memory cache and downloaded files in the disc cache folder of its configuration.
using System;
using System.Collections.Concurrent;
using System.IO;
using System.Net.Http;
using System.Threading.Tasks;
using Android.Graphics;
using Android.OS;
using Android.Widget;
using Com.Nostra13.Universalimageloader.Cache.Disc.Impl;

namespace Com.Nostra13.Universalimageloader.Core
{
    public class ImageLoader : Java.Lang.Object
    {
        static readonly ImageLoader instance = new ImageLoader();
        static readonly HttpClient http = new HttpClient();
        readonly ConcurrentDictionary<string, Bitmap> memoryCache = new ConcurrentDictionary<string, Bitmap>();
        ImageLoaderConfiguration configuration;

        public static ImageLoader Instance
        {
            get { return instance; }
        }

        public bool IsInited
        {
            get { return configuration != null; }
        }

        public void Init(ImageLoaderConfiguration configuration)
        {
            // Init here replaces any earlier configuration and accepts null. Universal Image
            // Loader's init throws on null and ignores a second call once a configuration is set.
            this.configuration = configuration;
        }

        public void ClearMemoryCache()
        {
            memoryCache.Clear();
        }

        /// <summary>
        /// Shows the loading image of the default options at once, then the image when it is
        /// loaded (on the main looper).
        /// </summary>
        public void DisplayImage(string uri, ImageView imageView)
        {
            // Display works here without any configuration. The library throws when used before it
            // is initialized.
            var options = configuration == null ? null : configuration.DefaultOptions;
            if (options != null && options.ImageOnLoading != 0)
                imageView.SetImageResource(options.ImageOnLoading);
            Task.Run(() => LoadImageSync(uri)).ContinueWith(t =>
            {
                if (t.Status == TaskStatus.RanToCompletion && t.Result != null)
                    new Handler(Looper.MainLooper).Post(() => imageView.SetImageBitmap(t.Result));
            });
        }

        public Bitmap LoadImageSync(string uri)
        {
            if (string.IsNullOrEmpty(uri)) return null;
            Bitmap cached;
            if (memoryCache.TryGetValue(uri, out cached)) return cached;
            var path = LocalPath(uri);
            var bitmap = path == null ? null : BitmapFactory.DecodeFile(path);
            // Bitmaps are decoded at full size and kept by strong reference with no size limit.
            // The scale type, the bitmap config and the configured memory cache are not applied,
            // unlike in the library.
            if (bitmap != null) memoryCache[uri] = bitmap;
            return bitmap;
        }

        string LocalPath(string uri)
        {
            if (uri.StartsWith("file://")) return uri.Substring("file://".Length);
            if (!uri.StartsWith("http://") && !uri.StartsWith("https://")) return File.Exists(uri) ? uri : null;
            var disc = configuration == null ? null : configuration.DiscCache;
            var dir = disc == null ? System.IO.Path.Combine(System.IO.Path.GetTempPath(), "uil-cache") : disc.Directory.AbsolutePath;
            Directory.CreateDirectory(dir);
            var file = System.IO.Path.Combine(dir, new Com.Nostra13.Universalimageloader.Cache.Disc.Naming.Md5FileNameGenerator().Generate(uri));
            if (!File.Exists(file))
            {
                try
                {
                    File.WriteAllBytes(file, http.GetByteArrayAsync(uri).Result);
                }
                catch (Exception)
                {
                    return null;
                }
            }
            return file;
        }
    }

    public sealed class DisplayImageOptions : Java.Lang.Object
    {
        public bool CacheOnDisc { get; private set; }

        public Com.Nostra13.Universalimageloader.Core.Assist.ImageScaleType ScaleType { get; private set; }

        public Bitmap.Config Config { get; private set; }

        public int ImageOnLoading { get; private set; }

        public class Builder : Java.Lang.Object
        {
            readonly DisplayImageOptions options = new DisplayImageOptions();

            public Builder CacheOnDisc(bool cacheOnDisc)
            {
                options.CacheOnDisc = cacheOnDisc;
                return this;
            }

            public Builder ImageScaleType(Com.Nostra13.Universalimageloader.Core.Assist.ImageScaleType imageScaleType)
            {
                options.ScaleType = imageScaleType;
                return this;
            }

            public Builder BitmapConfig(Bitmap.Config bitmapConfig)
            {
                options.Config = bitmapConfig;
                return this;
            }

            public Builder ShowImageOnLoading(int imageRes)
            {
                options.ImageOnLoading = imageRes;
                return this;
            }

            public DisplayImageOptions Build()
            {
                // Build returns the builder's own instance, so later builder calls also change
                // options already built. The library builds a new object instead.
                return options;
            }
        }
    }

    public sealed class ImageLoaderConfiguration : Java.Lang.Object
    {
        public DisplayImageOptions DefaultOptions { get; private set; }

        public UnlimitedDiscCache DiscCache { get; private set; }

        public Com.Nostra13.Universalimageloader.Cache.Memory.Impl.WeakMemoryCache MemoryCache { get; private set; }

        public class Builder : Java.Lang.Object
        {
            readonly ImageLoaderConfiguration configuration = new ImageLoaderConfiguration();

            public Builder(Android.Content.Context context)
            {
            }

            public Builder DefaultDisplayImageOptions(DisplayImageOptions options)
            {
                configuration.DefaultOptions = options;
                return this;
            }

            public Builder DiscCache(UnlimitedDiscCache discCache)
            {
                configuration.DiscCache = discCache;
                return this;
            }

            public Builder MemoryCache(Com.Nostra13.Universalimageloader.Cache.Memory.Impl.WeakMemoryCache memoryCache)
            {
                configuration.MemoryCache = memoryCache;
                return this;
            }

            public ImageLoaderConfiguration Build()
            {
                return configuration;
            }
        }
    }
}

namespace Com.Nostra13.Universalimageloader.Core.Assist
{
    public enum ImageScaleType
    {
        None,
        NoneSafe,
        InSampleInt,
        InSamplePowerOf2,
        Exactly,
        ExactlyStretched,
    }
}

namespace Com.Nostra13.Universalimageloader.Core.Display
{
    public interface IBitmapDisplayer : Android.Runtime.IJavaObject
    {
    }
}

namespace Com.Nostra13.Universalimageloader.Cache.Disc.Impl
{
    public class UnlimitedDiscCache : Java.Lang.Object
    {
        public UnlimitedDiscCache(Java.IO.File cacheDir)
        {
            Directory = cacheDir;
        }

        public Java.IO.File Directory { get; private set; }
    }
}

namespace Com.Nostra13.Universalimageloader.Cache.Disc.Naming
{
    /// <summary>
    /// Names a cached file by the MD5 of its address.
    /// </summary>
    public class Md5FileNameGenerator : Java.Lang.Object
    {
        public string Generate(string imageUri)
        {
            using (var md5 = System.Security.Cryptography.MD5.Create())
            {
                // Names are lowercase hex here. The library's Md5FileNameGenerator writes the MD5
                // as a base-36 number, so the file names differ.
                return Convert.ToHexString(md5.ComputeHash(System.Text.Encoding.UTF8.GetBytes(imageUri))).ToLowerInvariant();
            }
        }
    }
}

namespace Com.Nostra13.Universalimageloader.Cache.Memory.Impl
{
    public class WeakMemoryCache : Java.Lang.Object
    {
    }
}

namespace Com.Nostra13.Universalimageloader.Utils
{
    public static class StorageUtils
    {
        public static Java.IO.File GetOwnCacheDirectory(Android.Content.Context context, string cacheDir)
        {
            // The name is used as a path on its own. The library places it under external storage
            // and falls back to the app's cache folder.
            var dir = new Java.IO.File(cacheDir);
            dir.Mkdirs();
            return dir;
        }
    }
}
