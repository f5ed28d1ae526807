namespace PostOp.Shared.Models
{
    /// <summary>
    /// The ad shown on the start page and where it leads.
    /// </summary>
    public class AdSetting
    {
    }
}
