/*
 * Adds to the base web service a generic request method that builds a request for the given URL
 * and HTTP method, then runs it through the base ExecuteWithToken and returns the typed result as
 * a task; the method path and new-token overrides both return an empty string.
 */
using Mirolor.XCore.Services;
using Mirolor.XCore.Web;
using System.Threading.Tasks;
using XLabs;

namespace PostOp.Core.Services
{
    public class WebServiceExt : BaseWebService, IWebService
    {
        public WebServiceExt() : base()

        {

        }

        public Task<TResult> RequestServiceAsync<TResult>(string urlWithQuery, Method methodType = Method.POST, bool withToken = true)
        {
            IHttpRequest request = CreateRequest(urlWithQuery, methodType);
            return this.ExecuteWithToken<TResult>(request, 35, null);
        }

        protected override string MethodPath
        {
            get
            {
                return string.Empty;
            }
        }

        protected override string GetNewToken()
        {
            return string.Empty;
        }
    }
}
