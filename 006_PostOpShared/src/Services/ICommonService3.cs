/*
 * Declares asynchronous app-update checks that take a version string; one overload also takes a
 * mobile OS string and an integer app type.
 */
using PostOp.Shared.Models;
using System.Threading.Tasks;
using Mirolor.XCore;
using Newtonsoft.Json;

namespace PostOp.Shared.Services
{
    public interface ICommonService3
    {
        Task<AppUpdateInformation> CheckAppUpdateAsync(string versionNum);

        Task<AppUpdateInformation> CheckAppUpdateByTypeAsync(string versionNum, string mobileOs, int appType);
    }
}
