// Stand-in for ExifLib: what a JPEG file says of itself. Width and height come from the file's
// start-of-frame segment.
using System.IO;

namespace ExifLib
{
    public class JpegInfo
    {
        public string FileName { get; set; }

        public int FileSize { get; set; }

        public bool IsValid { get; set; }

        public int Width { get; set; }

        public int Height { get; set; }

        public static JpegInfo FromFile(string path)
        {
            var info = new JpegInfo { FileName = Path.GetFileName(path) };
            if (!File.Exists(path)) return info;
            var data = File.ReadAllBytes(path);
            info.FileSize = data.Length;
            if (data.Length < 4 || data[0] != 0xFF || data[1] != 0xD8) return info;
            int pos = 2;
            while (pos + 9 < data.Length && data[pos] == 0xFF)
            {
                int marker = data[pos + 1];
                int length = data[pos + 2] << 8 | data[pos + 3];
                if (marker >= 0xC0 && marker <= 0xCF && marker != 0xC4 && marker != 0xC8 && marker != 0xCC)
                {
                    info.Height = data[pos + 5] << 8 | data[pos + 6];
                    info.Width = data[pos + 7] << 8 | data[pos + 8];
                    info.IsValid = true;
                    break;
                }
                pos += 2 + length;
            }
            return info;
        }
    }
}
