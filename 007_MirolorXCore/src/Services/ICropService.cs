namespace Mirolor.XCore.Services
{
    /// <summary>
    /// Crops a picture (the one a QR scan reads); the platform sends the result as a CropMessage.
    /// </summary>
    public interface ICropService
    {
    }
}
