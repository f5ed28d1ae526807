/*
 * Exposes one lazily created shared instance, since the constructor is private, plus a constant
 * string key named for the photo picker service.
 */
namespace Mirolor.XForms.Droid.Services.PhotoPickerService
{
    public class PhotoPickerMessage
    {
        private PhotoPickerMessage() { }

        private static PhotoPickerMessage instance;

        public static PhotoPickerMessage Instance
        {
            get
            {
                // The instance is built on the first read of Instance and reused afterwards.
                if (instance == null)
                {
                    instance = new PhotoPickerMessage();
                }
                return instance;
            }
        }

        public const string ReceivePhotoPickerService = "ReceivePhotoPickerService";
    }
}
