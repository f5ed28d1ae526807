using System.Threading.Tasks;
using Mirolor.XCore;
using PostOp.Shared.Models;
using PostOp.Shared.Services;

namespace PostOp.Shared.ViewModels.Doctors
{
    /// <summary>
    /// 我的锦旗: the pennants patients sent the doctor, newest first, page by page.
    /// </summary>
    public class PennantsViewModel : WorkLogPagedListViewModel<DoctorFlag>
    {
        public PennantsViewModel()
        {
            Title = "我的锦旗";
        }

        protected override Task<PageableDto<DoctorFlag>> GetPageAsync(int page, int pageSize)
        {
            return ObjectContainer.Resolve<IDoctorTeamService>().GetDoctorFlagAsync(page, pageSize);
        }
    }
}
