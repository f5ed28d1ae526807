/*
 * Scans QR codes on Android in two ways: live camera scanning through ZXing.Mobile's
 * MobileBarcodeScanner with an inflated custom overlay, and decoding a photo picked from the album
 * through the XLabs media picker. The constructor initializes the scanner library with the
 * application taken from the resolved app's activity, so it runs before any Scan. Both public
 * methods store the decoded result in a shared field and return its text, and they turn a missing
 * result into an exception rather than an empty string. Overlay buttons cancel the scan or toggle
 * the torch on the same lazily created scanner.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using ZXing.Mobile;
using Mirolor.XCore.Services;
using Mirolor.XCore;
using Xamarin.Forms;
using XLabs.Platform.Device;
using XLabs.Platform.Mvvm;
using XLabs.Platform.Services.Media;


namespace Mirolor.XForms.Droid.Services
{
    public class RichScanService : IRichScanService
    {
        MobileBarcodeScanner scanner;
        /// <summary>
        /// Created on first access and reused afterwards, so the overlay handlers and the torch act
        /// on the same instance that Scan runs.
        /// </summary>
        private MobileBarcodeScanner Scanner
        {
            get
            {
                return scanner ?? (scanner = new MobileBarcodeScanner());
            }
        }
        public RichScanService()
        {
            // The resolved app is cast to its Droid-specific form, and its AppContext is treated
            // as an Activity to reach the Application.
            var xFormsApp = ObjectContainer.Resolve<IXFormsApp>() as IXFormsApp<XLabs.Forms.XFormsApplicationDroid>;

            MobileBarcodeScanner.Initialize(((Android.App.Activity)xFormsApp.AppContext).Application);
        }
        /// <summary>
        /// Holds the last decoded result from either Scan or ScanPicture; each call overwrites it.
        /// </summary>
        ZXing.Result finalResult = null;
        /// <summary>
        /// 扫描
        /// </summary>
        /// <returns></returns>
        public async Task<string> Scan()
        {
            // The overlay is configured before scanning starts so the scanner shows it in place of
            // its own view.
            Scanner.UseCustomOverlay = true;

            //Inflate our custom overlay
            var customOverlay = Android.Views.LayoutInflater.FromContext(Xamarin.Forms.Forms.Context).Inflate(Resource.Layout.ZxingOverlay, null);

            //Find the button from our resource layout and wire up the click event
            var torchButton = customOverlay.FindViewById<Android.Widget.Button>(Resource.Id.button_torch);
            // Handlers are attached to a freshly inflated view on each call, so they do not pile
            // up across scans.
            torchButton.Click += torchButton_Click;

            var backButton = customOverlay.FindViewById<Android.Widget.ImageView>(Resource.Id.iv_left);
            backButton.Click += backButton_Click;

            var cancelButton = customOverlay.FindViewById<Android.Widget.Button>(Resource.Id.button_cancel);
            cancelButton.Click += cancelButton_Click;
            Scanner.CustomOverlay = customOverlay;
            cancelSrc = new System.Threading.CancellationTokenSource();
            // The scanner runs on a thread-pool task and is awaited; a null result is reported to
            // the caller as TaskCanceledException.
            finalResult = await Task.Run(() => this.Scanner.Scan(), cancelSrc.Token);
            if (finalResult == null)
                throw new TaskCanceledException();
            var resultStr = finalResult == null ? string.Empty : finalResult.Text;
            return resultStr;
        }

        private void backButton_Click(object sender, EventArgs e)
        {
            // Uses the field directly; it is already set because Scan reads Scanner before
            // attaching this handler.
            scanner.Cancel();
        }

        private void cancelButton_Click(object sender, EventArgs e)
        {
            scanner.Cancel();
        }
        /// <summary>
        /// 从相册获取二维码图片
        /// </summary>
        /// <returns></returns>
        public async Task<string> ScanPicture()
        {
            // A null decode result becomes an ArgumentException whose message says the QR code in
            // the image could not be recognized.
            var result = await ScanFromAlbumAsync();
            if (result != null)
                finalResult = result;
            else
                throw new ArgumentException("未能识别图中的二维码");
            var resultStr = finalResult == null ? string.Empty : finalResult.Text;
            return resultStr;
        }

        private void torchButton_Click(object sender, EventArgs e)
        {
            Scanner.ToggleTorch();
        }

        /// <summary>
        /// Reads only the image bounds first, then decodes a downsampled bitmap, converts its
        /// pixels to a byte buffer and runs QRCodeReader with a UTF-8 character-set hint; an empty
        /// path returns null.
        /// </summary>
        private ZXing.Result ScanningImage(String path)
        {
            if (String.IsNullOrEmpty(path))
                return null;

            System.Collections.Generic.IDictionary<ZXing.DecodeHintType, object> hints = new System.Collections.Generic.Dictionary<ZXing.DecodeHintType, object>();
            hints.Add(ZXing.DecodeHintType.CHARACTER_SET, "utf-8"); // 设置二维码内容的编码

            Android.Graphics.BitmapFactory.Options options = new Android.Graphics.BitmapFactory.Options();
            options.InJustDecodeBounds = true; // 先获取原大小
            Android.Graphics.Bitmap scanBitmap = Android.Graphics.BitmapFactory.DecodeFile(path, options);
            options.InJustDecodeBounds = false; // 获取新的大小
            // Example: a 1000-pixel-tall image gives 1000 / 200 = 5, requesting fivefold
            // downsampling; anything under 200 pixels tall gives 0, which is raised to 1 so the
            // image is decoded at full size.
            int sampleSize = (int)(options.OutHeight / (float)200);
            if (sampleSize <= 0)
                sampleSize = 1;
            options.InSampleSize = sampleSize;
            scanBitmap = Android.Graphics.BitmapFactory.DecodeFile(path, options);
            byte[] data = Bitmap2Byte(scanBitmap);
            // After the second DecodeFile, options holds the decoded bitmap's size, so these
            // dimensions match the buffer built from that bitmap.
            ZXing.RGBLuminanceSource source = new ZXing.RGBLuminanceSource(data, options.OutWidth, options.OutHeight);
            ZXing.BinaryBitmap bitmap1 = new ZXing.BinaryBitmap(new ZXing.Common.HybridBinarizer(source));
            ZXing.QrCode.QRCodeReader reader = new ZXing.QrCode.QRCodeReader();
            return reader.decode(bitmap1, hints);
        }

        /// <summary>
        /// Packs pixels row by row into three bytes each, taking the first three bytes BitConverter
        /// yields for the 32-bit colour value in the machine's byte order; the fourth byte is
        /// dropped. Example: a 4x2 bitmap gives a 24-byte array, with pixel (1,1) starting at
        /// offset (1 + 1 * 4) * 3 = 15.
        /// </summary>
        private static byte[] Bitmap2Byte(Android.Graphics.Bitmap bitmap)
        {
            int w = bitmap.Width, h = bitmap.Height;
            byte[] data = new byte[w * h * 3];
            for (int j = 0; j < h; j++)
            {
                for (int i = 0; i < w; i++)
                {
                    int pixel = bitmap.GetPixel(i, j);
                    byte[] B = BitConverter.GetBytes(pixel);
                    data[(i + (j * w)) * 3 + 0] = B[0];
                    data[(i + (j * w)) * 3 + 1] = B[1];
                    data[(i + (j * w)) * 3 + 2] = B[2];
                }
            }
            return data;
        }

        System.Threading.CancellationTokenSource cancelSrc;

        /// <summary>
        /// Resolves the XLabs device and its media picker, throwing ArgumentException if either is
        /// missing, then lets the user choose a photo and decodes the chosen file.
        /// </summary>
        private async Task<ZXing.Result> ScanFromAlbumAsync()
        {
            var device = ObjectContainer.Resolve<IDevice>();
            if (device == null)
                throw new ArgumentException("获取设备信息失败");
            var picker = device.MediaPicker;
            if (picker == null)
                throw new ArgumentException("获取相册信息失败");
            // MaxPixelDimension caps the picked image at 400 pixels.
            MediaFile file = await picker.SelectPhotoAsync(new CameraMediaStorageOptions
            {
                DefaultCamera = XLabs.Platform.Services.Media.CameraDevice.Front,
                MaxPixelDimension = 400
            });
            return ScanningImage(file.Path);
        }
    }
}
