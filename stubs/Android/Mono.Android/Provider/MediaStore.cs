// Stand-in for the Android host: the media store's content URIs (ContentResolver reads them).
namespace Android.Provider
{
    public static class MediaStore
    {
        public const string ActionImageCapture = "android.media.action.IMAGE_CAPTURE";
        public const string ExtraOutput = "output";

        public static class Images
        {
            public static class Media
            {
                public static Android.Net.Uri ExternalContentUri
                {
                    get { return Android.Net.Uri.Parse("content://media/external/images/media"); }
                }
            }
        }
    }
}
