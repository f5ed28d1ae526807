namespace Mirolor.XForms.Services
{
    /// <summary>
    /// The sender of the "CropFinished" message, whose argument is the cropped picture's path.
    /// </summary>
    public class CropMessage
    {
        public static readonly CropMessage Instance = new CropMessage();
    }
}
