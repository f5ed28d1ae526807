/*
 * Declares one member: a readable and settable Case that implementers expose.
 */
using PostOp.Shared.Models;

namespace PostOp.Shared.ViewModels.Patients
{

    public interface IRecoverSubViewModel
    {
        Case CurrentCase { get; set; }
    }

}
