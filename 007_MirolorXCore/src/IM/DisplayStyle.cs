namespace Mirolor.XCore.IM
{
    /// <summary>
    /// How an IM application message is shown in the chat.
    /// </summary>
    public enum DisplayStyle
    {
        Default
    }
}
