// Stand-in for ZXing.Net.Mobile's Android scanner. The camera is a device: here it is a picture
// the host puts in front of it (CameraImagePath, a JPEG or PNG file; at start the file the setting
// POSTOP_CAMERA names). Scan decodes the codes in
// that picture with ZXing.Net; with no picture it waits until Cancel and then gives null.
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using Android.Graphics;

namespace ZXing.Mobile
{
    public class MobileBarcodeScanner
    {
        CancellationTokenSource cancel;

        public MobileBarcodeScanner()
        {
        }

        /// <summary>
        /// The picture the camera sees (set by the host).
        /// </summary>
        public static string CameraImagePath { get; set; } = System.Environment.GetEnvironmentVariable("POSTOP_CAMERA");

        public static Android.App.Application Application { get; private set; }

        public static void Initialize(Android.App.Application application)
        {
            Application = application;
        }

        public bool UseCustomOverlay { get; set; }

        public Android.Views.View CustomOverlay { get; set; }

        public bool IsTorchOn { get; private set; }

        public string TopText { get; set; }

        public string BottomText { get; set; }

        public async Task<Result> Scan()
        {
            cancel = new CancellationTokenSource();
            while (!cancel.IsCancellationRequested)
            {
                var path = CameraImagePath;
                if (!string.IsNullOrEmpty(path) && System.IO.File.Exists(path))
                {
                    var result = Decode(path);
                    if (result != null) return result;
                }
                try
                {
                    await Task.Delay(100, cancel.Token);
                }
                catch (TaskCanceledException)
                {
                }
            }
            return null;
        }

        public void Cancel()
        {
            if (cancel != null) cancel.Cancel();
        }

        public void ToggleTorch()
        {
            IsTorchOn = !IsTorchOn;
        }

        public void Torch(bool on)
        {
            IsTorchOn = on;
        }

        static Result Decode(string path)
        {
            var bitmap = BitmapFactory.DecodeFile(path);
            if (bitmap == null) return null;
            var pixels = new int[bitmap.Width * bitmap.Height];
            bitmap.GetPixels(pixels, 0, bitmap.Width, 0, 0, bitmap.Width, bitmap.Height);
            var rgb = new byte[pixels.Length * 3];
            for (int i = 0; i < pixels.Length; i++)
            {
                rgb[i * 3] = (byte)(pixels[i] >> 16);
                rgb[i * 3 + 1] = (byte)(pixels[i] >> 8);
                rgb[i * 3 + 2] = (byte)pixels[i];
            }
            var source = new RGBLuminanceSource(rgb, bitmap.Width, bitmap.Height, RGBLuminanceSource.BitmapFormat.RGB24);
            var reader = new MultiFormatReader();
            var hints = new Dictionary<DecodeHintType, object> { { DecodeHintType.TRY_HARDER, true } };
            return reader.decode(new BinaryBitmap(new ZXing.Common.HybridBinarizer(source)), hints);
        }
    }
}
