/*
 * Provides the patient-side portal calls under "/services/v2/pt/portal/": GetListAsync fetches the
 * portal items and GetPortalNotice fetches one page of notices, both building a GET request and
 * running it through ExecuteWithToken with 15.
 */
using PostOp.Shared.Models;
using PostOp.Shared.Services;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace PostOp.Core.Services
{
    /// <summary>
    /// 患者端门户Service
    /// </summary>
    public class PatientPortalService : PatientBaseWebService, IPatientPortalService
    {
        public PatientPortalService() : base() { }
        protected override string MethodPath { get => "/services/v2/pt/portal/"; }

        public Task<List<PortalItemData>> GetListAsync()
        {
            var request = CreateRequest("list", Mirolor.XCore.Web.Method.GET);
            return ExecuteWithToken<List<PortalItemData>>(request, 15);
        }
        public Task<PageableDto<Notice>> GetPortalNotice(int pageNumber, int pageSize)
        {
            // Page number and size are sent unchanged as query strings, with no range check here.
            var request = CreateRequest("notice", Mirolor.XCore.Web.Method.GET, "pageNumber=" + pageNumber, "pageSize=" + pageSize);
            return ExecuteWithToken<PageableDto<Notice>>(request, 15);
        }
    }
} 
