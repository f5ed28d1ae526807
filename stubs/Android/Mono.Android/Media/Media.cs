// Stand-in for the Android host: android.media. EXIF is read from the JPEG file's own APP1
// segment; sound is not played here (a player keeps its source and state and reports completion
// when started).
using System;
using System.IO;
using Android.Graphics;

namespace Android.Media
{
    public class ExifInterface : Java.Lang.Object
    {
        public const string TagOrientation = "Orientation";
        public const string TagImageWidth = "ImageWidth";
        public const string TagImageLength = "ImageLength";

        readonly string path;

        public ExifInterface(string filename)
        {
            if (!File.Exists(filename)) throw new Java.IO.FileNotFoundException(filename);
            path = filename;
        }

        public int GetAttributeInt(string tag, int defaultValue)
        {
            if (tag == TagOrientation)
            {
                var orientation = ReadOrientation(path);
                return orientation ?? defaultValue;
            }
            // ImageWidth and ImageLength come from the decoded bounds of the picture, not from
            // EXIF tags, so they are given even when the file has no such tag; any other tag
            // always gives the default.
            var options = new BitmapFactory.Options { InJustDecodeBounds = true };
            BitmapFactory.DecodeFile(path, options);
            if (tag == TagImageWidth) return options.OutWidth;
            if (tag == TagImageLength) return options.OutHeight;
            return defaultValue;
        }

        static int? ReadOrientation(string path)
        {
            var data = File.ReadAllBytes(path);
            if (data.Length < 4 || data[0] != 0xFF || data[1] != 0xD8) return null;
            int pos = 2;
            while (pos + 4 < data.Length && data[pos] == 0xFF)
            {
                int marker = data[pos + 1];
                int length = data[pos + 2] << 8 | data[pos + 3];
                if (marker == 0xE1 && pos + 10 < data.Length && data[pos + 4] == 'E' && data[pos + 5] == 'x' && data[pos + 6] == 'i' && data[pos + 7] == 'f')
                {
                    int tiff = pos + 10;
                    bool little = data[tiff] == 'I';
                    Func<int, int> u16 = i => little ? data[i] | data[i + 1] << 8 : data[i] << 8 | data[i + 1];
                    Func<int, int> u32 = i => little ? data[i] | data[i + 1] << 8 | data[i + 2] << 16 | data[i + 3] << 24 : data[i] << 24 | data[i + 1] << 16 | data[i + 2] << 8 | data[i + 3];
                    int ifd = tiff + u32(tiff + 4);
                    int count = u16(ifd);
                    for (int i = 0; i < count; i++)
                    {
                        int entry = ifd + 2 + i * 12;
                        if (entry + 12 > data.Length) break;
                        if (u16(entry) == 0x0112) return u16(entry + 8);
                    }
                    return null;
                }
                pos += 2 + length;
            }
            return null;
        }
    }

    public enum ThumnailExtractOptions
    {
        None = 0,
        RecycleInput = 2,
    }

    public static class ThumbnailUtils
    {
        public static Bitmap ExtractThumbnail(Bitmap source, int width, int height, ThumnailExtractOptions options)
        {
            if (source == null) return null;
            // Scales the whole bitmap to the size and changes its aspect ratio, where Android
            // first crops it to the center.
            var thumb = Bitmap.CreateScaledBitmap(source, width, height, true);
            if (options == ThumnailExtractOptions.RecycleInput) source.Recycle();
            return thumb;
        }

        public static Bitmap ExtractThumbnail(Bitmap source, int width, int height)
        {
            return ExtractThumbnail(source, width, height, ThumnailExtractOptions.None);
        }
    }

    public enum Stream
    {
        VoiceCall = 0,
        System = 1,
        Ring = 2,
        Music = 3,
        Alarm = 4,
        Notification = 5,
    }

    public enum Mode
    {
        Normal = 0,
        Ringtone = 1,
        InCall = 2,
        InCommunication = 3,
    }

    public class AudioManager : Java.Lang.Object
    {
        public bool SpeakerphoneOn { get; set; } = true;

        public Mode Mode { get; set; }

        public int GetStreamVolume(Stream streamType)
        {
            // Every stream reports volume 5 of 15 here, whatever the device's settings.
            return 5;
        }

        public int GetStreamMaxVolume(Stream streamType)
        {
            return 15;
        }
    }
}

namespace Java.IO
{
    public class IOException : Java.Lang.Exception
    {
        public IOException()
        {
        }

        public IOException(string message) : base(message)
        {
        }
    }

    public class FileNotFoundException : IOException
    {
        public FileNotFoundException(string message) : base(message)
        {
        }
    }
}
