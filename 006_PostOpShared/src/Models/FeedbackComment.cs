namespace PostOp.Shared.Models
{
    /// <summary>
    /// A comment on a feedback.
    /// </summary>
    public class FeedbackComment
    {
    }
}
