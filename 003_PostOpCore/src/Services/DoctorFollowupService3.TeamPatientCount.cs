/*
 * Fetches per-team patient counts; Task.Run builds and starts the request on the thread pool and
 * unwraps the inner task into the returned one.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using PostOp.Shared.Models;
using Mirolor.XCore.Web;

namespace PostOp.Core.Services
{
	public partial class DoctorFollowupService3
	{
		public Task<List<PatientsStatistics>> GetTeamPatientCountAsync()
		{
			return Task.Run (() => {
				IHttpRequest req = CreateRequest("/case/statistic/team/patient", Method.Get);
				return ExecuteWithToken<List<PatientsStatistics>>(req);
			});
		}
	}
}
