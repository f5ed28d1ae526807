using System;
using System.IO;
using PostOp.Shared.Models;
using PostOp.Shared.Services;

namespace PostOp.Core.Services
{
    /// <summary>
    /// This device as the web services report it. Get always gives the same Device, so the app
    /// type and version the App sets on it at start travel with every later token request. The
    /// device id is made once and kept in the app's folder.
    /// </summary>
    public class DeviceService : IDeviceService
    {
        readonly Device device = new Device();

        public DeviceService()
        {
            var personal = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
            LocalPath = Path.Combine(personal, "files");
            Directory.CreateDirectory(LocalPath);
            PlantForm = Xamarin.Forms.Device.RuntimePlatform;

            var uuidFile = Path.Combine(personal, "device.uuid");
            if (!File.Exists(uuidFile))
            {
                File.WriteAllText(uuidFile, Guid.NewGuid().ToString("N"));
            }
            device.Uuid = File.ReadAllText(uuidFile).Trim();
        }

        public Device Get()
        {
            return device;
        }

        public void OpenUri(Uri uri)
        {
            Xamarin.Forms.Device.OpenUri(uri);
        }

        public string PlantForm { get; set; }

        public string LocalUrl { get; set; }

        public string LocalPath { get; set; }

        public string LocalAlbumPath
        {
            get { return Environment.GetFolderPath(Environment.SpecialFolder.MyPictures); }
        }
    }
}
