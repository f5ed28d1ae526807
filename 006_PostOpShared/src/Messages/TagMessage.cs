namespace PostOp.Shared.Messages
{
    /// <summary>
    /// Sender key for handling tags (a tag added).
    /// </summary>
    public class TagMessage
    {
        static TagMessage instance;

        TagMessage()
        {
        }

        public static TagMessage Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = new TagMessage();
                }
                return instance;
            }
        }
    }
}
