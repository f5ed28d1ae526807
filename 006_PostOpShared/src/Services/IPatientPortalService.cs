using PostOp.Shared.Models;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace PostOp.Shared.Services
{
    /// <summary>
    /// Contract for the patient workbench: its item list and paged notices.
    /// </summary>
    public interface IPatientPortalService
    {
        /// <summary>
        /// 获取患者工作台
        /// </summary>
        /// <returns></returns>
        Task<List<PortalItemData>> GetListAsync();

        /// <summary>
        /// 获取患者公告
        /// </summary>
        /// <param name="pageNumber"></param>
        /// <param name="pageSize"></param>
        /// <returns></returns>
        Task<PageableDto<Notice>> GetPortalNotice(int pageNumber, int pageSize);
    }
}
