using System.Collections.Generic;

namespace Mirolor.XCore.Web
{
    public enum Method
    {
        GET,
        POST,
        PUT,
        DELETE,
        Get = GET,
        Post = POST,
        Put = PUT,
        Delete = DELETE
    }

    /// <summary>
    /// One call to the web API: the address (path and query string) under the server's base url,
    /// the verb, a JSON body or files to upload, and extra headers.
    /// </summary>
    public interface IHttpRequest
    {
        string Address { get; set; }
        Method Method { get; set; }
        string Body { get; set; }
        List<string> Files { get; set; }
        string ContentType { get; set; }
        Dictionary<string, string> Headers { get; }
    }

    public class HttpRequest : IHttpRequest
    {
        public HttpRequest(string address, Method method)
        {
            Address = address;
            Method = method;
            ContentType = "application/json";
            Headers = new Dictionary<string, string>();
            Files = new List<string>();
        }

        public string Address { get; set; }
        public Method Method { get; set; }
        public string Body { get; set; }
        public List<string> Files { get; set; }
        public string ContentType { get; set; }
        public Dictionary<string, string> Headers { get; private set; }
    }
}
