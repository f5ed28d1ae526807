/*
 * Doctor-side web client for app update checks. Each method builds a GET request from name=value
 * parameter strings and returns ExecuteWithToken's task for an AppUpdateInformation. MethodPath
 * supplies the common-service prefix that the base class requires.
 */
using System.Threading.Tasks;
using PostOp.Shared.Services;
using PostOp.Shared.Models;
using Mirolor.XCore.Web;

namespace PostOp.Core.Services
{
	public class DoctorCommonService3: DoctorBaseWebService, ICommonService3
	{
		public DoctorCommonService3 ()
		{
		}



		#region implemented abstract members of WebServiceBase
		protected override string MethodPath {
			get {
				return "/services/co/";
			}
		}
		#endregion

		#region ICommonService3 implementation
		public System.Threading.Tasks.Task<PostOp.Shared.Models.AppUpdateInformation> CheckAppUpdateAsync (string versionNum)
		{
			var request = CreateRequest ("update/checkByVersion", Method.Get, "version=" + versionNum);
			return (ExecuteWithToken<PostOp.Shared.Models.AppUpdateInformation> (request));
		}

		public Task<AppUpdateInformation> CheckAppUpdateByTypeAsync(string versionNum, string mobileOs, int appType)
		{
      		// appType is concatenated as its decimal text, so 2 becomes "appType=2"; no parameter
      		// value is encoded in this code.
      		var request = CreateRequest("update/checkByAppVersion", Method.Get, "version=" + versionNum, "mobileOs=" + mobileOs, "appType=" + appType);
      		return (ExecuteWithToken<AppUpdateInformation>(request));
		}
		#endregion
	}
}
