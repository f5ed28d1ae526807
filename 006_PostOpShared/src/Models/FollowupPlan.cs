namespace PostOp.Shared.Models
{
    /// <summary>
    /// A follow-up plan of a case as the server returns it.
    /// </summary>
    public class FollowupPlan
    {
    }
}
