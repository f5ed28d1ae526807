namespace PostOp.Shared.Models
{
    /// <summary>
    /// The doctor's top-five statistics as the server returns them.
    /// </summary>
    public class TopFiveStatistics
    {
    }
}
