namespace PostOp.Shared.Messages
{
    /// <summary>
    /// Sender key for requests to open a page from outside the page stack (the doctor main view model listens).
    /// </summary>
    public class NavigationMessage
    {
        static NavigationMessage instance;
        public const string WorklogAdding = "WorklogAdding";

        NavigationMessage()
        {
        }

        public static NavigationMessage Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = new NavigationMessage();
                }
                return instance;
            }
        }
    }
}
