using PostOp.Shared.Models;
using System.Threading.Tasks;

namespace PostOp.Shared.Services
{
    /// <summary>
    /// This covers shared calls that do not depend on a patient or doctor context.
    /// </summary>
    public interface ICommonService
    {
        /// <summary>
        /// 获取检查App更新
        /// </summary>
        /// <param name="versionNum"></param>
        /// <returns></returns>
        Task<AppUpdateInformation> CheckAppUpdateAsync(string versionNum);

        /// <summary>
        /// 根据os系统和type获取检查App更新
        /// </summary>
        /// <param name="versionNum"></param>
        /// <param name="mobileOs"></param>
        /// <param name="appType"></param>
        /// <returns></returns>
        Task<AppUpdateInformation> CheckAppUpdateByTypeAsync(string versionNum, string mobileOs, int appType);

        /// <summary>
        /// 添加用户反馈
        /// </summary>
        /// <param name="content"></param>
        /// <returns></returns>
        Task<string> AddUserFeedback(string content); 
    }
}
