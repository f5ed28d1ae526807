/*
 * Hands guide-list queries to the shared WebService.Instance and adds nothing itself: each method
 * returns that object's task, so paging, categories and departments are built there.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using PostOp.Shared.Models;

namespace PostOp.Core.Services
{
    public partial class GuideService
    {
        public Task<PageableDto<Guide>> GetMyGuideListAsync(int pageNum, int pageSize)
        {
            return WebService.Instance.GetMyGuideList(pageNum, pageSize);
        }

        /// <summary>
        /// The arguments pass to GetGuideList in the same order and go out there as categoryCode,
        /// deptCode, pageNumber and pageSize.
        /// </summary>
        public Task<PageableDto<Guide>> GetGuideListAsync(string categoryCode, string deptCode, int pageNum, int pageSize)
        {
            return WebService.Instance.GetGuideList(categoryCode, deptCode, pageNum, pageSize);
        }

        public Task<Dictionary<string, List<Department1>>> GetDepartmentListAsync()
        {
            return WebService.Instance.GetGuideDepartmentList();
        }
    }
}
