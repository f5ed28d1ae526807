// Stand-in for XLabs.Platform (not served): the device's media picker and the file it hands back.
using System.IO;
using System.Threading.Tasks;

namespace XLabs.Platform.Services.Media
{
    public enum CameraDevice
    {
        Rear,
        Front,
    }

    public class MediaStorageOptions
    {
        public string Directory { get; set; }

        public string Name { get; set; }

        public int? MaxPixelDimension { get; set; }
    }

    public class CameraMediaStorageOptions : MediaStorageOptions
    {
        public CameraDevice DefaultCamera { get; set; }
    }

    public interface IMediaPicker
    {
        bool IsCameraAvailable { get; }

        bool IsPhotosSupported { get; }

        Task<MediaFile> SelectPhotoAsync(CameraMediaStorageOptions options);

        Task<MediaFile> TakePhotoAsync(CameraMediaStorageOptions options);
    }

    /// <summary>
    /// A picked or taken picture: its path, its contents and (for a JPEG) its EXIF information.
    /// </summary>
    public sealed class MediaFile
    {
        ExifLib.JpegInfo exif;

        public MediaFile(string path)
        {
            Path = path;
        }

        public string Path { get; private set; }

        public Stream Source
        {
            get { return File.OpenRead(Path); }
        }

        public ExifLib.JpegInfo Exif
        {
            get { return exif ?? (exif = ExifLib.JpegInfo.FromFile(Path)); }
        }
    }
}
