/*
 * Forwards account security operations to the shared WebService.Instance and returns its tasks
 * unchanged: login, logout, password change and reset, SMS verification codes, device token and
 * current-user lookup. The class holds no state.
 */
using System.Threading.Tasks;
using PostOp.Shared.Services;
using PostOp.Shared.Models;
using System.Threading;

namespace PostOp.Core.Services
{
    public class SecurityService : ISecurityService
    {
        public SecurityService()
        {

        }

        public Task<string> ResetPwdAsync(string mobile, string newPassword, string randCode)
        {
            return WebService.Instance.ResetPwd(mobile, newPassword, randCode);
        }
        #region ISecurityService implementation

        /// <summary>
        /// The method is generic so the caller chooses which User subtype comes back, and new()
        /// requires that subtype to have a public parameterless constructor. The optional
        /// cancellation source is passed through as given, and it is null when omitted.
        /// </summary>
        public Task<TUser> LoginAsync<TUser>(string mobile, string password, CancellationTokenSource cancelToken = null) where TUser : User, new()
        {
            return WebService.Instance.Login<TUser>(mobile, password, cancelToken);
        }

        public Task<string> LogoutAsync()
        {
            return WebService.Instance.Logout();
        }

        public Task<string> ChangePasswordAsync(string oldPassword, string newPassword)
        {
            return WebService.Instance.ChangePassword(oldPassword, newPassword);
        }

        public Task<string> GetTokenByDeviceAsync(Device device)
        {
            return WebService.Instance.GetTokenByDevice(device);
        }
        public Task<string> SendRegisterSmsRandCodeAsync(string mobile)
        {
            return WebService.Instance.SendRegisterSmsRandCode(mobile);
        }

        public Task<string> SenResetSmsRandCodeAsync(string mobile)
        {
            return WebService.Instance.SenResetSmsRandCode(mobile);
        }

        public Task<string> SendRestPasswordSmsRandCodeAsync(string mobile)
        {
            return WebService.Instance.SendRestPasswordSmsRandCode(mobile);
        }

        /// <summary>
        /// Uses the same User-subtype constraint as LoginAsync, so the caller picks the concrete
        /// type returned.
        /// </summary>
        public Task<TUser> GetCurrentUserAsync<TUser>()
            where TUser : User, new()
        {
            return WebService.Instance.GetCurrentUser<TUser>();
        }

        #endregion
    }
}
