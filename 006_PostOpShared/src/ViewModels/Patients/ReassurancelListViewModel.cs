using System.Threading.Tasks;
using Mirolor.XCore;
using PostOp.Shared.Models;
using PostOp.Shared.Services;

namespace PostOp.Shared.ViewModels.Patients
{
    /// <summary>
    /// 定心丸明细: every reassurance point the patient gained, newest first, page by page.
    /// </summary>
    public class ReassurancelListViewModel : PagedListViewModel<ReassureTask>
    {
        protected virtual IPatientBaseService PatientBaseService
        {
            get { return ObjectContainer.Resolve<IPatientBaseService>(); }
        }

        protected override Task<PageableDto<ReassureTask>> GetPageAsync(int page, int pageSize)
        {
            return PatientBaseService.GetReassureDetails(page, pageSize);
        }
    }
}
