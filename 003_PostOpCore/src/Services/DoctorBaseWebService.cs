using System.Collections.Generic;
using System.Threading.Tasks;
using Mirolor.XCore.Web;
using Newtonsoft.Json;

namespace PostOp.Core.Services
{
	/// <summary>
	/// Base of the doctor-side services: each names its MethodPath, and a missing token is fetched
	/// for this device from "/services/secu/token".
	/// </summary>
	public abstract class DoctorBaseWebService : BaseWebService
	{
		protected DoctorBaseWebService()
		{
		}

		/// <summary>
		/// A file upload; the upload body holds only the files, so the other arguments stay in the
		/// query string.
		/// </summary>
		protected IHttpRequest CreateFileRequestWithForm(string methodName, List<string> files, params string[] @params)
		{
			return CreateRequestWithFile(methodName, files, @params);
		}

		protected override string GetNewToken()
		{
			var json = JsonConvert.SerializeObject(DeviceService.Get());
			var request = new HttpRequest("/services/secu/token", Method.POST);
			request.Body = json;
			return Task.Run(() => Execute<string>(request)).GetAwaiter().GetResult();
		}
	}
}
