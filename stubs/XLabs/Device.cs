// Stand-in for XLabs.Platform (not served): the device description the code reads. The host
// registers an instance that gives its own values.
namespace XLabs.Platform.Device
{
    public interface IDisplay
    {
    }

    public interface IDevice
    {
        string HardwareVersion { get; }

        IDisplay Display { get; }

        XLabs.Platform.Services.Media.IMediaPicker MediaPicker { get; }
    }
}
