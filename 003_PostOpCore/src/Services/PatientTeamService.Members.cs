using System.Threading.Tasks;
using Mirolor.XCore.Web;

namespace PostOp.Core.Services
{
    public partial class PatientTeamService
    {
        /// <summary>
        /// Applies again for a team patient record that was already created.
        /// </summary>
        public Task<string> ReApplyAsync(int teamPatientId)
        {
            var request = this.CreateRequest("doctor/reApply", Method.POST, "teamPatientId=" + teamPatientId);
            return this.ExecuteWithToken<string>(request);
        }
    }
}
