/*
 * Patient-side counterpart of DoctorCommonService: the same three calls on the same relative paths
 * under the same MethodPath, but built on PatientBaseWebService. Each result arrives through
 * ExecuteWithToken as a Task of the named type.
 */
using Mirolor.XCore.Web;
using PostOp.Shared.Services;
using System.Net.Http;
using System.Threading.Tasks;
using PostOp.Shared.Models;

namespace PostOp.Core.Services
{
    public class PatientCommonService : PatientBaseWebService, ICommonService
    {
        protected override string MethodPath { get { return "/services/v2/co/"; } }		

        public Task<string> AddUserFeedback(string content)
        {
            var request = CreateRequest("feedback", Method.GET,
                "content=" + content);

            return ExecuteWithToken<string>(request);
        }

        /// <summary>
        /// Only the version parameter is sent; CheckAppUpdateByTypeAsync adds mobileOs and appType
        /// to the same kind of POST.
        /// </summary>
        public Task<AppUpdateInformation> CheckAppUpdateAsync(string versionNum)
        {
            var request = CreateRequest("update/checkByVersion", Method.POST, "version=" + versionNum);
            return ExecuteWithToken<AppUpdateInformation>(request);
        }

        public Task<AppUpdateInformation> CheckAppUpdateByTypeAsync(string versionNum, string mobileOs, int appType)
        {
            var request = CreateRequest("update/checkByAppVersion", Method.POST, "version=" + versionNum, "mobileOs=" + mobileOs, "appType=" + appType);
            return ExecuteWithToken<AppUpdateInformation>(request);
        }
    }
}
