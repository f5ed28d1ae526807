namespace PostOp.Shared.Models
{
    /// <summary>
    /// A day of the doctor's treating data (clinic, admissions, operations, ...).
    /// </summary>
    public class DoctorTreatingData
    {
    }
}
