/*
 * Patient-side counterpart of the doctor common service: it sends the same GET update checks with
 * the same MethodPath prefix. It differs only in deriving from PatientBaseWebService, so its
 * requests go through that base class's ExecuteWithToken.
 */
using System.Threading.Tasks;
using PostOp.Shared.Services;
using PostOp.Shared.Models;
using Mirolor.XCore.Web;

namespace PostOp.Core.Services
{
	public class PatientCommonService3 : PatientBaseWebService, ICommonService3
	{
		public PatientCommonService3 ()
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
			// versionNum goes into the query text unchanged; a null version yields "version=" with
			// nothing after it.
			var request = CreateRequest ("update/checkByVersion", Method.Get, "version=" + versionNum);
			return (ExecuteWithToken<PostOp.Shared.Models.AppUpdateInformation> (request));
		}

		public Task<AppUpdateInformation> CheckAppUpdateByTypeAsync(string versionNum, string mobileOs, int appType)
		{
      		var request = CreateRequest("update/checkByAppVersion", Method.Get, "version=" + versionNum, "mobileOs=" + mobileOs, "appType=" + appType);
      		return (ExecuteWithToken<AppUpdateInformation>(request));
		}
		#endregion
	}
}
