using Mirolor.XCore.Services;

namespace Mirolor.XForms.Droid.Services.CropService
{
    /// <summary>
    /// The Android side of cropping: the crop activity answers the activity that started it with
    /// this request code, and that activity sends the result on as a CropMessage.
    /// </summary>
    public class CropService : ICropService
    {
        public const int CROPREQUESTCODE = 3;
    }
}
