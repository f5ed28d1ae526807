// Stand-in for XLabs.Platform (Android): the device the app runs on (the host stand-in) and its
// media picker. The picker hands back the picture the host chose (NextPhotoPath), else the newest
// picture in the external storage folder; taking a photo hands back the host's camera picture the
// same way.
using System;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using XLabs.Platform.Services.Media;

namespace XLabs.Platform.Device
{
    public class AndroidDisplay : IDisplay
    {
        public int Height
        {
            get { return Android.App.Application.Context.Resources.DisplayMetrics.HeightPixels; }
        }

        public int Width
        {
            get { return Android.App.Application.Context.Resources.DisplayMetrics.WidthPixels; }
        }

        public double Scale
        {
            get { return Android.App.Application.Context.Resources.DisplayMetrics.Density; }
        }
    }

    public class AndroidDevice : IDevice
    {
        static readonly AndroidDevice current = new AndroidDevice();

        public static IDevice CurrentDevice
        {
            get { return current; }
        }

        public string Name
        {
            get { return Android.OS.Build.Model; }
        }

        public string HardwareVersion
        {
            get { return Android.OS.Build.Hardware; }
        }

        public string FirmwareVersion
        {
            get { return Android.OS.Build.VERSION.Release; }
        }

        public IDisplay Display { get; } = new AndroidDisplay();

        public IMediaPicker MediaPicker { get; } = new MediaPicker();
    }
}

namespace XLabs.Platform.Services.Media
{
    public class MediaPicker : IMediaPicker
    {
        /// <summary>
        /// The picture the user picks next (set by the host); used once.
        /// </summary>
        public static string NextPhotoPath { get; set; }

        public bool IsCameraAvailable
        {
            get { return true; }
        }

        public bool IsPhotosSupported
        {
            get { return true; }
        }

        public Task<MediaFile> SelectPhotoAsync(CameraMediaStorageOptions options)
        {
            return Task.FromResult(Pick());
        }

        public Task<MediaFile> TakePhotoAsync(CameraMediaStorageOptions options)
        {
            return Task.FromResult(Pick());
        }

        static MediaFile Pick()
        {
            var path = NextPhotoPath;
            NextPhotoPath = null;
            if (string.IsNullOrEmpty(path) || !File.Exists(path))
            {
                var root = Android.OS.Environment.ExternalStorageDirectory.AbsolutePath;
                path = Directory.EnumerateFiles(root, "*", SearchOption.AllDirectories)
                    .Where(f => new[] { ".jpg", ".jpeg", ".png" }.Contains(Path.GetExtension(f).ToLowerInvariant()))
                    .OrderByDescending(File.GetLastWriteTimeUtc)
                    .FirstOrDefault();
            }
            if (path == null)
                throw new TaskCanceledException("No picture picked");
            return new MediaFile(path);
        }
    }
}
