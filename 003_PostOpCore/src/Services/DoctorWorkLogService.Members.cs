/*
 * Builds GET requests for a case's dynamic feed under the work-log paths: one call returns the
 * categories, each with its item count, and the paged call lists the entries of one category code.
 * Both send the request through ExecuteWithToken and hand back its task unchanged.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using PostOp.Shared.Models;
using Mirolor.XCore.Web;

namespace PostOp.Core.Services
{
    public partial class DoctorWorkLogService
    {
        /// <summary>
        /// 获取病人动态错误码值
        /// </summary>
        public Task<List<PatientDetailCategory>> GetCaseDynamicCategoryAsync(long caseId)
        {
            var request = this.CreateRequest("/workLog/case/dynamic/category", Method.GET, "caseId=" + caseId);
            return this.ExecuteWithToken<List<PatientDetailCategory>>(request);
        }

        /// <summary>
        /// 病人动态各类别及条数：与动态类别同一个接口，每项带条数（num）
        /// </summary>
        public Task<List<PatientDetailCategory>> GetCountOfTypeWithDynamicAsync(long caseId)
        {
            // Builds no request of its own; it returns the very task of
            // GetCaseDynamicCategoryAsync, so both names reach the same endpoint.
            return this.GetCaseDynamicCategoryAsync(caseId);
        }

        /// <summary>
        /// 获取病人动态
        /// </summary>
        public Task<PageableDto<CaseDynamic>> GetCaseDynamicListAsync(long caseId, string categoryCode, int pageNumber, int pageSize)
        {
            // Each value is joined to its name with '=', so a null categoryCode still goes out as
            // 'categoryCode=' with nothing after it.
            var request = this.CreateRequest("/workLog/case/dynamic/page", Method.GET, "caseId=" + caseId, "categoryCode=" + categoryCode, "pageNumber=" + pageNumber, "pageSize=" + pageSize);
            return this.ExecuteWithToken<PageableDto<CaseDynamic>>(request);
        }
    }
}
