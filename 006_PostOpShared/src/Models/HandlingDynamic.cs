namespace PostOp.Shared.Models
{
    /// <summary>
    /// A page of a case's handling records.
    /// </summary>
    public class HandlingDynamic
    {
    }
}
