namespace PostOp.Shared.Models
{
    /// <summary>
    /// The chat member profile of the signed-in user.
    /// </summary>
    public class Member
    {
    }
}
