/*
 * Thin System.IO wrappers for shared code: writes create any missing folder first, and picture
 * listing filters one folder's files by extension. SavePhotoByte names each photo by the current
 * time in a PostOp folder under the pictures folder.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Mirolor.XCore.Services;

namespace Mirolor.XPlatforms.Droid.IO
{
    /// <summary>
    /// Files on the device: plain reads and writes, the pictures of a folder, and a photo saved to
    /// the device's picture folder.
    /// </summary>
    public class FileSystemAndroid : IFileSystem
    {
        static readonly string[] PictureExtensions = { ".jpg", ".jpeg", ".png", ".bmp", ".gif" };

        public bool Exists(string path)
        {
            return File.Exists(path) || Directory.Exists(path);
        }

        public byte[] ReadAllBytes(string path)
        {
            return File.ReadAllBytes(path);
        }

        public void WriteAllBytes(string path, byte[] bytes)
        {
            var folder = Path.GetDirectoryName(path);
            if (!string.IsNullOrEmpty(folder))
            {
                Directory.CreateDirectory(folder);
            }
            File.WriteAllBytes(path, bytes);
        }

        public IEnumerable<string> ReadAllPictures(string path)
        {
            if (!Directory.Exists(path))
            {
                return Enumerable.Empty<string>();
            }
            // Only the folder itself is searched. Extensions are compared in lower case, so .JPG
            // counts, and the newest file comes first.
            return Directory.GetFiles(path)
                .Where(f => PictureExtensions.Contains(Path.GetExtension(f).ToLowerInvariant()))
                .OrderByDescending(File.GetLastWriteTime);
        }

        public void SavePhotoByte(byte[] bytes)
        {
            var folder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.MyPictures), "PostOp");
            // Names go down to milliseconds; two saves in the same millisecond write the same
            // file, and the second replaces the first.
            WriteAllBytes(Path.Combine(folder, DateTime.Now.ToString("yyyyMMddHHmmssfff") + ".jpg"), bytes);
        }
    }
}
