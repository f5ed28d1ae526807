/*
 * Declares a service contract with a single asynchronous call that returns a list of
 * advertisements.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using PostOp.Shared.Models;

namespace PostOp.Shared.Services
{
    public interface IDoctorCmsService
    {
        /// <summary>
        /// 获取广告列表
        /// </summary>
        /// <returns></returns>
        Task<List<Advertisement>> GetAdvListAsync();
    }
}
