/*
 * Wraps four doctor-portal GET calls under the "/services/v2/dr/portal/" prefix. Each method
 * builds a request from a relative name plus "key=value" query strings, then hands it to
 * ExecuteWithToken with the expected result type and 15. The methods keep no state of their own
 * and need no call order.
 */
using PostOp.Shared.Services;
using System.Threading.Tasks;
using PostOp.Shared.Models;
using System.Collections.Generic;
namespace PostOp.Core.Services
{
    /// <summary>
    /// 医生门户Service
    /// </summary>
    public class DoctorPortalService : DoctorBaseWebService, IDoctorPortalService
    {
        public DoctorPortalService() : base() { }
        protected override string MethodPath { get => "/services/v2/dr/portal/"; }

        public Task<PageableDto<Notice>> GetPortalNotice(int pageNumber, int pageSize)
        {
            var request = CreateRequest("notice", Mirolor.XCore.Web.Method.GET, "pageNumber=" + pageNumber, "pageSize=" + pageSize);
            return ExecuteWithToken<PageableDto<Notice>>(request, 15);
        }

        public Task<PageableDto<PatientDynamic>> GetPatientDynamicListAsync(bool unReadOnly, FollowupItemType? followupItemType, int pageNumber, int pageSize)
        {
            // unReadOnly is always sent, as "True" or "False" from bool.ToString, while
            // followupItemType is added only when set, as its integer value, so a value with
            // underlying 3 gives "followupItemType=3".
            var list = new List<string>();
            list.Add("unReadOnly=" + unReadOnly);
            if (followupItemType.HasValue) list.Add("followupItemType=" + (int)followupItemType.Value);
            list.Add("pageNumber=" + pageNumber);
            list.Add("pageSize=" + pageSize);

            var request = CreateRequest("dynamic", Mirolor.XCore.Web.Method.GET, list.ToArray());
            return ExecuteWithToken<PageableDto<PatientDynamic>>(request, 15);
        }

        public Task<Dictionary<int, string>> GetPatientDynamicCategoryAsync()
        {
            var request = CreateRequest("dynamic/category", Mirolor.XCore.Web.Method.GET);
            
            return ExecuteWithToken<Dictionary<int, string>>(request, 15);
        }

        /// <summary>
        /// The endpoint named "patientCount" is read as a map from string keys to long counts.
        /// </summary>
        public Task<Dictionary<string, long>> GetPortalDataAsync()
        {
            var request = CreateRequest("patientCount", Mirolor.XCore.Web.Method.GET);
            return ExecuteWithToken<Dictionary<string, long>>(request, 15);
        }
    } 
}
