/*
 * Doctor-side common endpoints for update checks and user feedback. Each method builds a request
 * relative to MethodPath from "name=value" parameter strings and runs it through ExecuteWithToken,
 * which yields the typed result.
 */
using Mirolor.XCore.Web;
using PostOp.Shared.Services;
using System.Net.Http;
using System.Threading.Tasks;
using PostOp.Shared.Models;

namespace PostOp.Core.Services
{
    public class DoctorCommonService:DoctorBaseWebService, ICommonService
    {
        protected override string MethodPath { get { return "/services/v2/co/"; } }
		
        public Task<AppUpdateInformation> CheckAppUpdateAsync(string versionNum)
        {
            var request = CreateRequest("update/checkByVersion", Method.POST,"version="+versionNum);
			return ExecuteWithToken<AppUpdateInformation>(request);
        }

        public Task<string> AddUserFeedback(string content)
        {
            // Feedback goes out as a GET, with the content placed into its parameter string as is.
            var request = CreateRequest("feedback", Method.GET,
                "content=" + content);

            return ExecuteWithToken<string>(request);
        }

        public Task<AppUpdateInformation> CheckAppUpdateByTypeAsync(string versionNum,string mobileOs,int appType)
        {
            // The int appType is joined by string concatenation, so 2 becomes "appType=2".
            var request = CreateRequest("update/checkByAppVersion", Method.POST, "version=" + versionNum, "mobileOs=" + mobileOs, "appType=" + appType);
            return ExecuteWithToken<AppUpdateInformation>(request);
        }
    }
}
