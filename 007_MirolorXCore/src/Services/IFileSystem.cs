using System.Collections.Generic;

namespace Mirolor.XCore.Services
{
    /// <summary>
    /// The device's file store: read and write whole files, list the pictures in a folder, and
    /// keep a taken photo.
    /// </summary>
    public interface IFileSystem
    {
        bool Exists(string path);

        byte[] ReadAllBytes(string path);

        void WriteAllBytes(string path, byte[] bytes);

        IEnumerable<string> ReadAllPictures(string path);

        void SavePhotoByte(byte[] bytes);
    }
}
