/*
 * Loads guide reading material for patients from the /services/pt/cms service path. It builds one
 * paged GET /guides request, and its parameter set depends on whether recommended items are asked
 * for.
 */
using System.Threading.Tasks;
using PostOp.Shared.Services;
using PostOp.Shared.Models;
using Mirolor.XCore.Web;

namespace PostOp.Core.Services
{
    public partial class PatientCmsService : PatientBaseWebService , IPatientCmsService
    {
        public PatientCmsService()
        {

        }

        protected override string MethodPath
        {
            get
            {
                return "/services/pt/cms";
            }
        }

        public Task<PageableDto<Guide>> GetReadingInformationAsync(string categoryCode, string key, bool isRecomment, int pageIndex, int PageSize)
        {
            Mirolor.XCore.Web.IHttpRequest request = null;
            // When isRecomment is true, the request adds key and isRecommend. A bool concatenates
            // as "True", so page 1 with size 20 sends "isRecommend=True", "pageNumber=1" and
            // "pageSize=20". When it is false, both key and isRecommend are left out, and only
            // categoryCode and the paging values are sent.
            if (isRecomment)
            {
                request = CreateRequest("/guides", 
                                        Method.Get,
                                        "categoryCode=" + categoryCode, 
                                        "key=" + key, 
                                        "isRecommend=" + isRecomment,
											 "pageNumber="+ pageIndex, 
                                        "pageSize=" + PageSize);
            }
            else
            {
                request = CreateRequest("/guides", 
                                        Method.Get, 
										"categoryCode=" + categoryCode, 
										 "pageNumber=" + pageIndex, 
										 "pageSize=" + PageSize);
            }
            return ExecuteWithToken<PageableDto<Guide>>(request);
        }
    }
}
