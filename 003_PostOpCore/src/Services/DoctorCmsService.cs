/*
 * Exposes one doctor-side call: a GET request named "adv" is built with the form variant of the
 * request builder and passed to ExecuteWithToken with 15, and the result is typed as
 * List<Advertisement>.
 */
using PostOp.Shared.Models;
using PostOp.Shared.Services;
using System.Collections.Generic;
using System.Threading.Tasks;
using Mirolor.XCore.Web;

namespace PostOp.Core.Services
{
    /// <summary>
    /// 医生基本内容服务
    /// </summary>
    public class DoctorCmsService : DoctorBaseService, IDoctorCmsService
    {
        public DoctorCmsService() : base() { }

        protected override string MethodPath { get => "/services/v2/dr/cms/"; }
        public Task<List<Advertisement>> GetAdvListAsync()
        {
            var request = CreateRequestWithForm("adv", Mirolor.XCore.Web.Method.GET);
            return ExecuteWithToken<List<Advertisement>>(request, 15);
        }
    }
} 
