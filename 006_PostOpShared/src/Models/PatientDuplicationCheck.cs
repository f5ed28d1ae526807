namespace PostOp.Shared.Models
{
    /// <summary>
    /// The answer to whether a patient (by mobile) is already in a team.
    /// </summary>
    public class PatientDuplicationCheck
    {
    }
}
