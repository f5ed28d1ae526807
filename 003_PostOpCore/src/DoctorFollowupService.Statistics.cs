/*
 * Doctor statistics come straight from WebService.Instance; no request is built here and that task
 * is returned unchanged.
 */
using System.Threading.Tasks;
using PostOp.Shared.Models;
using PostOp.Core.Services;

namespace PostOp.Core
{
    public partial class DoctorFollowupService
    {
        /// <summary>
        /// 获取当前医生统计
        /// </summary>
        public Task<DoctorInfoStatistics> GetCurrentDoctorStatistics()
        {
            return WebService.Instance.GetCurrentDoctorStatistics();
        }
    }
}
