// Stand-in for the Android host: android.graphics.Bitmap and BitmapFactory. A bitmap holds its ARGB
// pixels; decoding and encoding JPEG/PNG files is handed on to the StbImageSharp and
// StbImageWriteSharp packages. InSampleSize keeps every n-th pixel, as Android's decoder does
// (rounded down to a power of two).
using System;
using System.IO;
using StbImageSharp;
using StbImageWriteSharp;

namespace Android.Graphics
{
    /// <summary>
    /// Bitmap keeps one 32-bit ARGB int per pixel in row-major order. BitmapFactory decodes JPEG or
    /// PNG bytes through StbImageSharp into it via FromRgba, and Compress writes the pixels back
    /// out through StbImageWriteSharp. Pixels keep full ARGB precision whatever the Config, whereas
    /// Android's Rgb565 drops alpha and the low colour bits.
    /// </summary>
    public class Bitmap : Java.Lang.Object
    {
        readonly int[] pixels;

        public enum Config
        {
            Alpha8,
            Rgb565,
            Argb4444,
            Argb8888,
        }

        public enum CompressFormat
        {
            Jpeg,
            Png,
            Webp,
        }

        Bitmap(int width, int height, int[] pixels, Config config)
        {
            Width = width;
            Height = height;
            this.pixels = pixels;
            BitmapConfig = config;
        }

        public int Width { get; private set; }

        public int Height { get; private set; }

        public Config BitmapConfig { get; private set; }

        public bool IsRecycled { get; private set; }

        public int RowBytes
        {
            get { return Width * (BitmapConfig == Config.Argb8888 ? 4 : BitmapConfig == Config.Alpha8 ? 1 : 2); }
        }

        public int ByteCount
        {
            get { return RowBytes * Height; }
        }

        /// <summary>
        /// There is no bounds check here. An x past Width reads from the next row, and only an
        /// index outside the array throws, while Android throws IllegalArgumentException for any x
        /// or y out of range.
        /// </summary>
        public int GetPixel(int x, int y)
        {
            return pixels[y * Width + x];
        }

        public void SetPixel(int x, int y, int color)
        {
            pixels[y * Width + x] = color;
        }

        public void GetPixels(int[] dest, int offset, int stride, int x, int y, int width, int height)
        {
            for (int j = 0; j < height; j++)
                for (int i = 0; i < width; i++)
                    dest[offset + j * stride + i] = pixels[(y + j) * Width + x + i];
        }

        /// <summary>
        /// Only the flag is set and the pixels stay readable, while Android frees them and throws
        /// IllegalStateException on later pixel access.
        /// </summary>
        public void Recycle()
        {
            IsRecycled = true;
        }

        /// <summary>
        /// Webp is written as JPEG here and the result is always true, unlike Android, which
        /// encodes WebP.
        /// </summary>
        public bool Compress(CompressFormat format, int quality, Stream stream)
        {
            var rgba = new byte[Width * Height * 4];
            for (int i = 0; i < pixels.Length; i++)
            {
                var p = pixels[i];
                rgba[i * 4] = (byte)(p >> 16);
                rgba[i * 4 + 1] = (byte)(p >> 8);
                rgba[i * 4 + 2] = (byte)p;
                rgba[i * 4 + 3] = (byte)(p >> 24);
            }
            var writer = new ImageWriter();
            if (format == CompressFormat.Png)
                writer.WritePng(rgba, Width, Height, StbImageWriteSharp.ColorComponents.RedGreenBlueAlpha, stream);
            else
                writer.WriteJpg(rgba, Width, Height, StbImageWriteSharp.ColorComponents.RedGreenBlueAlpha, stream, Math.Max(1, Math.Min(100, quality)));
            return true;
        }

        public static Bitmap CreateBitmap(int width, int height, Config config)
        {
            return new Bitmap(width, height, new int[width * height], config);
        }

        public static Bitmap CreateBitmap(Bitmap source)
        {
            return new Bitmap(source.Width, source.Height, (int[])source.pixels.Clone(), source.BitmapConfig);
        }

        /// <summary>
        /// Copies the (x, y, width, height) part of source through the matrix; the result is sized
        /// to the transformed bounds.
        /// </summary>
        public static Bitmap CreateBitmap(Bitmap source, int x, int y, int width, int height, Matrix m, bool filter)
        {
            if (m == null)
            {
                var part = CreateBitmap(width, height, source.BitmapConfig);
                for (int j = 0; j < height; j++)
                    for (int i = 0; i < width; i++)
                        part.pixels[j * width + i] = source.pixels[(y + j) * source.Width + x + i];
                return part;
            }
            // The filter argument is ignored here and in CreateScaledBitmap: pixels are picked
            // nearest-neighbour, while Android filters bilinearly when it is true.
            float minX = float.MaxValue, minY = float.MaxValue, maxX = float.MinValue, maxY = float.MinValue;
            foreach (var corner in new[] { new[] { 0f, 0f }, new[] { (float)width, 0f }, new[] { 0f, (float)height }, new[] { (float)width, (float)height } })
            {
                float cx, cy;
                m.Map(corner[0], corner[1], out cx, out cy);
                minX = Math.Min(minX, cx); minY = Math.Min(minY, cy);
                maxX = Math.Max(maxX, cx); maxY = Math.Max(maxY, cy);
            }
            int w = (int)Math.Round(maxX - minX), h = (int)Math.Round(maxY - minY);
            var result = CreateBitmap(Math.Max(1, w), Math.Max(1, h), source.BitmapConfig);
            Matrix inverse;
            if (!m.Invert(out inverse)) return result;
            for (int j = 0; j < result.Height; j++)
            {
                for (int i = 0; i < result.Width; i++)
                {
                    float sx, sy;
                    inverse.Map(i + minX + 0.5f, j + minY + 0.5f, out sx, out sy);
                    int px = (int)Math.Floor(sx), py = (int)Math.Floor(sy);
                    if (px >= 0 && py >= 0 && px < width && py < height)
                        result.pixels[j * result.Width + i] = source.pixels[(y + py) * source.Width + x + px];
                }
            }
            return result;
        }

        public static Bitmap CreateScaledBitmap(Bitmap src, int dstWidth, int dstHeight, bool filter)
        {
            var result = CreateBitmap(dstWidth, dstHeight, src.BitmapConfig);
            for (int j = 0; j < dstHeight; j++)
                for (int i = 0; i < dstWidth; i++)
                    result.pixels[j * dstWidth + i] = src.pixels[(j * src.Height / dstHeight) * src.Width + i * src.Width / dstWidth];
            return result;
        }

        internal static Bitmap FromRgba(byte[] rgba, int width, int height, int sample, Config config)
        {
            int w = Math.Max(1, width / sample), h = Math.Max(1, height / sample);
            var pixels = new int[w * h];
            for (int j = 0; j < h; j++)
            {
                for (int i = 0; i < w; i++)
                {
                    var s = ((j * sample) * width + i * sample) * 4;
                    pixels[j * w + i] = rgba[s + 3] << 24 | rgba[s] << 16 | rgba[s + 1] << 8 | rgba[s + 2];
                }
            }
            return new Bitmap(w, h, pixels, config);
        }
    }

    public static class BitmapFactory
    {
        public class Options : Java.Lang.Object
        {
            public bool InJustDecodeBounds;
            public int InSampleSize;
            public int OutWidth;
            public int OutHeight;
            public string OutMimeType;
            public Bitmap.Config InPreferredConfig = Bitmap.Config.Argb8888;
            public bool InPurgeable;
            public bool InInputShareable;
            public bool InDither;
        }

        public static Bitmap DecodeFile(string pathName)
        {
            return DecodeFile(pathName, null);
        }

        public static Bitmap DecodeFile(string pathName, Options opts)
        {
            if (!File.Exists(pathName)) return null;
            return Decode(File.ReadAllBytes(pathName), opts);
        }

        public static Bitmap DecodeByteArray(byte[] data, int offset, int length)
        {
            return DecodeByteArray(data, offset, length, null);
        }

        public static Bitmap DecodeByteArray(byte[] data, int offset, int length, Options opts)
        {
            var bytes = new byte[length];
            Array.Copy(data, offset, bytes, 0, length);
            return Decode(bytes, opts);
        }

        public static Bitmap DecodeStream(Stream stream)
        {
            using (var memory = new MemoryStream())
            {
                stream.CopyTo(memory);
                return Decode(memory.ToArray(), null);
            }
        }

        /// <summary>
        /// This always returns null, unlike Android, which decodes the resource image.
        /// </summary>
        public static Bitmap DecodeResource(Android.Content.Res.Resources res, int id)
        {
            return null;
        }

        static Bitmap Decode(byte[] bytes, Options opts)
        {
            var info = ImageInfo.FromStream(new MemoryStream(bytes));
            if (info == null) return null;
            var sample = opts == null || opts.InSampleSize <= 1 ? 1 : HighestPowerOfTwo(opts.InSampleSize);
            if (opts != null)
            {
                opts.OutWidth = info.Value.Width / sample;
                opts.OutHeight = info.Value.Height / sample;
                // Anything that is not JPEG is reported as image/png, though StbImageSharp also
                // reads formats such as BMP and GIF, for which Android reports their own type.
                opts.OutMimeType = bytes.Length > 1 && bytes[0] == 0xFF && bytes[1] == 0xD8 ? "image/jpeg" : "image/png";
                if (opts.InJustDecodeBounds)
                {
                    opts.OutWidth = info.Value.Width;
                    opts.OutHeight = info.Value.Height;
                    return null;
                }
            }
            var image = ImageResult.FromMemory(bytes, StbImageSharp.ColorComponents.RedGreenBlueAlpha);
            return Bitmap.FromRgba(image.Data, image.Width, image.Height, sample, opts == null ? Bitmap.Config.Argb8888 : opts.InPreferredConfig);
        }

        static int HighestPowerOfTwo(int value)
        {
            var p = 1;
            while (p * 2 <= value) p *= 2;
            return p;
        }
    }
}
