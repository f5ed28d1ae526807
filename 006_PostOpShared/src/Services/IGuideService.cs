using PostOp.Shared.Models;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace PostOp.Shared.Services
{
    /// <summary>
    /// Contract for educational articles on the doctor's side: listing them, sending them to
    /// patients' cases, and tracking feedback and view counts. SendGuidesAsync takes its ids as
    /// single strings, not lists, so the caller joins them before the call.
    /// </summary>
    public interface IGuideService
    {
        /// <summary>
        /// 获取科普列表--分页
        /// </summary>
        /// <param name="pageNum"></param>
        /// <param name="pageSize"></param>
        /// <returns></returns>
        Task<PageableDto<Guide>> GetMyGuideListAsync(int pageNum, int pageSize);

        /// <summary>
        /// OT我的
        /// </summary>
        /// <param name="categoryCode"></param>
        /// <param name="deptCode"></param>
        /// <param name="pageNum"></param>
        /// <param name="pageSize"></param>
        /// <returns></returns>
        Task<PageableDto<Guide>> GetGuideListAsync(string categoryCode, string deptCode, int pageNum, int pageSize);

        /// <summary>
        /// 获取科室和分类
        /// </summary>
        /// <returns></returns>
        Task<Dictionary<string, List<Department1>>> GetDepartmentListAsync();

        /// <summary>
        /// 获取未指导的病人
        /// </summary>
        ///<param name="guideId">科普Id</param>
        /// <returns></returns>
        Task<PageableDto<Case>> GetUnGuidePatientsAsync(int guideId, int pageNum, int pageSize);

        /// <summary>
        /// 获取已指导的病人
        /// </summary>
        /// <param name="guideId">科普Id</param>
        /// <returns></returns>
        Task<PageableDto<Case>> GetGuidedPatientsAsync(int guideId, int pageNum, int pageSize);

        /// <summary>
        /// 获取全民科普
        /// </summary>
        /// <returns></returns>
        Task<PageableDto<PreOpEduArticle>> GetGuidesAsync(int pageNum, int pageSize);

        /// <summary>
        /// 获取医生的教育文章列表
        /// </summary>
        /// <param name="pageNum"></param>
        /// <param name="pageSize"></param>
        /// <returns></returns>
        Task<PageableDto<Guide>> GetDoctorGuideAsync(int pageNum, int pageSize);

        /// <summary>
        /// 添加Feedback
        /// </summary>
        /// <param name="guideId"></param>
        /// <param name="feedback"></param>
        /// <returns></returns>
        Task<string> AddFeedbackAsync(int guideId, string feedback);

        /// <summary>
        /// 发布科普给病人
        /// </summary>
        /// <param name="guideIds"></param>
        /// <param name="caseIds"></param>
        /// <returns></returns>
        Task<string> SendGuidesAsync(string guideIds, string caseIds);

        /// <summary>
        /// 记录科普的查看数量
        /// </summary>
        /// <param name="guideId"></param>
        /// <returns></returns>
        Task<string> AddViewCountAsync(int guideId);
    }
}
