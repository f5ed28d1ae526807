using System.Threading.Tasks;
using PostOp.Shared.Models;
using System.Threading;

namespace PostOp.Shared.Services
{
    /// <summary>
    /// Sign-in, logout, password and SMS verification code operations; the generic methods let
    /// callers choose which User subtype is returned.
    /// </summary>
    public interface ISecurityService
    {
        /// <summary>
        /// Obtains a token from a Device description, separately from the mobile-and-password
        /// login.
        /// </summary>
        Task<string> GetTokenByDeviceAsync(Device device);

        /// <summary>
        /// Each SMS method takes only the mobile number; the three variants serve registration,
        /// reset and password recovery.
        /// </summary>
        Task<string> SendRegisterSmsRandCodeAsync(string mobile);

        Task<string> SenResetSmsRandCodeAsync(string mobile);

        /// <summary>
        /// 获取找回密码的验证码
        /// </summary>
        /// <param name="mobile"></param>
        /// <returns></returns>
        Task<string> SendRestPasswordSmsRandCodeAsync(string mobile);

        /// <summary>
        /// TUser needs a public parameterless constructor so the implementation can create the
        /// caller's chosen User subtype.
        /// </summary>
        Task<TUser> GetCurrentUserAsync<TUser>() where TUser : User, new();
        /// <summary>
        /// 重置密码
        /// </summary>
        /// <param name="mobile">手机号</param>
        /// <param name="newPassword">新密码</param>
        /// <param name="randCode">验证码</param>
        Task<string> ResetPwdAsync(string mobile, string newPassword, string randCode);
        /// <summary>
        /// 登录。目前只能输入手机号登录
        /// </summary>
        /// <param name="mobile"></param>
        /// <param name="password"></param>
        /// <param name="cancelToken"></param>
        Task<TUser> LoginAsync<TUser>(string mobile, string password, CancellationTokenSource cancelToken = null) where TUser : User, new();
        /// <summary>
        /// Returns the service's reply text; no user type is involved, unlike login.
        /// </summary>
        Task<string> LogoutAsync();
        /// <summary>
        /// 修改用户的密码
        /// </summary>
        Task<string> ChangePasswordAsync(string oldPassword, string newPassword);
    }

}
