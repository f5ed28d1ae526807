namespace PostOp.Shared.Messages
{
    /// <summary>
    /// Sender key for a template edited in the template web page.
    /// </summary>
    public class TemplateChangedMessage
    {
        static TemplateChangedMessage instance;

        TemplateChangedMessage()
        {
        }

        public static TemplateChangedMessage Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = new TemplateChangedMessage();
                }
                return instance;
            }
        }
    }
}
