/*
 * Passes a patient re-invite through to WebService.Instance and returns its task unchanged.
 */
using System.Threading.Tasks;

namespace PostOp.Core.Services
{
    public partial class UseraManagementService
    {
        public Task<string> ReinvitePatientAsync(int userId, int teamId)
        {
            return WebService.Instance.ReinvitePatient(userId, teamId);
        }
    }
}
