using PostOp.Shared.Models;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace PostOp.Shared.Services
{
    /// <summary>
    /// 门户相关服务
    /// </summary>
    public interface IDoctorPortalService
    {
        #region 正在随访病例、病例动态、统计

        /// <summary>
        /// 获取病例动态
        /// </summary>
        /// <param name="unReadOnly">是否只读取未读取</param>
        /// <param name="followupItemType">随访功能project类型</param>
        /// <param name="pageNumber">当前页</param>
        /// <param name="pageSize">每页数量</param>
        /// <returns></returns>
        Task<PageableDto<PatientDynamic>> GetPatientDynamicListAsync(bool unReadOnly, FollowupItemType? followupItemType, int pageNumber, int pageSize);
       
        /// <summary>
        /// 获取病例动态分类
        /// </summary>
        /// <returns></returns>
        Task<Dictionary<int, string>> GetPatientDynamicCategoryAsync();

        /// <summary>
        /// 正在进行中随访病例数
        /// </summary>
        /// <returns></returns>
        Task<Dictionary<string, long>> GetPortalDataAsync();

        #endregion 

        #region 通知


        /// <summary>
        /// 查询医生端通知
        /// </summary>
        /// <param name="pageNumber"></param>
        /// <param name="pageSize"></param>
        /// <returns></returns>
        Task<PageableDto<Notice>> GetPortalNotice(int pageNumber, int pageSize);
        #endregion
    }
}
