namespace PostOp.Shared.Messages
{
    /// <summary>
    /// Sender key for photos of the photo-taking page (a photo deleted).
    /// </summary>
    public class PhotoMessage
    {
        static PhotoMessage instance;

        PhotoMessage()
        {
        }

        public static PhotoMessage Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = new PhotoMessage();
                }
                return instance;
            }
        }
    }
}
