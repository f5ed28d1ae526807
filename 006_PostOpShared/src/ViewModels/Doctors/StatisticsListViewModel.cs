using System.Threading.Tasks;
using PostOp.Shared.Models;

namespace PostOp.Shared.ViewModels.Doctors
{
    /// <summary>
    /// 收治记录: the doctor's daily treating data (patients received), page by page.
    /// </summary>
    public class StatisticsListViewModel : WorkLogPagedListViewModel<DoctorTreatingData>
    {
        public StatisticsListViewModel()
        {
            Title = "收治记录";
        }

        protected override Task<PageableDto<DoctorTreatingData>> GetPageAsync(int page, int pageSize)
        {
            return WorkLogService.GetTreatingDataAsync(page, pageSize);
        }
    }
}
