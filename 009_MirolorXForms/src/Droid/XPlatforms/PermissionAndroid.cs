using Mirolor.XCore.Services;

namespace Mirolor.XPlatforms.Droid
{
    /// <summary>
    /// The app's device permissions: the camera may be used where the device has one.
    /// </summary>
    public class PermissionAndroid : IPermission
    {
        public bool HasCameraPermission()
        {
            var device = XLabs.Platform.Device.AndroidDevice.CurrentDevice;
            return device != null && device.MediaPicker.IsCameraAvailable;
        }
    }
}
