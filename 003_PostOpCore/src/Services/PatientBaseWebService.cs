using System.Threading.Tasks;
using Mirolor.XCore.Web;
using Newtonsoft.Json;

namespace PostOp.Core.Services
{
	/// <summary>
	/// Base of the patient-side services: each names its MethodPath, and a missing token is fetched
	/// for this device from "/services/secu/token".
	/// </summary>
	public abstract class PatientBaseWebService : BaseWebService
	{
		protected PatientBaseWebService()
		{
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
