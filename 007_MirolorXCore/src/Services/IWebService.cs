/*
 * Declares one generic async request that takes a URL already carrying its query, a Method and a
 * flag for sending a token.
 */
using System.Threading.Tasks;
using Mirolor.XCore.Web;

namespace Mirolor.XCore.Services
{
    public interface IWebService
    {
        Task<TResult> RequestServiceAsync<TResult>(string urlWithQuery,Method methodType, bool withToken);

    }
}

namespace Mirolor.XCore
{
    /// <summary>
    /// Transient is 0 and Singleton follows as 1.
    /// </summary>
    public enum LifeStyle
    {
        Transient = 0, Singleton
    }
}
