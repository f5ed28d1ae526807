using System.Threading.Tasks;
using System.Collections.Generic;
using PostOp.Shared.Models;

namespace PostOp.Shared.Services
{
    /// <summary>
    /// Contract for home-page content on the patient side: adverts, reading information, article
    /// search and department categories. Paging here uses pageIndex and PageSize, not the
    /// pageNumber naming used elsewhere.
    /// </summary>
    public interface IPatientCmsService
    {
        //home page content
        Task<List<Advertisement>> GetAdvListAsync();

        /// <summary>
        /// 获取阅读信息
        /// </summary>
        /// <param name="key"></param>
        /// <param name="pageIndex"></param>
        /// <param name="PageSize"></param>
        /// <returns></returns>
        Task<PageableDto<Guide>> GetReadingInformationAsync(string categoryCode, string key, bool isRecomment, int pageIndex, int PageSize);

        /// <summary>
        /// 搜索科普文章
        /// </summary>
        /// <param name="categoryCode">文章类别</param>
        /// <param name="key">关键字</param>
        /// <param name="deptCode">科室code</param>
        /// <param name="pageIndex"></param>
        /// <param name="PageSize"></param>
        /// <returns></returns>
        Task<PageableDto<Guide>> SearchGuideAsync(string categoryCode, string key, string deptCode, int pageIndex, int PageSize);

        /// <summary>
        /// 获取指导文章列表
        /// </summary>
        /// <param name="pageIndex"></param>
        /// <param name="PageSize"></param>
        /// <returns></returns>
        Task<PageableDto<Guide>> GetGuidesList(int pageIndex, int PageSize);

        /// <summary>
        /// 获取科室分类
        /// </summary>
        /// <returns></returns>
        Task<Dictionary<string, List<Department1>>> GetDepartmentListAsync();
    }
}
