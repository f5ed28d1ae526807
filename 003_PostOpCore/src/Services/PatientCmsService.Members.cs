/*
 * Content calls for the patient app: advertisements, guide article lists and search, and the
 * department groups used to filter them. Each method builds a GET with CreateRequest and returns
 * the typed ExecuteWithToken task, and the pageIndex argument goes out under the name pageNumber.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using PostOp.Shared.Models;
using Mirolor.XCore.Web;

namespace PostOp.Core.Services
{
    public partial class PatientCmsService
    {
        public Task<List<Advertisement>> GetAdvListAsync()
        {
            var request = CreateRequest("/adv", Method.Get);
            // Only this call passes a second argument, 15, to ExecuteWithToken; the other calls in
            // this class pass none.
            return ExecuteWithToken<List<Advertisement>>(request, 15);
        }

        /// <summary>
        /// 搜索科普文章
        /// </summary>
        public Task<PageableDto<Guide>> SearchGuideAsync(string categoryCode, string key, string deptCode, int pageIndex, int PageSize)
        {
            // All five values go into every search, so an empty or null filter still sends its
            // name with nothing after '='.
            var request = CreateRequest("/guides/search",
                                        Method.Get,
                                        "categoryCode=" + categoryCode,
                                        "key=" + key,
                                        "deptCode=" + deptCode,
                                        "pageNumber=" + pageIndex,
                                        "pageSize=" + PageSize);
            return ExecuteWithToken<PageableDto<Guide>>(request);
        }

        /// <summary>
        /// 获取指导文章列表
        /// </summary>
        public Task<PageableDto<Guide>> GetGuidesList(int pageIndex, int PageSize)
        {
            var request = CreateRequest("/guides", Method.Get, "pageNumber=" + pageIndex, "pageSize=" + PageSize);
            return ExecuteWithToken<PageableDto<Guide>>(request);
        }

        /// <summary>
        /// 获取科室分类
        /// </summary>
        public Task<Dictionary<string, List<Department1>>> GetDepartmentListAsync()
        {
            // This is the same dictionary shape as the guide service's department call: string
            // keys, each with a list of Department1.
            var request = CreateRequest("/departments", Method.Get);
            return ExecuteWithToken<Dictionary<string, List<Department1>>>(request);
        }
    }
}
