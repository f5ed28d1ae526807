namespace PostOp.Shared.Models
{
    /// <summary>
    /// The answer to whether a mobile number belongs to a registered patient.
    /// </summary>
    public class ExistedPatient
    {
    }
}
