namespace PostOp.Shared.Models
{
    /// <summary>
    /// The doctor's work index as the server returns it.
    /// </summary>
    public class DoctorIndex
    {
    }
}
