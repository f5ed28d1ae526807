/*
 * Lists the doctor's check-in records: the work-log paged list base asks GetPageAsync for each
 * page, which passes page and size straight to the work-log service.
 */
using System.Threading.Tasks;
using PostOp.Shared.Models;

namespace PostOp.Shared.ViewModels.Doctors
{
    /// <summary>
    /// 签到记录: the doctor's check-ins, page by page.
    /// </summary>
    public class SignListViewModel : WorkLogPagedListViewModel<DoctorCheckIn>
    {
        public SignListViewModel()
        {
            Title = "签到记录";
        }

        protected override Task<PageableDto<DoctorCheckIn>> GetPageAsync(int page, int pageSize)
        {
            return WorkLogService.GetCheckInListAsync(page, pageSize);
        }
    }
}
