namespace PostOp.Shared.Models
{
    /// <summary>
    /// The ranking of the ten doctors with the most working time.
    /// </summary>
    public class TopTenWorkingTime
    {
    }
}
