/*
 * Declares a synchronous check of whether the app may use the camera.
 */
namespace Mirolor.XCore.Services
{
    public interface IPermission
    {
        bool HasCameraPermission();
    }
}
