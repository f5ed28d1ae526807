/*
 * Wraps the server's REST API in one shared client object. Most public methods build an
 * IHttpRequest from a service path prefix plus key=value query pairs, or a JSON, template or form
 * body, and pass it to ExecuteWithToken_Old. That method adds the token and edition headers and
 * calls Execute<T>. Execute<T> spaces repeated calls to the same address, sends the request
 * through the private Execute on a new HttpClient, and turns the reply into a T with Json.NET or
 * into a WebServiceException. UserTokenTable caches the login token: it is loaded from the
 * database service or fetched by device, and dropped when the server reports it expired.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Http;
using Mirolor.XCore;
using Mirolor.XCore.Web;
using PostOp.Shared.Models;
using Newtonsoft.Json;
using System.Threading.Tasks;
using Mirolor.XCore.Services;
using Net = System.Net;
using SysNet = System.Net.Http;
using System.Text;
using System.Linq;
using PostOp.Shared;
using PostOp.Shared.Services;
using System.Threading;
using Method = Mirolor.XCore.Web.Method;
using System.Collections;
using PostOp.Shared.Messages;

namespace PostOp.Core.Services
{
    public partial class WebService
    {
        /// <summary>
        /// Backing field for the lazily created shared object returned by Instance; it is static,
        /// so every caller that goes through Instance shares one cache of token state and one
        /// messaging service.
        /// </summary>
        private static WebService instance;

        /// <summary>
        /// Sent unchanged as the ServerEdition header on every request built through
        /// ExecuteWithToken or ExecuteWithToken_Old.
        /// </summary>
        private static string serverEdition = "release";

        /// <summary>
        /// The constructor is private, so Instance is the only way to obtain an object, and the
        /// field initializers below run once, on the first Instance access.
        /// </summary>
        private WebService()
        {
        }

        /// <summary>
        /// Resolved from the object container when the shared object is built; Execute&lt;T&gt;
        /// uses it to broadcast the Recheck and Invalid account messages when the server's
        /// tokenstatus header reports a problem.
        /// </summary>
        private IMessagingService messagingService = ObjectContainer.Resolve<IMessagingService>();

        /// <summary>
        /// Passed by the endpoint methods as the exception argument of ExecuteWithToken_Old; it is
        /// shared by all of them because it lives on the single shared object.
        /// </summary>
        WebServiceException ex;
        /// <summary>
        /// Static map from a full request address (path plus query string) to the time the next
        /// call to that address may go out; Execute&lt;T&gt; reads and updates it under a lock, so
        /// different query strings on the same path are spaced independently.
        /// </summary>
        private static IDictionary<string, DateTime> requestTime = new Dictionary<string, DateTime>();
        /// <summary>
        /// Minimum gap in milliseconds between two sends to the same address; Execute&lt;T&gt;
        /// delays a call by whatever part of this interval has not yet passed since the slot
        /// reserved for the previous call.
        /// </summary>
        private static int ddosTimeControl = 2300; // ms

        /// <summary>
        /// The POSTOP_SERVER environment variable overrides all three base addresses; when it is
        /// set, baseUrl, baseHttpsUrl and imageUrl hold the same value, and only when it is missing
        /// do they fall back to their separate defaults.
        /// </summary>
        private string baseUrl
            = Environment.GetEnvironmentVariable("POSTOP_SERVER") ?? "http://203.0.113.10";
        /// <summary>
        /// Execute prefixes every request address with this value, so changing it moves all
        /// traffic; BaseUrl does not expose this field.
        /// </summary>
        private string baseHttpsUrl
            = Environment.GetEnvironmentVariable("POSTOP_SERVER") ?? "https://203.0.113.10";

        /// <summary>
        /// Read once when the object is built and exposed through ImageUrl; no request in this
        /// class is sent against it.
        /// </summary>
        private readonly string imageUrl
            = Environment.GetEnvironmentVariable("POSTOP_SERVER") ?? "http://img.service.example";

        /// <summary>
        /// Relative list paths with no host part; any request address built from one is sent
        /// relative to baseHttpsUrl by Execute, like every other address here.
        /// </summary>
        public readonly string InProgressUrl = "/services/df/instance/started/list";
        public readonly string NotStartedUrl = "/services/df/instance/created/list";
        public readonly string TerminatedUrl = "/services/df/instance/ended/list";
        public readonly string SpecialFocusUrl = "/services/df/instance/favorite/list";

        /// <summary>
        /// Exposes baseUrl rather than baseHttpsUrl, so callers reading it may see a different host
        /// than the one Execute actually sends to when the environment variable is not set.
        /// </summary>
        public string BaseUrl
        {
            get { return this.baseUrl; }
        }

        public string ImageUrl
        {
            get { return this.imageUrl; }
        }

        /// <summary>
        /// Returns the shared object, building it on the first call; the check-then-create is not
        /// guarded by a lock.
        /// </summary>
        public static WebService Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = new WebService();
                }
                return instance;
            }
        }

        /// <summary>
        /// Builds and starts one HTTP call: a new handler and HttpClient per request, the host from
        /// baseHttpsUrl, the timeout in seconds, and the request's headers copied onto the client.
        /// If the request lists files, it always sends a multipart POST regardless of Method;
        /// otherwise it switches on the verb. The returned task is awaited by Execute&lt;T&gt;,
        /// which maps its exceptions to WebServiceException.
        /// </summary>
        private Task<SysNet.HttpResponseMessage> Execute(IHttpRequest request, int connectTime)
        {
            var clienthandler = new SysNet.HttpClientHandler();
            // Automatic lets the handler pick a client certificate from the platform store if the
            // server asks for one.
            clienthandler.ClientCertificateOptions = SysNet.ClientCertificateOption.Automatic;

            var client = new System.Net.Http.HttpClient(clienthandler);

            // request.Address already holds the service path and query string built by
            // QueryString, for example /services/co/hospitals?regionCode=11, so plain
            // concatenation gives the full URI.
            var uri = baseHttpsUrl + request.Address;

            // connectTime is a number of seconds: 35 by default from Execute<T>, 170 for the
            // upload calls; a request that runs longer is cancelled and Execute<T> reports it as a
            // possible timeout.
            client.Timeout = TimeSpan.FromSeconds(connectTime);

            // Headers go onto DefaultRequestHeaders of this client, which is used for one call
            // only, so they cannot leak into other requests; the token and ServerEdition headers
            // reach the server this way.
            foreach (var header in request.Headers)
            {
                client.DefaultRequestHeaders.Add(header.Key, header.Value);
            }

            // A non-empty file list wins over Method: UploadFollowupPicture and UploadAvatar add a
            // path to Files and are therefore always sent as multipart POSTs, and any Body is
            // ignored in this branch.
            if (request.Files != null && request.Files.Count > 0)
            {
                var fileSys = XLabs.Ioc.Resolver.Resolve<IFileSystem>();
                // The boundary is built from the current tick count, so each upload gets its own
                // boundary string.
                var content = new MultipartFormDataContent("Upload----" + DateTime.Now.Ticks.ToString());
                foreach (var s in request.Files)
                {
                    // Each path is read fully into memory through the file-system service resolved
                    // from the IoC resolver before it is wrapped in a stream; a large file is held
                    // in memory as a whole byte array.
                    var fileBytes = fileSys.ReadAllBytes(s);
                    string fileName = Path.GetFileName(s);
                    string name = Path.GetFileNameWithoutExtension(s);
                    var streamContent = new StreamContent(new MemoryStream(fileBytes));
                    streamContent.Headers.Add("Content-Type", "application/octet-stream");
                    // Every file is added under the same form field name, file, with its own file
                    // name taken from the path, so several files show up as repeated file parts.
                    content.Add(streamContent, "file", fileName);
                }

                return client.PostAsync(uri, content);
            }

            // Only GET, DELETE, POST and PUT are mapped; any other Method value falls out of the
            // switch to the exception below.
            switch (request.Method)
            {
                case Method.GET:
                    {
                        return client.GetAsync(uri);
                    }
                case Method.DELETE:
                    {
                        return client.DeleteAsync(uri);
                    }
                case Method.POST:
                    {
                        // A POST with no body is sent as a bare request message with no content,
                        // so no Content-Type goes out; this is how the many POST endpoints that
                        // carry only query pairs are sent.
                        if (string.IsNullOrEmpty(request.Body))
                        {
                            var httpMessage = new HttpRequestMessage(HttpMethod.Post, uri);
                            return client.SendAsync(httpMessage);
                        }
                        else
                        {
                            // The body is sent as UTF-8 text under request.ContentType, which is
                            // form-urlencoded for CreateSecurityRequestWithForm and whatever the
                            // request object holds by default for the JSON and template bodies.
                            return client.PostAsync(uri, new StringContent(request.Body, Encoding.UTF8, request.ContentType));
                        }
                    }
                case Method.PUT:
                    {
                        // Unlike POST, a PUT always carries content: a null body is replaced by an
                        // empty string, so PUT requests with only query pairs still send an empty
                        // body with the request's content type.
                        return client.PutAsync(uri, new StringContent(request.Body ?? string.Empty, Encoding.UTF8, request.ContentType));
                    }
            }
            // Reached only for a Method value outside the four cases above.
            throw new WebServiceException("未实现的REST方式");
        }

        /// <summary>
        /// Sends a request and returns the reply as a T. It first throttles per address, then
        /// awaits the private Execute and maps transport failures to WebServiceException. A 200
        /// reply is deserialized with Json.NET, or gives default(T) when the body is empty. Other
        /// replies go through the tokenstatus header check, then the status-code checks, and each
        /// ends in a WebServiceException except 204, which yields default(T).
        /// </summary>
        public async Task<T> Execute<T>(IHttpRequest request, int connectTime = 35)
        {
            SysNet.HttpResponseMessage response;

            DateTime prevTime;
            TimeSpan subTime;


            int delay = 0;
            // The lock guards only the timestamp bookkeeping; the actual wait happens after it is
            // released, so a delayed call to one address does not hold up calls to other
            // addresses.
            lock (requestTime)
            {
                if (requestTime.ContainsKey(request.Address))
                {
                    prevTime = requestTime[request.Address];
                    // The stored value is the time the previous call was allowed to go out, which
                    // may still lie in the future when calls are queued, so this difference can be
                    // negative.
                    subTime = DateTime.Now - prevTime;
                    if (subTime.TotalMilliseconds < ddosTimeControl)
                    {
                        // Example: the previous send went out at T and a new call comes at T+800
                        // ms, so the elapsed time is 800 and delay is 2300-800 = 1500. A third
                        // call at T+1000 sees the slot T+2300 stored by the second call, elapsed
                        // -1300, so delay is 3600 and it goes out at T+4600.
                        delay = ddosTimeControl - (int)subTime.TotalMilliseconds;
                    }
                    // Reserves this call's send time (now plus any delay) so the next caller
                    // measures its gap from when this one will actually be sent, not from when it
                    // arrived.
                    requestTime[request.Address] = DateTime.Now.AddMilliseconds(delay);
                }
                else
                {
                    // The first call to an address is sent at once and only records its time.
                    requestTime.Add(request.Address, DateTime.Now);
                }
            }
            if (delay > 0)
            {
                await System.Threading.Tasks.Task.Delay(delay);
            }

            try
            {
                // Every failure of the send is rewrapped as a WebServiceException with a fixed
                // network-failure message; the original exception is not attached, so callers see
                // only that text.
                response = await Execute(request, connectTime);
            }
            catch (System.Net.Http.HttpRequestException ex)
            {
                throw new WebServiceException("访问网络失败");
            }
            catch (System.Threading.Tasks.TaskCanceledException ex)
            {
                // HttpClient reports its timeout as a cancelled task, so this case gets a separate
                // message that mentions a possible timeout.
                throw new WebServiceException("访问网络失败（可能超时）");
            }
            catch (Exception ee)
            {
                throw new WebServiceException("访问网络失败");
            }

            // The body is read as text before the status check because the 200 branch deserializes
            // it and the client-error branch uses it as the exception message.
            string result = await response.Content.ReadAsStringAsync();
            // Only 200 counts as success here; other 2xx codes fall through to the checks below,
            // where 204 returns default(T) and the rest end in the final generic exception.
            if (response.StatusCode == Net.HttpStatusCode.OK)
            {
                T o = default(T);
                try
                {
                    // An empty 200 body skips deserialization and returns default(T): null for
                    // reference types, 0 for int as in GetUnConfirmDoctorInviteCount.
                    if (!string.IsNullOrEmpty(result))
                    {
                        // Json.NET cannot parse raw text such as ok as a JSON document, so for
                        // string results the body is wrapped in single quotes, which Json.NET
                        // accepts as a string literal: ok becomes 'ok' and deserializes to ok.
                        if (typeof(T) == typeof(string))
                        {
                            result = "'" + result + "'";
                        }
                        // With NullValueHandling.Ignore, JSON properties whose value is null are
                        // skipped during deserialization, so the matching members keep the values
                        // the model's constructor gave them.
                        var settings = new JsonSerializerSettings()
                        {
                            NullValueHandling = NullValueHandling.Ignore
                        };

                        o = JsonConvert.DeserializeObject<T>(result, settings);
                    }
                }
                catch (Exception ex)
                {
                    // A body that does not match T surfaces as a WebServiceException whose text is
                    // a fixed prefix plus Json.NET's message.
                    throw new WebServiceException("序列化出错" + ex.Message);
                }
                finally
                {
                    // The finally disposes the response on both paths, after the body has already
                    // been read into result.
                    response.Dispose();
                }
                return o;
            }

            // Reached for every non-200 status; the tokenstatus header, matched
            // case-insensitively, is checked before the status codes, so a token problem wins over
            // any status-specific message.
            foreach (var k in response.Headers)
            {
                if (k.Key.ToLower().Equals("tokenstatus")) // Token状态
                {
                    // The header may carry several values; only the first one decides what
                    // happens.
                    var tokenStatus = k.Value.ToList();
                    // Value 6 means the token has expired: the stored token is deleted, the cached
                    // one is cleared, a Recheck account message is sent, and the call fails.
                    if (tokenStatus[0].Equals("6")) //Token已过期
                    {
                        var dbservice = ObjectContainer.Resolve<IDBService>();
                        // The database service may be unresolved; deleting the stored token is
                        // then skipped, but the in-memory copy is still cleared below.
                        if(dbservice != null)
                        {
                            dbservice.DeleteUserToken();
                        }              
                        // Clearing the cache makes the next UserTokenTable read rebuild the token
                        // from the database or by device, which is how a later request picks up a
                        // new token.
                        this.UserTokenTable = null;
                        this.messagingService.Send(AccountMessage.Instance, "Recheck");
                        throw new WebServiceException("Token 不存在，请重新登陆");
                    }
                    else
                    {
                        // Any first value other than 0 or 6 is treated as the account being signed
                        // in elsewhere: an Invalid message is sent and the call fails, while the
                        // cached token is kept.
                        if (!tokenStatus[0].Equals("0"))
                        {
                            this.messagingService.Send(AccountMessage.Instance, "Invalid");     
                            throw new WebServiceException("账号异常：您的账号已经在其他地方登录，请重新登录");
                        }
                    }
                }
            }

            // These checks run only when no tokenstatus header stopped the call earlier; 504 and
            // 500 each get a fixed message and the body is not used.
            if (response.StatusCode == Net.HttpStatusCode.GatewayTimeout)
            {
                throw new WebServiceException("服务器超时");
            }
            if (response.StatusCode == Net.HttpStatusCode.InternalServerError)
            {
                throw new WebServiceException("服务器内部错误");
            }
            // 204 is the one non-200 status that does not throw; it gives null, 0 or the default
            // value of T.
            if (response.StatusCode == Net.HttpStatusCode.NoContent)
            {
                return default(T);
            }
            // For these client errors the server's body text becomes the exception message
            // verbatim; an empty body is replaced by a fixed text followed by the status name, for
            // example a fixed prefix plus NotFound.
            if (response.StatusCode == Net.HttpStatusCode.BadRequest ||
                response.StatusCode == Net.HttpStatusCode.ExpectationFailed || response.StatusCode == Net.HttpStatusCode.Gone ||
                response.StatusCode == Net.HttpStatusCode.NotFound || response.StatusCode == Net.HttpStatusCode.PreconditionFailed ||
                response.StatusCode == Net.HttpStatusCode.Forbidden || response.StatusCode == Net.HttpStatusCode.Unauthorized)
            {
                // The throw inside this try is caught by its own catch and rethrown as a new
                // WebServiceException with the same Message, so callers get the same text either
                // way.
                try
                {
                    string str = result;
                    if (string.IsNullOrEmpty(str))
                    {
                        str = "未知错误1\n" + response.StatusCode.ToString();
                    }
                    throw new WebServiceException(str);
                }
                catch (Exception ex)
                {
                    throw new WebServiceException(ex.Message);
                }
            }
            // Any status not handled above, such as 502 or 409, ends here with a generic message
            // after the response is disposed.
            response.Dispose();
            throw new WebServiceException("未知错误2");
        }
        /// <summary>
        /// Adds the same token and ServerEdition headers as ExecuteWithToken and then defers to
        /// Execute&lt;T&gt;; almost every endpoint below goes through this method.
        /// </summary>
        public Task<T> ExecuteWithToken_Old<T>(IHttpRequest request, WebServiceException e, int connectTime = 35)
        {
            // Reading UserTokenTable can trigger a blocking token fetch from the server on the
            // first call or after the token has been cleared, so even the login and register calls
            // carry a token header.
            request.Headers.Add("token", this.UserTokenTable.Token);
            request.Headers.Add("ServerEdition", serverEdition);
            return this.Execute<T>(request, connectTime);
        }

        /// <summary>
        /// Adds the current token and the edition header to the request and sends it through
        /// Execute&lt;T&gt;. The headers are added to the caller's request object, so each request
        /// should be sent through this method only once.
        /// </summary>
        public Task<T> ExecuteWithToken<T>(IHttpRequest request, int connectTime = 35)
        {
            request.Headers.Add("token", this.UserTokenTable.Token);
            request.Headers.Add("ServerEdition", serverEdition);
            return this.Execute<T>(request, connectTime);
        }

        /// <summary>
        /// Cached token record; null means it has not been loaded yet or was cleared after an
        /// expired-token reply, and the getter rebuilds it on the next read.
        /// </summary>
        private UserTokenTable userTokenTable;

        /// <summary>
        /// Lazily supplies the token record. The getter reads it from the database service if one
        /// is registered; otherwise, or if none is stored, it asks the server for a token from the
        /// device info. It writes the result back to the database and caches it, and any failure
        /// becomes an Exception with a fixed prefix followed by the inner message.
        /// </summary>
        public UserTokenTable UserTokenTable
        {
            get
            {
                try
                {
                    if (userTokenTable == null)
                    {
                        // The database service is optional: when it is not registered, the token
                        // is always fetched from the server and never persisted.
                        var db = ObjectContainer.Resolve<IDBService>();
                        UserTokenTable t = null;
                        if (db != null)
                        {
                            t = db.GetUserToken();
                        }
                        if (t == null)
                        {
                            // Device info is required only when no stored token exists; a null
                            // device stops the load with its own message.
                            var device = ObjectContainer.Resolve<IDeviceService>().Get();
                            if (device == null)
                            {
                                throw new Exception("无法获取设备信息");
                            }

                            t = new UserTokenTable();
                            // Blocks the current thread until the token request completes,
                            // including any throttle delay; GetTokenByDevice uses Execute<string>
                            // directly, so this fetch does not read UserTokenTable again.
                            t.Token = this.GetTokenByDevice(device).Result;
                            t.AppVersion = device.AppVersion;
                            // The stored user type is the device's app type enum value plus one,
                            // so an AppType of 0 is stored as 1.
                            t.UserType = (int)device.AppType + 1;
                        }
                        // The record is saved back to the database on every load, including when
                        // it was just read from it.
                        if (db != null)
                        {
                            db.SetUserToken(t);
                        }

                        userTokenTable = t;
                    }
                }
                catch (Exception e)
                {
                    throw new Exception("获取Token失败：" + e.Message);
                }
                return userTokenTable;
            }

            // Assigning null forces the next get to reload; Execute<T> does this when the server
            // reports an expired token.
            set
            {
                userTokenTable = value;
            }
        }

        /// <summary>
        /// Builds a request under /services/secu/ whose only payload is the body; no query pairs
        /// are added, so the address ends with a lone question mark.
        /// </summary>
        private IHttpRequest CreateTokenRequestAddBody(string methodName, Method methodType, string param)
        {
            return this.CreateRequestAddBody("/services/secu/", methodName, methodType, param);
        }

        /// <summary>
        /// Serializes the whole Device object to JSON and POSTs it to /services/secu/token,
        /// returning the token text from the reply.
        /// </summary>
        public Task<string> GetTokenByDevice(Device device)
        {
            return Task.Run(() =>
            {
                var json = JsonConvert.SerializeObject(device);
                var request = this.CreateTokenRequestAddBody("token", Method.POST, json);
                // Goes through Execute<T> without the token headers, since this call is what
                // produces the token in the first place.
                return this.Execute<string>(request);
            });
        }

        #region 创建方法
        /// <summary>
        /// Joins the service path and method name into the address and appends the parameter pairs;
        /// the verb is stored for Execute to switch on, and no body is set.
        /// </summary>
        private IHttpRequest CreateRequest(string methodPath, string methodName, Method methodType, params string[] @params)
        {
            var request = new HttpRequest(methodPath + methodName, methodType);
            request.Address = QueryString(request.Address, @params);
            return request;
        }

        /// <summary>
        /// Appends encoded key=value pairs to an address. It starts with a question mark, or an
        /// ampersand if the address already has one, and skips any entry without an equals sign.
        /// Example: /services/co/hospitals with regionCode=11 and key=a+b gives
        /// /services/co/hospitals?regionCode=11&amp;key=a%2Bb. With no usable pairs the address
        /// keeps a trailing question mark, as in /services/co/departments?.
        /// </summary>
        private string QueryString(string address, params string[] @params)
        {
            var sb = new StringBuilder();
            if (address.IndexOf("?") <= -1)
            {
                sb.Append("?");
            }
            else
            {
                sb.Append("&");
            }

            foreach (var p in @params)
            {
                // Entries without an equals sign, including the string.Empty passed by several
                // endpoints, are dropped, so a caller can pass an empty entry to send no pairs.
                var sprr = p.IndexOf("=");
                if (sprr <= -1)
                {
                    continue;
                }
                sb.Append(string.Format("{0}&", UrlEncode(p)));
            }
            // Removes the ampersand left after the last pair; a lone question mark is not trimmed,
            // and when the address already held one and no pairs were added, the address comes
            // back unchanged.
            return address + sb.ToString().TrimEnd(new char[] { '&' });
        }
        /// <summary>
        /// Encodes only the value half of one key=value entry. The split is at the first equals
        /// sign and the key is kept as written. Only plus, hash, ampersand and equals in the value
        /// are percent-encoded; spaces, non-ASCII text and percent signs pass through raw. Example:
        /// comment=a&amp;b=c becomes comment=a%26b%3Dc, so the value cannot split into extra pairs.
        /// </summary>
        private string UrlEncode(string url)
        {
            var sp = url.IndexOf("=");
            if (sp <= -1)
            {
                return url;
            }

            // The key keeps its trailing equals sign, so key plus value rebuilds the entry with
            // only the value changed.
            var key = url.Substring(0, sp + 1);
            var val = url.Substring(sp + 1);
            // Plus goes first because a raw plus in a query value is read as a space by many
            // servers; none of the replacements inserts one of the other escaped characters, so
            // the order does not change the result.
            val = val.Replace("+", "%2B");
            val = val.Replace("#", "%23");
            val = val.Replace("&", "%26");
            val = val.Replace("=", "%3D");
            return key + val;
        }

        /// <summary>
        /// Same as CreateRequest but also sets a body, which Execute sends as UTF-8 content for
        /// POST and PUT, while the parameter pairs still travel in the query string.
        /// </summary>
        private IHttpRequest CreateRequestAddBody(string methodPath, string methodName, Method methodType,
            string body, params string[] @params)
        {
            var request = new HttpRequest(methodPath + methodName, methodType);
            request.Body = body;
            request.Address = QueryString(request.Address, @params);
            return request;
        }

        /// <summary>
        /// Builds a POST that Execute sends as multipart form data because Files is set;
        /// ContentType is blanked since multipart content sets its own.
        /// </summary>
        private IHttpRequest CreateRequestWithFile(string methodPath, string methodName, List<string> files, params string[] @params)
        {
            var request = new HttpRequest(methodPath + methodName, Method.POST);
            request.Files = files;
            request.ContentType = String.Empty;
            request.Address = QueryString(request.Address, @params);
            return request;
        }

        /// <summary>
        /// Shortcut for the /services/co/ common endpoints; the verb defaults to GET.
        /// </summary>
        private IHttpRequest CreateCommonRequest(string methodName, Method methodType = Method.GET, params string[] @params)
        {
            return this.CreateRequest("/services/co/", methodName, methodType, @params);
        }

        /// <summary>
        /// Body-only variant for /services/co/; no query pairs are appended, so the address ends
        /// with a question mark.
        /// </summary>
        private IHttpRequest CreateCommonRequestAddBody(string methodName, Method methodType, string param)
        {
            return this.CreateRequestAddBody("/services/co/", methodName, methodType, param);
        }
        #endregion

        #region 公共接口
        //获取医院列表
        public Task<List<Hospital>> GetHospitals(string regionCode)
        {
            // Task.Run with a lambda that returns a Task<T> unwraps it, so the returned task
            // completes with the list, and token or network exceptions fault that task instead of
            // throwing at the call site.
            return Task.Run(() =>
            {
                // A null regionCode still sends the pair, as regionCode= with an empty value,
                // because the entry contains an equals sign.
                var request = this.CreateCommonRequest("hospitals", Method.GET, "regionCode=" + regionCode);
                return this.ExecuteWithToken_Old<List<PostOp.Shared.Models.Hospital>>(request, ex);
            });
        }

        //返回部分科室信息
        public Task<List<DictItem>> GetDepartments()
        {
            return Task.Run(() =>
            {
                // No pairs are given, so the request goes to /services/co/departments? with a lone
                // question mark.
                var request = this.CreateCommonRequest("departments");
                return this.ExecuteWithToken_Old<List<PostOp.Shared.Models.DictItem>>(request, ex);
            });
        }

        //获取职称
        public Task<List<DictItem>> GetTitles()
        {
            return Task.Run(() =>
            {
                // Same shape as GetDepartments: a parameterless GET whose address ends in titles?.
                var request = this.CreateCommonRequest("titles");
                return this.ExecuteWithToken_Old<List<PostOp.Shared.Models.DictItem>>(request, ex);
            });
        }

        //获取更新信息
        public Task<AppUpdateInformation> CheckAppUpdate()
        {
            return Task.Run(() =>
            {
                // A parameterless GET to /services/co/update/check? whose JSON reply is mapped
                // onto AppUpdateInformation.
                var request = this.CreateCommonRequest("update/check");
                return this.ExecuteWithToken_Old<AppUpdateInformation>(request, ex);
            });
        }

        //创建医院

        public Task<Hospital> CreateCustomHospital(string regionCode, string hospitalName)
        {
            return Task.Run(() =>
            {
                // A POST with no body: both values travel in the query string, so Execute sends a
                // bare request message with no content.
                var request = this.CreateCommonRequest("hospital", Method.POST, "regionCode=" + regionCode, "hospitalName=" + hospitalName);
                return this.ExecuteWithToken_Old<PostOp.Shared.Models.Hospital>(request, ex);
            });
        }


        //搜索医院
        public Task<List<Hospital>> SearchHospitalList(string regionCode, string key)
        {
            return Task.Run(() =>
            {
                // Same path as GetHospitals with an extra key pair; a key containing an ampersand
                // or equals sign is escaped by UrlEncode and stays one value.
                var request = this.CreateCommonRequest("hospitals", Method.GET, "regionCode=" + regionCode, "key=" + key);
                return this.ExecuteWithToken_Old<List<PostOp.Shared.Models.Hospital>>(request, ex);
            });
        }
        #endregion

        /// <summary>
        /// Shortcut for the /services/df/ endpoints used by the doctor follow-up calls below.
        /// </summary>
        private IHttpRequest CreateDoctorFollowupRequest(string methodName, Method methodType, params string[] @params)
        {
            return this.CreateRequest("/services/df/", methodName, methodType, @params);
        }

        /// <summary>
        /// Body variant for /services/df/ that, unlike CreateCommonRequestAddBody, also appends
        /// query pairs.
        /// </summary>
        private IHttpRequest CreateDoctorFollowupAddBody(string methodName, Method methodType, string body, params string[] @params)
        {
            return this.CreateRequestAddBody("/services/df/", methodName, methodType, body, @params);
        }
        /// <summary>
        /// 结束随访
        /// </summary>
        /// <param name="followupInstanceId"></param>
        /// <param name="terminateType">结束原因</param>
        /// <param name="terminateComment">结束意见</param>
        public Task<string> TerminateFollowup(long followupInstanceId, long terminateType, string terminateComment)
        {
            return Task.Run(() =>
            {
                // The instance id is sent under the key caseId, and the free-text comment goes in
                // the query string, encoded only for plus, hash, ampersand and equals.
                var req = CreateDoctorFollowupRequest("fup/terminate", Method.POST
                    , "caseId=" + followupInstanceId
                    , "terminateType=" + terminateType
                    , "terminateComment=" + terminateComment);
                return this.ExecuteWithToken_Old<string>(req, ex);
            });
        }

        public Task<string> AddFollowUpTemplate(int teamId, string patientName, string mobile, string admissionNumber, string operationNames, string diseasNames, string operationDate, string template, string pathologyNames, long sex, string birthday)
        {
            return Task.Run(() =>
            {
                // The template text is the POST body and every patient field is a query pair; sex
                // is a long and is sent as its decimal text.
                var req = CreateDoctorFollowupAddBody("template", Method.POST, template
                    , "teamId=" + teamId
                    , "patientName=" + patientName
                    , "mobile=" + mobile
                    , "admissionNumber=" + admissionNumber
                    , "operationNames=" + operationNames
                    , "diseaseNames=" + diseasNames
                    , "operationDate=" + operationDate
                    , "pathologyNames=" + pathologyNames
                    , "sex=" + sex
                    , "birthday=" + birthday);
                return this.ExecuteWithToken_Old<string>(req, ex);
            });
        }

        public Task<string> UpdateFollowUpTemplate(int insId, int teamId, string patientName, string mobile, string admissionNumber, string operationNames, string diseasNames, string operationDate, string template, string pathologyNames, long sex, string birthday)
        {
            return Task.Run(() =>
            {
                // Same pairs as AddFollowUpTemplate plus followupInstanceId, sent with PUT to the
                // same template path, so an empty template still goes out as an empty body.
                var req = CreateDoctorFollowupAddBody("template", Method.PUT, template
                    , "followupInstanceId=" + insId
                    , "teamId=" + teamId
                    , "patientName=" + patientName
                    , "mobile=" + mobile
                    , "admissionNumber=" + admissionNumber
                    , "operationNames=" + operationNames
                    , "diseaseNames=" + diseasNames
                    , "operationDate=" + operationDate
                    , "pathologyNames=" + pathologyNames
                    , "sex=" + sex
                    , "birthday=" + birthday);
                return this.ExecuteWithToken_Old<string>(req, ex);
            });
        }

        /// <summary>
        /// 获取随访项
        /// </summary>
        /// <param name="category"></param>
        /// <returns></returns>
        public Task<List<FollowupItem>> GetDoneFollowupItemList(int category, int pageNumber, int pageSize)
        {
            return Task.Run(() =>
            {
                // Paged GET of finished items; numbers are sent as decimal text, for example
                // category=2&pageNumber=1&pageSize=20.
                var req = CreateDoctorFollowupRequest("items/done", Method.GET
                    , "category=" + category
                    , "pageNumber=" + pageNumber
                    , "pageSize=" + pageSize);
                return this.ExecuteWithToken_Old<List<FollowupItem>>(req, ex);
            });
        }

        public Task<List<FollowupItem>> GetDoneFollowupItemList(int category, int feedbackLevel, int pageNumber, int pageSize)
        {
            return Task.Run(() =>
            {
                // Overload that also filters by feedbackLevel, placed between category and the
                // paging pairs.
                var req = CreateDoctorFollowupRequest("items/done", Method.GET
                    , "category=" + category
                    , "feedbackLevel=" + feedbackLevel
                    , "pageNumber=" + pageNumber
                    , "pageSize=" + pageSize);
                return this.ExecuteWithToken_Old<List<FollowupItem>>(req, ex);
            });
        }

        /// <summary>
        /// 获取随访项
        /// </summary>
        /// <param name="category"></param>
        /// <returns></returns>
        public Task<List<FollowupItem>> GetTodoFollowupItemList(int category, int pageNumber, int pageSize)
        {
            return Task.Run(() =>
            {
                var req = CreateDoctorFollowupRequest("items/todo", Method.GET
                    , "category=" + category
                    , "pageNumber=" + pageNumber
                    , "pageSize=" + pageSize);
                return this.ExecuteWithToken_Old<List<FollowupItem>>(req, ex);
            });
        }

        /// <summary>
        /// 获取随访项
        /// </summary>
        /// <param name="category"></param>
        /// <param name="isExpired"></param>
        /// <returns></returns>
        public Task<List<FollowupItem>> GetTodoFollowupItemList(int category, bool isExpired, int pageNumber, int pageSize)
        {
            return Task.Run(() =>
            {
                // A bool concatenated into a string gives True or False with a capital first
                // letter, so this sends isExpired=True or isExpired=False.
                var req = CreateDoctorFollowupRequest("items/todo", Method.GET
                    , "category=" + category
                    , "isExpired=" + isExpired
                    , "pageNumber=" + pageNumber
                    , "pageSize=" + pageSize);

                return this.ExecuteWithToken_Old<List<FollowupItem>>(req, ex);
            });
        }

        public Task<Case> GetFollowupInstanceSummaryById(long followupInstanceId)
        {
            return Task.Run(() =>
            {
                // Reads the summary of one instance, sent under the key followupInstanceId.
                var req = CreateDoctorFollowupRequest("instance/summary", Method.GET,
                    "followupInstanceId=" + followupInstanceId
                    );
                return this.ExecuteWithToken_Old<Case>(req, ex);
            });
        }
		
        public Task<Case> GetTeamPatientById(long caseId)
        {
            return Task.Run(() =>
            {
                // Reads one case by id from patient/case; the reply is mapped onto Case like the
                // summary above.
                var req = CreateDoctorFollowupRequest("patient/case", Method.GET,
                    "caseId=" + caseId
                    );
                return this.ExecuteWithToken_Old<Case>(req, ex);
            });
        }
        /// <summary>
        /// 获取随访模板
        /// </summary>
        /// <param name="teamId"></param>
        /// <param name="operationNames">手术CODE</param>
        /// <param name="diseaseNames">疾病CODE</param>
        /// <returns></returns>
        public Task<string> GetFollowupTemplate(int teamId, string operationNames, string diseaseNames, string pathologyNames = "")
        {
            return Task.Run(() =>
            {
                IHttpRequest req;
                // A blank or whitespace pathologyNames is left out of the query entirely rather
                // than sent as an empty value.
                if (string.IsNullOrWhiteSpace(pathologyNames))
                {
                    req = CreateDoctorFollowupRequest("template", Method.GET
                        , "teamId=" + teamId
                        , "operationNames=" + operationNames
                        , "diseaseNames=" + diseaseNames);
                }
                else
                {
                    req = CreateDoctorFollowupRequest("template", Method.GET
                         , "teamId=" + teamId
                         , "operationNames=" + operationNames
                         , "diseaseNames=" + diseaseNames
                         , "pathologyNames=" + pathologyNames
                     );
                }
                return this.ExecuteWithToken_Old<string>(req, ex);
            });
        }

        /// <summary>
        /// 预览随访模板
        /// </summary>
        /// <param name="followupInstanceId"></param>
        /// <returns></returns>
        public Task<string> GetPreviewTemplate(long followupInstanceId)
        {
            return Task.Run(() =>
            {
                // The id is sent under the key caseId, even though the parameter is named
                // followupInstanceId.
                var req = CreateDoctorFollowupRequest("preview", Method.GET, "caseId=" + followupInstanceId.ToString());
                return this.ExecuteWithToken_Old<string>(req, ex);
            });
        }

        /// <summary>
        /// 内容模板（已开启）
        /// </summary>
        /// <param name="followupInstanceId"></param>
        /// <returns></returns>
        public Task<string> GetRealPreviewTemplate(long followupInstanceId)
        {
            return Task.Run(() =>
            {
                // Unlike GetPreviewTemplate, this call sends the id under followupInstanceId to
                // instance/template.
                var req = CreateDoctorFollowupRequest("instance/template", Method.GET, "followupInstanceId=" + followupInstanceId.ToString());
                return this.ExecuteWithToken_Old<string>(req, ex);
            });
        }

        /// <summary>
        /// 未确认删除
        /// </summary>
        /// <param name="followupInstanceId"></param>
        /// <returns></returns>
        public Task<string> DeleteUnConfirmedFollowup(long followupInstanceId)
        {
            return Task.Run(() =>
            {
                // A DELETE with the id in the query string; DELETE requests never carry a body in
                // Execute.
                var req = CreateDoctorFollowupRequest("fup", Method.DELETE, "followupInstanceId=" + followupInstanceId);
                return this.ExecuteWithToken_Old<string>(req, ex);
            });
        }

        /// <summary>
        /// 开始随访
        /// </summary>
        /// <param name="followupInstanceId"></param>
        /// <returns></returns>
        public Task<string> StartFollowup(long followupInstanceId, string patientName, string operationDate, string admissionNumber)
        {
            return Task.Run(() =>
            {
                // A POST with no body whose patient name, operation date and admission number
                // travel as query pairs.
                var req = CreateDoctorFollowupRequest("fup/start", Method.POST
                    , "followupInstanceId=" + followupInstanceId
                    , "patientName=" + patientName
                    , "operationDate=" + operationDate
                    , "admissionNumber=" + admissionNumber);

                return this.ExecuteWithToken_Old<string>(req, ex);
            });
        }

        public Task<List<PatientsStatistics>> GetInstanceCountForFollowupStatus()
        {
            return Task.Run(() =>
            {
                // Parameterless GET; the address ends in instance/count/status? and the reply is a
                // list of statistic rows.
                var req = CreateDoctorFollowupRequest("instance/count/status", Method.GET);
                return this.ExecuteWithToken_Old<List<PatientsStatistics>>(req, ex);
            });
        }
        

        public Task<List<PatientsStatistics>> GetCountForPostOpPage()
        {
            return Task.Run(() =>
            {
                // Parameterless GET of the portal counts from instance/count/portal?.
                var req = CreateDoctorFollowupRequest("instance/count/portal", Method.GET);
                return this.ExecuteWithToken_Old<List<PatientsStatistics>>(req, ex);
            });
        }
        /// <summary>
        /// 按病种统计患者人数
        /// </summary>
        /// <returns></returns>
        /// 
        public Task<List<PatientsStatistics>> GetInstanceCountByDisease()
        {
            return Task.Run(() =>
            {
                // Parameterless GET of counts grouped by disease.
                var req = CreateDoctorFollowupRequest("instance/count/disease", Method.GET);
                return this.ExecuteWithToken_Old<List<PatientsStatistics>>(req, ex);
            });
        }

        public Task<List<PatientsStatistics>> GetInstanceCountByOperation()
        {
            return Task.Run(() =>
            {
                // Parameterless GET of counts grouped by operation.
                var req = CreateDoctorFollowupRequest("instance/count/operation", Method.GET);
                return this.ExecuteWithToken_Old<List<PatientsStatistics>>(req, ex);
            });
        }
        /// <summary>
        /// 按照手术日期统计患者人数
        /// </summary>
        /// <returns></returns>
        public Task<List<PatientsStatistics>> GetInstanceCountByPostOpDate()
        {
            return Task.Run(() =>
            {
                // Parameterless GET of counts grouped by operation date.
                var req = CreateDoctorFollowupRequest("instance/count/postOpDate", Method.GET);
                return this.ExecuteWithToken_Old<List<PatientsStatistics>>(req, ex);
            });
        }
        /// <summary>
        /// 待办随访列表
        /// </summary>
        /// <param name="pageNum"></param>
        /// <param name="pageSize"></param>
        /// <returns></returns>
        public Task<List<Case>> GetUnhandledFollowupItemGroupList(int pageNum, int pageSize)
        {
            return Task.Run(() =>
            {
                // Paged list; pageNum is sent under the key pageNumber.
                var req = CreateDoctorFollowupRequest("instance/task/list", Method.GET
                    , "pageNumber=" + pageNum
                    , "pageSize=" + pageSize);
                return this.ExecuteWithToken_Old<List<Case>>(req, ex);
            });
        }
        /// <summary>
        /// 过期随访列表
        /// </summary>
        /// <param name="pageNum"></param>
        /// <param name="pageSize"></param>
        /// <returns></returns>
        public Task<List<Case>> GetExpiredFollowupItemGroupList(int pageNum, int pageSize)
        {
            return Task.Run(() =>
            {
                // Paged list of expired instances with the same pageNumber and pageSize pairs.
                var req = CreateDoctorFollowupRequest("instance/expired/list", Method.GET
                    , "pageNumber=" + pageNum
                    , "pageSize=" + pageSize);
                return this.ExecuteWithToken_Old<List<Case>>(req, ex);
            });
        }
        /// <summary>
        /// 上周随访列表
        /// </summary>
        /// <returns></returns>
        public Task<List<Case>> GetLaskWeekFollowupItemGroupList()
        {
            return Task.Run(() =>
            {
                // Parameterless list; because the address is fixed, the 2300 ms per-address
                // spacing applies to every call of this method.
                var req = CreateDoctorFollowupRequest("instance/lastWeek/list", Method.GET);
                return this.ExecuteWithToken_Old<List<Case>>(req, ex);
            });
        }
        /// <summary>
        /// 上周已完成随访列表
        /// </summary>
        /// <returns></returns>
        public Task<List<Case>> GetLaskWeekDoneFollowupItemGroupList()
        {
            return Task.Run(() =>
            {
                // Parameterless list of last week's finished instances.
                var req = CreateDoctorFollowupRequest("instance/lastWeekDone/list", Method.GET);
                return this.ExecuteWithToken_Old<List<Case>>(req, ex);
            });
        }

        /// <summary>
        /// 本周随访列表
        /// </summary>
        /// <returns></returns>
        public Task<List<Case>> GetThisWeekFollowupItemGroupList()
        {
            return Task.Run(() => {
                // Parameterless list of this week's instances.
                var req = CreateDoctorFollowupRequest("instance/thisWeek/list", Method.GET);
                return this.ExecuteWithToken_Old<List<Case>>(req, ex);
            });
        }

        /// <summary>
        /// 本周已完成随访列表
        /// </summary>
        /// <returns></returns>
        public Task<List<Case>> GetThisWeekDoneFollowupItemGroupList()
        {
            return Task.Run(() => {
                // Parameterless list of this week's finished instances.
                var req = CreateDoctorFollowupRequest("instance/thisWeekDone/list", Method.GET);
                return this.ExecuteWithToken_Old<List<Case>>(req, ex);
            });
        }

        /// <summary>
        /// 下周随访列表
        /// </summary>
        /// <returns></returns>
        public Task<List<Case>> GetNextWeekFollowupItemGroupList()
        {
            return Task.Run(() => {
                // Parameterless list of next week's instances.
                var req = CreateDoctorFollowupRequest("instance/nextWeek/list", Method.GET);
                return this.ExecuteWithToken_Old<List<Case>>(req, ex);
            });
        }
        /// <summary>
        /// 病历特别关注列表
        /// </summary>
        /// <param name="pageNum"></param>
        /// <param name="pageSize"></param>
        /// <returns></returns>
        public Task<List<Case>> GetInstanceFavoriteList(int pageNum, int pageSize)
        {
            return Task.Run(() =>
            {
                // Paged favorite list returned as a plain List<Case>, unlike the PageableDto lists
                // below.
                var req = CreateDoctorFollowupRequest("instance/favorite/list", Method.GET
                , "pageNumber=" + pageNum
                , "pageSize=" + pageSize);
                return this.ExecuteWithToken_Old<List<Case>>(req, ex);
            });
        }
        /// <summary>
        /// 待开始病历列表
        /// </summary>
        /// <returns></returns>
        public Task<PageableDto<Case>> GetInstanceCreatedList(int pageNum, int pageSize)
        {
            return Task.Run(() =>
            {
                // Paged list wrapped in PageableDto, so the reply JSON must have the paging
                // wrapper's shape, not a bare array.
                var req = CreateDoctorFollowupRequest("instance/list/created", Method.GET
                    , "pageNumber=" + pageNum
                    , "pageSize=" + pageSize);
                return this.ExecuteWithToken_Old<PageableDto<Case>>(req, ex);
            });
        }
        /// <summary>
        /// 开始病历列表
        /// </summary>
        /// <returns></returns>
        public Task<PageableDto<Case>> GetInstanceStartedList(int pageNum, int pageSize)
        {
            return Task.Run(() =>
            {
                // Started instances, paged and wrapped like GetInstanceCreatedList.
                var req = CreateDoctorFollowupRequest("instance/list/started", Method.GET
                    , "pageNumber=" + pageNum
                    , "pageSize=" + pageSize);
                return this.ExecuteWithToken_Old<PageableDto<Case>>(req, ex);
            });
        }
        /// <summary>
        /// 归档病历列表
        /// </summary>
        /// <returns></returns>
        public Task<PageableDto<Case>> GetInstanceEndedList(int pageNum, int pageSize)
        {
            return Task.Run(() =>
            {
                // Ended instances, paged and wrapped like GetInstanceCreatedList.
                var req = CreateDoctorFollowupRequest("instance/list/ended", Method.GET
                    , "pageNumber=" + pageNum
                    , "pageSize=" + pageSize);
                return this.ExecuteWithToken_Old<PageableDto<Case>>(req, ex);
            });

        }
        /// <summary>
        /// 获取团队病人列表
        /// </summary>
        /// <returns></returns>
        public Task<PageableDto<Case>> GetTeamPatientsByUrl(string url, int pageNum, int pageSize)
        {
            // Splits a caller-supplied URL at its first question mark into a path and a query
            // part, then rebuilds it with paging pairs. Example:
            // /services/df/team/patients?teamId=5 with page 1 and size 20 becomes
            // /services/df/team/patients?teamId=5&pageNumber=1&pageSize=20. A URL without a
            // question mark gets only the paging pairs, because the empty query part has no equals
            // sign and is skipped.
            return Task.Run(() =>
            {
                string address, querystring;
                var sp = url.IndexOf("?");
                if (sp <= -1)
                {
                    address = url;
                    querystring = string.Empty;
                }
                else
                {
                    address = url.Substring(0, sp);
                    querystring = url.Substring(sp + 1);
                }

                // The path is passed as methodPath with an empty method name, so the URL's path is
                // used verbatim and must begin with the service prefix it needs.
                var req = CreateRequest(address, string.Empty, Method.GET
                    , querystring
                    , "pageNumber=" + pageNum
                    , "pageSize=" + pageSize
                    );
                
                return this.ExecuteWithToken_Old<PageableDto<Case>>(req, ex);
            });
        }
       
        /// <summary>
        /// 特别关注病历的动态
        /// </summary>
        /// <param name="pageNum"></param>
        /// <param name="pageSize"></param>
        /// <returns></returns>
        public Task<List<FollowupDynamic>> GetFavoriteFollowupDynamic(int pageNum, int pageSize)
        {
            return Task.Run(() =>
            {
                // Paged dynamics of favorite instances; the reply is a plain list.
                var req = CreateDoctorFollowupRequest("favorite/dynamic/list", Method.GET
                    , "pageNumber=" + pageNum
                    , "pageSize=" + pageSize);

                return this.ExecuteWithToken_Old<List<FollowupDynamic>>(req, ex);
            });
        }

        public Task<List<FollowupDynamic>> GetFollowupDynamic(int pageNum, int pageSize)
        {
            return Task.Run(() =>
            {
                // Paged dynamics list from dynamic/list with pageNumber and pageSize.
                var req = CreateDoctorFollowupRequest("dynamic/list", Method.GET
                    , "pageNumber=" + pageNum
                    , "pageSize=" + pageSize);

                return this.ExecuteWithToken_Old<List<FollowupDynamic>>(req, ex);
            });
        }

        /// <summary>
        /// 根据病历id，获取动态
        /// </summary>
        /// <param name="followupInstanceId"></param>
        /// <param name="pageNum"></param>
        /// <param name="pageSize"></param>
        /// <returns></returns>
        public Task<List<FollowupDynamic>> GetDynamicByInstance(long followupInstanceId, int pageNum, int pageSize)
        {
            return Task.Run(() =>
            {
                // Sends PageNum and PageSize with capital first letters, unlike the pageNumber and
                // pageSize keys used by the other paged calls here.
                var req = CreateDoctorFollowupRequest("instance/dynamic/list", Method.GET
                    , "PageNum=" + pageNum
                    , "followupInstanceId=" + followupInstanceId
                    , "PageSize=" + pageSize);

                return this.ExecuteWithToken_Old<List<FollowupDynamic>>(req, ex);
            });
        }
        /// <summary>
        /// 设置特别关注病历
        /// </summary>
        /// <param name="followupInstanceId"></param>
        /// <param name="isFavorite"></param>
        /// <returns></returns>
        public Task<string> SetFavorite(long followupInstanceId, bool isFavorite)
        {
            return Task.Run(() =>
            {
                // isEnable is sent as True or False, the text form of a C# bool.
                var req = CreateDoctorFollowupRequest("medical/focus", Method.POST, "caseId=" + followupInstanceId, "isEnable=" + isFavorite);

                return this.ExecuteWithToken_Old<string>(req, ex);
            });
        }

        /// <summary>
        /// 获取当前医生统计
        /// </summary>
        /// <returns></returns>
        public Task<DoctorInfoStatistics> GetCurrentDoctorStatistics()
        {
            return Task.Run(() =>
            {
                // Parameterless GET of the current doctor's statistics from current/score?.
                var req = CreateDoctorFollowupRequest("current/score", Method.GET);

                return this.ExecuteWithToken_Old<DoctorInfoStatistics>(req, ex);
            });
        }



        /// <summary>
        /// 获取随访动态
        /// </summary>
        /// <param name="pageNum"></param>
        /// <param name="pageSize"></param>
        /// <returns></returns>
        public Task<List<FollowupDynamic>> GetFollowupDynamicDto(int pageNum, int pageSize)
        {
            return Task.Run(() =>
            {
                // Same request as GetFollowupDynamic; the address is identical, so calls to either
                // method share one throttle slot in requestTime.
                var req = CreateDoctorFollowupRequest("dynamic/list", Method.GET
                    , "pageNumber=" + pageNum
                    , "pageSize=" + pageSize);

                return this.ExecuteWithToken_Old<List<FollowupDynamic>>(req, ex);
            });
        }

        /// <summary>
        /// 医生门户
        /// </summary>
        /// <returns></returns>
        public Task<List<PatientsStatistics>> GetPortalStatistic()
        {
            return Task.Run(() =>
            {
                // Parameterless GET of portal statistics.
                var req = CreateDoctorFollowupRequest("statistic/portal", Method.GET);

                return ExecuteWithToken_Old<List<PatientsStatistics>>(req, ex);
            });
        }
        
        /// <summary>
        /// 医疗统计
        /// </summary>
        /// <returns></returns>
        public Task<List<PatientsStatistics>> GetMedicalStatistic()
        {
            return Task.Run(() =>
            {
                // Parameterless GET of medical statistics.
                var req = CreateDoctorFollowupRequest("statistic/medical", Method.GET);

                return ExecuteWithToken_Old<List<PatientsStatistics>>(req, ex);
            });
        }

        /// <summary>
        /// 医生主页
        /// </summary>
        /// <returns></returns>
        public Task<Case> GetPatient(long teamId, string mobile)
        {
            return Task.Run(() =>
            {
                // Looks up a case by team and mobile; the phone number is sent as given, with only
                // plus, hash, ampersand and equals escaped.
                var req = CreateDoctorFollowupRequest("patient", Method.GET, "teamId=" + teamId, "mobile=" + mobile);
                return this.ExecuteWithToken_Old<Case>(req, ex);
            });
        }

        /// <summary>
        /// 新加入病人确认
        /// </summary>
        /// <param name="patientId"></param>
        /// <param name="status"></param>
        /// <param name="comment"></param>
        /// <returns></returns>
        public Task<Case> ConfirmPatient(long patientId, int status, string comment)
        {
            return Task.Run(() =>
            {
                // A POST with no body; the patient id is sent under the key caseId, and status and
                // comment travel as query pairs.
                var req = CreateDoctorFollowupRequest("patient/confirm", Method.POST, "caseId=" + patientId, "status=" + status, "comment=" + comment);
                return this.ExecuteWithToken_Old<Case>(req, ex);
            });
        }

        public Task<string> UpdatePatientTags(long patientId, long tagIds)
        {
            return Task.Run(() =>
            {
                // PUT with only query pairs, so Execute sends an empty string body; tagIds is a
                // single long here.
                var req = CreateDoctorFollowupRequest("patient/tag", Method.PUT, "patientId=" + patientId, "tagIds=" + tagIds);
                return this.ExecuteWithToken_Old<string>(req, ex);
            });
        }


        /// <summary>
        /// 获取标签列表
        /// </summary>
        /// <returns></returns>
        public Task<List<Tag>> GetTags()
        {
            return Task.Run(() =>
            {
                // Parameterless GET of the tag list.
                var req = CreateDoctorFollowupRequest("tags", Method.GET);
                return this.ExecuteWithToken_Old<List<Tag>>(req, ex);
            });
        }

        /// <summary>
        /// 开启病历
        /// </summary>
        /// <param name="id"></param>
        /// <param name="startDate"></param>
        /// <param name="template"></param>
        /// <returns></returns>
        public Task<string> AddInstance(long id, string startDate, string template)
        {
            return Task.Run(() =>
            {
                // Here the template text travels in the query string rather than the body, so it
                // is limited to what fits in a URL and only four characters of it are escaped.
                var req = CreateDoctorFollowupRequest("instance", Method.POST
                    , "id=" + id
                    , "startDate=" + startDate
                    , "template=" + template);
                return this.ExecuteWithToken_Old<string>(req, ex);
            });
        }

        /// <summary>
        /// 修改病历
        /// </summary>
        /// <param name="caseId"></param>
        /// <param name="category"></param>
        /// <param name="template"></param>
        /// <returns></returns>
        public Task<string> ModifyInstance(long caseId, string category, string template)
        {
            return Task.Run(() =>
            {
                // Unlike AddInstance, the template is sent as the PUT body and only caseId and
                // category go in the query string.
                var req = CreateDoctorFollowupAddBody("instance", Method.PUT, template
                    , "caseId=" + caseId
                    , "category=" + category
                    );
                return this.ExecuteWithToken_Old<string>(req, ex);
            });
        }

        /// <summary>
        /// 删除病历
        /// </summary>
        /// <param name="fupInstanceId"></param>
        /// <param name="comment"></param>
        /// <returns></returns>
        public Task<string> DeleteInstance(long fupInstanceId, string comment)
        {
            return Task.Run(() =>
            {
                // DELETE with both pairs in the query string, using the key fupInstanceId.
                var req = CreateDoctorFollowupRequest("instance", Method.DELETE
                    , "fupInstanceId=" + fupInstanceId
                    , "comment=" + comment);
                return this.ExecuteWithToken_Old<string>(req, ex);
            });
        }

        /// <summary>
        /// 获取病历
        /// </summary>
        /// <param name="instanceId"></param>
        /// <returns></returns>
        public Task<string> GetInstance(long instanceId)
        {
            return Task.Run(() =>
            {
                // Fetches an instance as raw text; the id is sent under caseId.
                var req = CreateDoctorFollowupRequest("instance", Method.GET
                    , "caseId=" + instanceId);
                return this.ExecuteWithToken_Old<string>(req, ex);
            });
        }

        /// <summary>
        /// 获取草稿
        /// </summary>
        /// <param name="caseId"></param>
        /// <returns></returns>
        public Task<string> GetDraft(long caseId)
        {
            return Task.Run(() =>
            {
                // Fetches the saved draft of one case as text.
                var req = CreateDoctorFollowupRequest("draft", Method.GET
                ,"caseId=" + caseId.ToString());
                return this.ExecuteWithToken_Old<string>(req, ex);
            });
        }
        public Task<string> GetInstanceCategoryByFupItemId(long fupItemId)
        {
            return Task.Run(() =>
            {
                // Returns the category text for one follow-up item id.
                var req = CreateDoctorFollowupRequest("instance/category", Method.GET
                    , "fupItemId=" + fupItemId
                    );
                return this.ExecuteWithToken_Old<string>(req, ex);
            });
        }

        /// <summary>
        /// 根据病人id获取病历
        /// </summary>
        /// <param name="patientId"></param>
        /// <returns></returns>
        public Task<Case>GetInstanceByPatientId(long patientId)
        {
            return Task.Run(() =>
            {
                // Reads the instance of a patient, sent under the key patientId.
                var req = CreateDoctorFollowupRequest("instance/patient", Method.GET
                    , "patientId=" + patientId
                    );
                return this.ExecuteWithToken_Old<Case>(req, ex);
            });
        }

        /// <summary>
        /// 医生主页 获取已确认病人
        /// </summary>
        /// <param name="url"></param>
        /// <returns></returns>
        public Task<List<PatientsStatistics>> GetPatientStatisticListByUrl(string url)
        {
            // Same URL splitting as GetTeamPatientsByUrl but without paging pairs; a URL with no
            // query part therefore ends up with a lone trailing question mark.
            return System.Threading.Tasks.Task.Run(() =>
            {
                string address, querystring;
                var sp = url.IndexOf("?");
                if (sp <= -1)
                {
                    address = url;
                    querystring = string.Empty;
                }
                else
                {
                    address = url.Substring(0, sp);
                    querystring = url.Substring(sp + 1);
                }

                var req = CreateRequest(address, string.Empty, Method.GET
                    , querystring);

                return this.ExecuteWithToken_Old<List<PatientsStatistics>>(req, ex);
            });
        }


        /// <summary>
        /// 医生主页 获取待办病历
        /// </summary>
        /// <param name="url"></param>
        /// <param name="pageNum"></param>
        /// <param name="pageSize"></param>
        /// <returns></returns>
        public Task<List<Case>> GetTaskListByUrl(string url, int pageNum, int pageSize)
        {
            // Same splitting as GetTeamPatientsByUrl, with pageNumber and pageSize added after the
            // caller's query part, but the reply is a bare list of cases.
            return System.Threading.Tasks.Task.Run(() =>
            {
                string address, querystring;
                var sp = url.IndexOf("?");
                if (sp <= -1)
                {
                    address = url;
                    querystring = string.Empty;
                }
                else
                {
                    address = url.Substring(0, sp);
                    querystring = url.Substring(sp + 1);
                }

                var req = CreateRequest(address, string.Empty, Method.GET
                    , querystring
                    , "pageNumber=" + pageNum
                    , "pageSize=" + pageSize
                    );
                return this.ExecuteWithToken_Old<List<Case>>(req, ex);
            });
        }

        //添加病人
        public Task<Case> AddTeamPatient(long teamId, string patientName, string mobile, int sex, string birthday)
        {
            return Task.Run(() =>
            {
                // A POST with no body; every patient field, including sex as an int and birthday
                // as given, travels as a query pair.
                var req = CreateDoctorFollowupRequest("patient", Method.POST, "teamId=" + teamId, "patientName=" + patientName, "mobile=" + mobile, "sex=" + sex, "birthday=" + birthday);
                return this.ExecuteWithToken_Old<Case>(req, ex);
            });
        }
        /// <summary>
        /// 编辑一个团队病人
        /// </summary>
        /// <param name="teamPatientId">TeamPatientId</param>
        /// <param name="patientName"></param>
        /// <param name="mobile"></param>
        /// <param name="sex"></param>
        /// <param name="birthday"></param>
        /// <returns></returns>
        public Task<Case> ModifyTeamPatient(long teamPatientId, string patientName, string mobile, int sex, string birthday,string idNumber="")
        {
            return Task.Run(() =>
            {
                // idNumber defaults to an empty string, so idNumber= is still sent with an empty
                // value when the caller omits it.
                var req = CreateDoctorFollowupRequest("patient", Method.PUT, "caseId=" + teamPatientId, "patientName=" + patientName, "mobile=" + mobile, "sex=" + sex, "birthday=" + birthday,"idNumber="+idNumber);
                return this.ExecuteWithToken_Old<Case>(req, ex);
            });
        }

        /// <summary>
        /// 删除一个团队病人
        /// </summary>
        /// <param name="teamPatientId">TeamPatientId</param>
        /// <param name="comment"></param>
        /// <returns></returns>
        public Task<string> DeleteTeamPatient(long teamPatientId, string comment)
        {
            return Task.Run(() =>
            {
                // DELETE to the patient path; the patient id is sent under caseId alongside the
                // comment.
                var req = CreateDoctorFollowupRequest("patient", Method.DELETE, "caseId=" + teamPatientId, "comment=" + comment);
                return this.ExecuteWithToken_Old<string>(req, ex);
            });
        }
        /// <summary>
        /// 添加病例信息
        /// </summary>
        /// <param name="caseId"></param>
        /// <param name="tagIds"></param>
        /// <param name="departmentCode"></param>
        /// <param name="admissionNumber"></param>
        /// <param name="bedNumber"></param>
        /// <param name="firstDiagnosis"></param>
        /// <param name="firstDiagnosisCode"></param>
        /// <param name="diseaseNames"></param>
        /// <param name="operations"></param>
        /// <param name="operationCodes"></param>
        /// <param name="otherParas"></param>
        /// <param name="admissionDate"></param>
        /// <param name="dischargeDate"></param>
        /// <param name="operationDate"></param>
        /// <param name="caseComment"></param>
        /// <returns></returns>
        public Task<Case> AddCase(long caseId, string tagIds,
            string departmentCode,
            string admissionNumber,
            string bedNumber,
            string firstDiagnosis,
            string firstDiagnosisCode,
            string fictitiousName,
            string diseaseNames,
            string operations,
            string operationCodes,
            string otherParas,
            string admissionDate,
            string dischargeDate,
            string operationDate,
            string caseComment)
        {
            return Task.Run(() =>
            {
                // A POST with no body carrying sixteen query pairs; null arguments are sent as
                // keys with empty values, so long text fields such as caseComment lengthen the URL
                // directly.
                var req = CreateDoctorFollowupRequest("case", Method.POST, "caseId=" + caseId,
                    "tagIds=" + tagIds,
                    "departmentCode=" + departmentCode,
                    "admissionNumber=" + admissionNumber,
                    "bedNumber=" + bedNumber,
                    "firstDiagnosis=" + firstDiagnosis,
                    "firstDiagnosisCode="+ firstDiagnosisCode,
                    "fictitiousName=" + fictitiousName,
                    "diseaseNames=" + diseaseNames,
                    "operations=" + operations,
                    "operationCodes="+ operationCodes,
                    "otherParas=" + otherParas,
                    "admissionDate=" + admissionDate,
                    "dischargeDate=" + dischargeDate,
                    "operationDate=" + operationDate,
                    "caseComment=" + caseComment
                    );
                return this.ExecuteWithToken_Old<Case>(req, ex);
            });
        }

        /// <summary>
        /// 修改病历信息
        /// </summary>
        /// <param name="caseId"></param>
        /// <param name="tagIds"></param>
        /// <param name="departmentCode"></param>
        /// <param name="admissionNumber"></param>
        /// <param name="bedNumber"></param>
        /// <param name="firstDiagnosis"></param>
        /// <param name="firstDiagnosisCode"></param>
        /// <param name="diseaseNames"></param>
        /// <param name="operations"></param>
        /// <param name="operationCodes"></param>
        /// <param name="otherParas"></param>
        /// <param name="admissionDate"></param>
        /// <param name="dischargeDate"></param>
        /// <param name="operationDate"></param>
        /// <param name="caseComment"></param>
        /// <returns></returns>
        public Task<Case> ModifyCase(long caseId, string tagIds,
            string departmentCode,
            string admissionNumber,
            string bedNumber,
            string firstDiagnosis,
            string firstDiagnosisCode,
            string fictitiousName,
            string diseaseNames,
            string operations,
            string operationCodes,
            string otherParas,
            string admissionDate,
            string dischargeDate,
            string operationDate,
            string caseComment)
        {
            return Task.Run(() =>
            {
                // Same sixteen pairs as AddCase sent with PUT, so Execute adds an empty string
                // body.
                var req = CreateDoctorFollowupRequest("case", Method.PUT, "caseId=" + caseId,
                    "tagIds=" + tagIds,
                    "departmentCode=" + departmentCode,
                    "admissionNumber=" + admissionNumber,
                    "bedNumber=" + bedNumber,
                    "firstDiagnosis=" + firstDiagnosis,
                    "firstDiagnosisCode=" + firstDiagnosisCode,
                    "fictitiousName=" + fictitiousName,
                    "diseaseNames=" + diseaseNames,
                    "operations=" + operations,
                    "operationCodes="+ operationCodes,
                    "otherParas=" + otherParas,
                    "admissionDate=" + admissionDate,
                    "dischargeDate=" + dischargeDate,
                    "operationDate=" + operationDate,
                    "caseComment=" + caseComment
                    );
                return this.ExecuteWithToken_Old<Case>(req, ex);
            });
        }

        /// <summary>
        /// 删除一个团队病例
        /// </summary>
        /// <param name="teamPatientId">TeamPatientId</param>
        /// <param name="comment"></param>
        /// <returns></returns>
        public Task<string> DeleteCase(long teamPatientId, string comment)
        {
            return Task.Run(() =>
            {
                // DELETE to the same patient path as DeleteTeamPatient, carrying only the caseId
                // pair.
                var req = CreateDoctorFollowupRequest("patient", Method.DELETE, "caseId=" + teamPatientId);
                return this.ExecuteWithToken_Old<string>(req, ex);
            });
        }


        /// <summary>
        /// 验证病人是否已经存在
        /// </summary>
        /// <param name="mobile"></param>
        /// <param name="teamId"></param>
        /// <returns></returns>
        public Task<PatientDuplicationCheck> CheckPatientInTeam(string mobile, long teamId)
        {
            return Task.Run(() =>
            {
                // Checks for an existing patient by mobile within one team; the reply is mapped
                // onto PatientDuplicationCheck.
                var req = CreateDoctorFollowupRequest("patient/check", Method.GET, "mobile=" + mobile, "teamId=" + teamId);
                return this.ExecuteWithToken_Old<PatientDuplicationCheck>(req, ex);
            });
        }

        #region 微社区
        /// <summary>
        /// 微社区-查询病历列表
        /// </summary>
        /// <param name="key"></param>
        /// <returns></returns>
        public Task<PageableDto<Case>> SearchPatientList(string key, int pageNumber, int pageSize)
        {
            return Task.Run(() =>
            {
                // Paged search; a null key is sent as key= with an empty value.
                var req = CreateDoctorFollowupRequest("medical/list/search", Method.GET, "key=" + key, "pageNumber=" + pageNumber, "pageSize=" + pageSize);
                return this.ExecuteWithToken_Old<PageableDto<Case>>(req, ex);
            });
        }

        /// <summary>
        /// 微社区-获取分解列表
        /// </summary>
        /// <returns></returns>
        public Task<PageableDto<FollowupDynamic>> GetFollowupDynamicList(int pageNumber, int pageSize)
        {
            return Task.Run(() =>
            {
                // Same path as GetFollowupDynamic but read into the PageableDto wrapper, so the
                // two methods expect different reply shapes from one address.
                var req = CreateDoctorFollowupRequest("dynamic/list", Method.GET, "pageNumber=" + pageNumber, "pageSize=" + pageSize);
                return this.ExecuteWithToken_Old<PageableDto<FollowupDynamic>>(req, ex);
            });
        }

        #endregion  
        public Task<string> AddFollowUpTemplate(int caseId, string startDate, string template)
        {
            return Task.Run(() =>
            {
                // Overload that starts an instance with the template as the POST body and caseId
                // and startDate in the query string.
                var req = CreateDoctorFollowupAddBody("instance", Method.POST, template
                    , "caseId=" + caseId
                    , "startDate=" + startDate);
                return this.ExecuteWithToken_Old<string>(req, ex);
            });
        }
        public Task<string> UpdateFollowUpTemplate(int caseId, string template)
        {
            return Task.Run(() =>
            {
                // Overload that replaces an instance's template with a PUT body, addressed only by
                // caseId.
                var req = CreateDoctorFollowupAddBody("instance", Method.PUT, template
                    , "caseId=" + caseId);
                return this.ExecuteWithToken_Old<string>(req, ex);
            });
        }

        public Task<string> AddDraft(int caseId, string startDate, string template)
        {
            return Task.Run(() =>
            {
                // Saves a draft to /services/df/draft with the template as the POST body.
                var req = CreateDoctorFollowupAddBody("draft", Method.POST, template
                    , "caseId=" + caseId
                    , "startDate=" + startDate);
                return this.ExecuteWithToken_Old<string>(req, ex);
            });
        }

        #region 患者随访相关
        /// <summary>
        /// Shortcut for the /services/pf/ endpoints used by the patient-side calls below.
        /// </summary>
        private IHttpRequest CreatePatientFollowupRequest(string methodName, Method methodType, params string[] @params)
        {
            return this.CreateRequest("/services/pf/", methodName, methodType, @params);
        }

        /// <summary>
        /// Body-only variant for /services/pf/; no query pairs are appended.
        /// </summary>
        private IHttpRequest CreatePatientFollowupAddBody(string methodName, Method methodType, string param)
        {
            return this.CreateRequestAddBody("/services/pf/", methodName, methodType, param);
        }

        public Task<string> UploadFollowupPicture(string path, int caseId, int fupItemId, string category)
        {
            return Task.Run(() =>
            {
                // Builds the pair list first so fupItemId can be left out; it is added only when
                // greater than zero.
                var param = new List<string>();
                param.Add("caseId=" + caseId);
                param.Add("category=" + category);
                if (fupItemId > 0)
                {
                    param.Add("fupItemId=" + fupItemId);
                }
                IHttpRequest req = CreatePatientFollowupRequest("fup/picture/upload", Method.POST, param.ToArray());
                // Adding a path to Files makes Execute send a multipart POST and ignore the verb;
                // the upload gets 170 seconds instead of the 35-second default.
                req.Files.Add(path);
                return this.ExecuteWithToken_Old<string>(req, ex, 170);
            });
        }

        public Task<List<string>> GetPictureCategorys(int caseId)
        {
            return Task.Run(() =>
            {
                // Returns the picture category names of one case as a list of strings.
                var req = CreatePatientFollowupRequest("fup/picture/category", Method.GET, "caseId=" + caseId);
                return this.ExecuteWithToken_Old<List<string>>(req, ex);
            });
        }

        public Task<List<PostOp.Shared.Models.Picture>> GetFeedbackPictures(int caseId, string category)
        {
            return Task.Run(() =>
            {
                // caseId is always sent; category is added only when it is non-empty, so null and
                // empty both mean no category filter.
                var param = new List<string>();
                param.Add("caseId=" + caseId);
                if (!string.IsNullOrEmpty(category))
                {
                    param.Add("category=" + category);
                }
                var req = CreatePatientFollowupRequest("fup/picture/list", Method.GET, param.ToArray());
                return this.ExecuteWithToken_Old<List<PostOp.Shared.Models.Picture>>(req, ex);
            });
        }

        public Task<List<PostOp.Shared.Models.Picture>> GetPicturesByItemTitle(int caseId, string itemTitle)
        {
            return Task.Run(() =>
            {
                // As in GetFeedbackPictures, the itemTitle pair is added only when it is
                // non-empty.
                var param = new List<string>();
                param.Add("caseId=" + caseId);
                if (!string.IsNullOrEmpty(itemTitle))
                {
                    param.Add("itemTitle=" + itemTitle);
                }
                var req = CreatePatientFollowupRequest("picture/listByItemTitle", Method.GET, param.ToArray());
                return this.ExecuteWithToken_Old<List<PostOp.Shared.Models.Picture>>(req, ex);
            });
        }

        //获取病例随访情况
        public Task<List<FollowupItem>> GetPatientFollowupItemList(long caseId)
        {
            return Task.Run(() =>
            {
                // Lists all follow-up items of one case.
                var req = CreatePatientFollowupRequest("items", Method.GET, "caseId=" + caseId);
                return this.ExecuteWithToken_Old<List<FollowupItem>>(req, ex);
            });
        }
        /// <summary>
        /// 根据参数 获取项目id，获取随访项列表
        /// </summary>
        /// <param name="followupInstanceId"></param>
        /// <param name="category"></param>
        /// <param name="isPatientFeedback"></param>
        /// <returns></returns>
        public Task<List<FollowupItem>> GetPatientFollowupItemListWithPatientFeedback(long followupInstanceId, int category, bool? isPatientFeedback = null)
        {
            return Task.Run(() =>
            {
                // With no feedback flag the pair is omitted; otherwise it is sent as True or
                // False.
                if (isPatientFeedback != null)
                {
                    var req = CreatePatientFollowupRequest("items", Method.GET, "caseId=" + followupInstanceId, "category=" + category, "isPatientFeedback=" + isPatientFeedback.Value);
                    return this.ExecuteWithToken_Old<List<FollowupItem>>(req, ex);
                }
                else
                {
                    var req = CreatePatientFollowupRequest("items", Method.GET, "caseId=" + followupInstanceId, "category=" + category);
                    return this.ExecuteWithToken_Old<List<FollowupItem>>(req, ex);
                }
            });
        }

        //获取最新的待办
        public Task<List<FollowupItem>> GetPatientTaskList(int pageNumber, int pageSize)
        {
            return Task.Run(() =>
            {
                // Paged list of the patient's pending items.
                var req = CreatePatientFollowupRequest("task", Method.GET, "pageNumber=" + pageNumber, "pageSize=" + pageSize);
                return this.ExecuteWithToken_Old<List<FollowupItem>>(req, ex);
            });
        }
        //获取最新的过期项目
        public Task<List<FollowupItem>> GetPatientExpiredTaskList(int pageNumber, int pageSize)
        {
            return Task.Run(() =>
            {
                // Paged list of the patient's expired items.
                var req = CreatePatientFollowupRequest("expired", Method.GET, "pageNumber=" + pageNumber, "pageSize=" + pageSize);
                return this.ExecuteWithToken_Old<List<FollowupItem>>(req, ex);
            });
        }

        /// <summary>
        /// 参看历史随访时会用到
        /// </summary>
        /// <returns></returns>
        public Task<List<Case>> GetMyFollowupInstanceList()
        {
            return Task.Run(() =>
            {
                // The empty entry has no equals sign and is skipped by QueryString, so the address
                // becomes instance/started/list? with a lone question mark.
                var req = CreatePatientFollowupRequest("instance/started/list", Method.GET, string.Empty);
                return this.ExecuteWithToken_Old<List<Case>>(req, ex);
            });
        }

        public Task<List<Case>> GetToConfirmFollowupInstance()
        {
            return Task.Run(() =>
            {
                // Same empty-entry pattern, giving instance/confirm/list? with no pairs.
                var req = CreatePatientFollowupRequest("instance/confirm/list", Method.GET, string.Empty);
                return this.ExecuteWithToken_Old<List<Case>>(req, ex);
            });
        }

        public Task<string> ConfirmFollowup(long followupInstanceId, long confirmStatus, string confirmComment)
        {
            return Task.Run(() =>
            {
                // A POST with no body; the confirmation status and comment travel as query pairs.
                var req = CreatePatientFollowupRequest("instance/confirm", Method.POST
                    , "followupInstanceId=" + followupInstanceId
                    , "confirmStatus=" + confirmStatus
                    , "confirmComment=" + confirmComment);
                return this.ExecuteWithToken_Old<string>(req, ex);
            });
        }

        //获取待就诊情况
        public Task<List<string>> GetEmergency()
        {

            return Task.Run(() =>
            {
                // Parameterless GET of emergencies, returned as a list of strings.
                var req = CreatePatientFollowupRequest("emergencies", Method.GET, string.Empty);
                return this.ExecuteWithToken_Old<List<string>>(req, ex);
            });
        }

        //获取随访项
        public Task<List<FollowupItemStatistics>> GetPatientFollowupItemStatistics(long followupInstanceId)
        {

            return Task.Run(() =>
            {
                // Reads archive statistics for one instance, sent under caseId.
                var req = CreatePatientFollowupRequest("instance/archive", Method.GET, "caseId=" + followupInstanceId);
                return this.ExecuteWithToken_Old<List<FollowupItemStatistics>>(req, ex);
            });
        }

        public Task<string> ConfirmTeamInvite(long teamCode, int status, string comment)
        {
            return Task.Run(() =>
            {
                // teamCode is a long here and is sent as its decimal text together with status and
                // comment.
                var req = CreatePatientFollowupRequest("confirm", Method.POST, "teamCode=" + teamCode, "status=" + status, "comment=" + comment);
                return this.ExecuteWithToken_Old<string>(req, ex);
            });
        }

        public Task<List<TeamInvitation>> GetInvites()
        {
            return Task.Run(() =>
            {
                // Parameterless GET of the invites addressed to the current user.
                var req = CreatePatientFollowupRequest("invites", Method.GET);
                return this.ExecuteWithToken_Old<List<TeamInvitation>>(req, ex);
            });
        }

        public Task<string> ApplyToTeam(string teamCode, int  stage, string admissionNumber, string bedNunmber, string operationDate, string firstDiagnosis, string comment, string operation)
        {
            return Task.Run(() =>
            {
                // Sends every argument as a query pair on a bodyless POST, with stage as its
                // integer text and operation under the key operations.
                var req = CreatePatientFollowupRequest("apply", Method.POST, "teamCode=" + teamCode,
                    "comment=" + comment,
                    "stage=" + stage,
                    "operationDate="+operationDate,
                    "admissionNumber="+admissionNumber,
                    "bedNunmber="+bedNunmber,
                    "firstDiagnosis="+firstDiagnosis,
                    "comment="+comment,
                    "operations="+operation
                    
                    );
                return this.ExecuteWithToken_Old<string>(req, ex);
            });
        }

        public Task<PageableDto<FollowupDynamic>> GetPatientDnamic(int pageNum, int pageSize)
        {
            return Task.Run(() => {
                // Uses the key pageNum, not pageNumber, and reads the reply into the PageableDto
                // wrapper.
                var req = CreatePatientFollowupRequest("dynamic/list", Method.GET
                            , "pageNum=" + pageNum
                            , "pageSize=" + pageSize);
                return this.ExecuteWithToken_Old<PageableDto<FollowupDynamic>>(req, ex);
            });
        }

        /// <summary>
        /// 获取团队邀请信息
        /// </summary>
        /// <param name="teamCode"></param>
        /// <returns></returns>
        public Task<TeamInvitation> GetTeamInfoByCode(string teamCode)
        {
            return Task.Run(() =>
            {
                // Looks up team invitation data by code; the code is sent as given, with only the
                // four escaped characters encoded.
                var req = CreatePatientFollowupRequest("team", Method.GET, "teamCode=" + teamCode);
                return this.ExecuteWithToken_Old<TeamInvitation>(req, ex);
            });
        }

        /// <summary>
        /// 获取随访动态数
        /// </summary>
        /// <returns></returns>
        public Task<string> GetDynCount()
        {
            return Task.Run(() =>
            {
                // The empty entry is skipped, so this is a parameterless GET whose reply text is
                // returned as a string.
                var req = CreatePatientFollowupRequest("dynamic/new/count", Method.GET
                    , string.Empty);
                return this.ExecuteWithToken_Old<string>(req, ex);
            });
        }

        #endregion

        #region 健康宣教
        /// <summary>
        /// Shortcut for the /services/guide/ endpoints used by the health education calls below.
        /// </summary>
        private IHttpRequest CreateGuideRequest(string methodName, Method methodType, params string[] @params)
        {
            return this.CreateRequest("/services/guide/", methodName, methodType, @params);
        }
        /// <summary>
        /// Body variant for /services/guide/ that also appends query pairs.
        /// </summary>
        private IHttpRequest CreateGuideAddBody(string methodName, Method methodType, string body, params string[] @params)
        {
            return this.CreateRequestAddBody("/services/guide/", methodName, methodType, body, @params);
        }
        /// <summary>
        /// 获取病历的健康宣教
        /// </summary>
        /// <param name="guideId"></param>
        /// <param name="pageNum"></param>
        /// <param name="pageSize"></param>
        /// <returns></returns>
        public Task<PageableDto<Case>> GetUnGuidePatients(int guideId, int pageNum, int pageSize)
        {
            return Task.Run(() =>
            {
                // Paged list of cases that have not received the given guide.
                var req = CreateGuideRequest("unGuide", Method.GET
                    , "guideId=" + guideId
                    , "pageNumber=" + pageNum
                    , "pageSize=" + pageSize);
                return this.ExecuteWithToken_Old<PageableDto<Case>>(req, ex);
            });
        }
        /// <summary>
        /// 获取病历的健康宣教
        /// </summary>
        /// <param name="guideId"></param>
        /// <param name="pageNum"></param>
        /// <param name="pageSize"></param>
        /// <returns></returns>
        public Task<PageableDto<Case>> GetGuidedPatients(int guideId, int pageNum, int pageSize)
        {
            return Task.Run(() =>
            {
                // Paged list of cases that have received the given guide.
                var req = CreateGuideRequest("guided", Method.GET
                    , "guideId=" + guideId
                    , "pageNumber=" + pageNum
                    , "pageSize=" + pageSize);
                return this.ExecuteWithToken_Old<PageableDto<Case>>(req, ex);
            });
        }

        public Task<PageableDto<PreOpEduArticle>> GetGuides(int pageNum, int pageSize)
        {
            return Task.Run(() =>
            {
                // Paged list of guide articles read into PageableDto<PreOpEduArticle>.
                var req = CreateGuideRequest("guides", Method.GET
                    , "pageNumber=" + pageNum
                    , "pageSize=" + pageSize);
                return this.ExecuteWithToken_Old<PageableDto<PreOpEduArticle>>(req, ex);
            });
        }

        public Task<PageableDto<Guide>> GetGuidedDoctor(int pageNum, int pageSize)
        {
            return Task.Run(() =>
            {
                // Paged list from guide/list read into PageableDto<Guide>.
                var req = CreateGuideRequest("list", Method.GET
                    , "pageNumber=" + pageNum
                    , "pageSize=" + pageSize);
                return this.ExecuteWithToken_Old<PageableDto<Guide>>(req, ex);
            });
        }

        public Task<string> AddFeedback(int guideId, string feedback)
        {
            return Task.Run(() =>
            {
                // Feedback text travels in the query string of a bodyless POST.
                var req = CreateGuideRequest("feedback", Method.POST, "guideId=" + guideId, "feedback=" + feedback);
                return this.ExecuteWithToken_Old<string>(req, ex);
            });
        }

        public Task<string> SendGuides(string guideIds, string caseIds)
        {
            return Task.Run(() =>
            {
                // Both id lists are sent as single strings; a comma-separated list keeps its
                // commas because only plus, hash, ampersand and equals are escaped.
                var req = CreateGuideRequest("send", Method.POST, "guideIds=" + guideIds, "caseIds=" + caseIds);
                return this.ExecuteWithToken_Old<string>(req, ex);
            });
        }

        public Task<string> AddViewCount(int guideId)
        {
            return Task.Run(() =>
            {
                // A bodyless POST that records one view of the guide.
                var req = CreateGuideRequest("view", Method.POST, "guideId=" + guideId
                    );
                return this.ExecuteWithToken_Old<string>(req, ex);
            });
        }
        #endregion

        #region 安全认证（注册、登录、找回密码等
        /// <summary>
        /// Shortcut for the /services/secu/ sign-up, login and password endpoints.
        /// </summary>
        private IHttpRequest CreateSecurityRequest(string methodName, Method methodType, params string[] @params)
        {
            return this.CreateRequest("/services/secu/", methodName, methodType, @params);
        }

        /// <summary>
        /// Body-only variant for /services/secu/; the form helper below builds on it.
        /// </summary>
        private IHttpRequest CreateSecurityRequestAddBody(string methodName, Method methodType, string param)
        {
            return this.CreateRequestAddBody("/services/secu/", methodName, methodType, param);
        }

        /// <summary>
        /// A request whose arguments travel as a form body instead of the query string.
        /// </summary>
        private IHttpRequest CreateSecurityRequestWithForm(string methodName, Method methodType, params string[] @params)
        {
            // Reuses QueryString on an empty address to build the form body, then drops its
            // leading question mark. Example: mobile=1 and password=a+b give the body
            // mobile=1&password=a%2Bb. If no pair has an equals sign, the body is empty and
            // Execute sends the POST with no content, so the form content type does not go out.
            var request = this.CreateSecurityRequestAddBody(methodName, methodType, QueryString(string.Empty, @params).Substring(1));
            request.ContentType = "application/x-www-form-urlencoded";
            return request;
        }


        /// <summary>
        /// 发送注册验证码
        /// </summary>
        /// <param name="mobile"></param>
        /// <returns></returns>
        public Task<string> SendRegisterSmsRandCode(string mobile)
        {
            return Task.Run(() =>
            {
                // The verification code request is a GET with the mobile in the query string.
                var req = CreateSecurityRequest("register/code", Method.GET, "mobile=" + mobile);
                return this.ExecuteWithToken_Old<string>(req, ex);
            });
        }
        /// <summary>
        /// 发送重置密码验证码
        /// </summary>
        /// <param name="mobile"></param>
        /// <returns></returns>
        public Task<string> SenResetSmsRandCode(string mobile)
        {
            return Task.Run(() =>
            {
                // Reset-code request to pwd/reset/code with the mobile in the query string.
                var req = CreateSecurityRequest("pwd/reset/code", Method.GET, "mobile=" + mobile);
                return this.ExecuteWithToken_Old<string>(req, ex);
            });
        }

        /// <summary>
        /// 发送找回密码验证码
        /// </summary>
        /// <param name="mobile"></param>
        /// <returns></returns>
        public Task<string> SendRestPasswordSmsRandCode(string mobile)
        {
            return Task.Run(() =>
            {
                // Sends exactly the same request as SenResetSmsRandCode, so calls to either method
                // share one throttle slot.
                var req = CreateSecurityRequest("pwd/reset/code", Method.GET, "mobile=" + mobile);
                return this.ExecuteWithToken_Old<string>(req, ex);
            });
        }

        /// <summary>
        /// 根据当前Token获取当前用户登陆信息
        /// </summary>
        /// <typeparam name="TUser"></typeparam>
        /// <returns></returns>
        public Task<TUser> GetCurrentUser<TUser>() where TUser : User, new()
        {
            return Task.Run(() =>
            {
                // Reads the signed-in user for the current token header into the caller's User
                // subtype.
                var req = CreateSecurityRequest("current", Method.GET);
                return this.ExecuteWithToken_Old<TUser>(req, ex);
            });
        }

        /// <summary>
        /// 注册
        /// </summary>
        /// <typeparam name="TUser"></typeparam>
        /// <param name="mobile"></param>
        /// <param name="password"></param>
        /// <param name="name"></param>
        /// <param name="randCode"></param>
        /// <returns></returns>
        public Task<TUser> Register<TUser>(string mobile, string password, string name, string randCode) where TUser : User, new()
        {
            return Task.Run(() =>
            {
                // Registration fields go in a form-urlencoded POST body rather than the query
                // string, so the password does not appear in the URL.
                var req = CreateSecurityRequestWithForm("register", Method.POST
                    , "mobile=" + mobile
                    , "password=" + password
                    , "userName=" + name
                    , "randCode=" + randCode);
                return this.ExecuteWithToken_Old<TUser>(req, ex);
            });
        }
        /// <summary>
        /// 重置密码
        /// </summary>
        /// <param name="mobile"></param>
        /// <param name="newPassword"></param>
        /// <param name="randCode"></param>
        /// <returns></returns>
        public Task<string> ResetPwd(string mobile, string newPassword, string randCode)
        {
            return Task.Run(() =>
            {
                // Reset fields are sent as a form body, like Register.
                var req = CreateSecurityRequestWithForm("pwd/reset", Method.POST
                    , "mobile=" + mobile
                    , "newPassword=" + newPassword
                    , "randCode=" + randCode);
                return this.ExecuteWithToken_Old<string>(req, ex);
            });
        }
        /// <summary>
        /// 登陆
        /// </summary>
        /// <typeparam name="TUser"></typeparam>
        /// <param name="mobile"></param>
        /// <param name="password"></param>
        /// <param name="cancelToken"></param>
        /// <returns></returns>
        public Task<TUser> Login<TUser>(string mobile, string password, CancellationTokenSource cancelToken = null) where TUser : User, new()
        {
            // The two branches build the same request; they differ only in whether a cancellation
            // token is handed to Task.Run.
            if (cancelToken == null)
            {
                return Task.Run(() =>
                {
                    var req = CreateSecurityRequestWithForm("login", Method.POST
                        , "mobile=" + mobile
                        , "password=" + password);
                    return this.ExecuteWithToken_Old<TUser>(req, ex);
                });
            }
            else
            {
                // The token reaches only Task.Run, so cancelling before the work starts cancels
                // the returned task, while a request already in flight is not stopped by it.
                return Task.Run(() =>
                {
                    var req = CreateSecurityRequestWithForm("login", Method.POST
                        , "mobile=" + mobile
                        , "password=" + password);
                    return this.ExecuteWithToken_Old<TUser>(req, ex);
                },cancelToken.Token);
            }
        }

        /// <summary>
        /// 登出
        /// </summary>
        /// <returns></returns>
        public Task<string> Logout()
        {
            return Task.Run(() =>
            {
                // Bodyless POST; the current token goes out in the header like every other call,
                // but the cached UserTokenTable is left as it is here.
                var req = CreateSecurityRequest("logout", Method.POST);
                return this.ExecuteWithToken_Old<string>(req, ex);
            });

        }

        /// <summary>
        /// 修改密码
        /// </summary>
        /// <param name="oldPassword"></param>
        /// <param name="newPassword"></param>
        /// <returns></returns>
        public Task<string> ChangePassword(string oldPassword, string newPassword)
        {
            return Task.Run(() =>
            {
                // Old and new passwords are sent as a form body.
                var req = CreateSecurityRequestWithForm("pwd/change", Method.POST
                    , "oldPassword=" + oldPassword
                    , "newPassword=" + newPassword);
                return this.ExecuteWithToken_Old<string>(req, ex);
            });
        }




        #endregion

        #region 模板接口
        /// <summary>
        /// Shortcut for the /services/tpl/ template and base-data endpoints.
        /// </summary>
        private IHttpRequest CreateTemplateRequest(string methodName, Method methodType, params string[] @params)
        {
            return this.CreateRequest("/services/tpl/", methodName, methodType, @params);
        }

        /// <summary>
        /// Body variant for /services/tpl/ that also appends query pairs.
        /// </summary>
        private IHttpRequest CreateTemplateAddBody(string methodName, Method methodType, string body, params string[] @params)
        {
            return this.CreateRequestAddBody("/services/tpl/", methodName, methodType, body, @params);
        }

        /// <summary>
        /// 获取部门下疾病
        /// </summary>
        /// <param name="code"></param>
        /// <returns></returns>
        public Task<BaseData> GetDiseaseByDepartmentCode(string code)
        {
            return Task.Run(() =>
            {
                // Reads the disease tree of a department as one BaseData root.
                var req = CreateTemplateRequest("disease", Method.GET, "departmentCode=" + code);
                return this.ExecuteWithToken_Old<BaseData>(req, ex);
            });
        }
        /// <summary>
        /// 获取病例下疾病
        /// </summary>
        /// <param name="caseId"></param>
        /// <returns></returns>
        public Task<BaseData> GetDiseaseByCaseId(int caseId)
        {
            return Task.Run(() =>
            {
                // Same path as GetDiseaseByDepartmentCode but keyed by caseId; GetOtherDiseaseName
                // relies on this call.
                var req = CreateTemplateRequest("disease", Method.GET, "caseId=" + caseId.ToString());
                return this.ExecuteWithToken_Old<BaseData>(req, ex);
            });
        }
        /// <summary>
        /// 获取部门、医院下手术列表
        /// </summary>
        /// <param name="departmentCode"></param>
        /// <param name="firstDiagnosis"></param>
        /// <returns></returns>
        public Task<BaseDataList> GetOperations(string departmentCode, string firstDiagnosis)
        {
            return Task.Run(() =>
            {
                // Reads operation and condition data for a department and first diagnosis as a
                // BaseDataList.
                var req = CreateTemplateRequest("operation", Method.GET, "departmentCode=" + departmentCode, "firstDiagnosis=" + firstDiagnosis);
                return this.ExecuteWithToken_Old<BaseDataList>(req, ex);
            });
        }
        /// <summary>
        /// 获取病例、医院下手术列表
        /// </summary>
        /// <param name="caseId"></param>
        /// <param name="firstDiagnosis"></param>
        /// <returns></returns>
        public Task<BaseDataList> GetOperationsByCaseId(int caseId, string firstDiagnosis)
        {
            return Task.Run(() =>
            {
                // Same as GetOperations but keyed by caseId; GetOtherParasName reads its Items.
                var req = CreateTemplateRequest("operation", Method.GET, "caseId=" + caseId.ToString(), "firstDiagnosis=" + firstDiagnosis);
                return this.ExecuteWithToken_Old<BaseDataList>(req, ex);
            });
        }
        /// <summary>
        /// 获取其他诊断名称
        /// </summary>
        /// <param name="caseId"></param>
        /// <param name="otherDiseaseCodes"></param>
        /// <returns></returns>
        public async Task<string> GetOtherDiseaseName(int caseId, string otherDiseaseCodes)
        {
            // Turns comma-separated disease codes into their display paths by looking each code up
            // in the case's flattened disease tree. Unknown codes and empty entries are skipped,
            // and null or empty input gives an empty string. Example: codes A,,B where only A
            // exists with display Root/A give Root/A.
            var diseaseList = await GetDiseaseByCaseId(caseId);
            // GetAllData also rewrites each node's Display into its full path, so the names joined
            // below are paths such as Root/Child, not bare titles.
            var allDiseaseList = this.GetAllData(diseaseList);
            string otherDiseaseName = string.Empty;
            if (string.IsNullOrEmpty(otherDiseaseCodes))
            {
                otherDiseaseCodes = string.Empty;
            }
            var otherDiseaseCodeEnum = otherDiseaseCodes.Split(new string[] { "," }, StringSplitOptions.RemoveEmptyEntries);

            foreach (string code in otherDiseaseCodeEnum)
            {
                // If a code appears more than once in the tree, the first node in pre-order wins.
                var item = allDiseaseList.FirstOrDefault(d => d.Code == code);
                if (item != null)
                {
                    if (string.IsNullOrEmpty(otherDiseaseName))
                    {
                        otherDiseaseName = item.Display;
                    }
                    else
                    {
                        otherDiseaseName = otherDiseaseName + "," + item.Display;
                    }
                }
            }
            return otherDiseaseName;
        }
        /// <summary>
        /// 获取病理分级和数和分期信息
        /// </summary>
        /// <param name="caseId"></param>
        /// <param name="firstDiagnosis"></param>
        /// <param name="otherParas"></param>
        /// <returns></returns>
        public async Task<Dictionary<string, string>> GetOtherParasName(int caseId, string firstDiagnosis, string otherParas)
        {
            // Builds a map from a condition's label to the display names of the codes selected for
            // it in otherParas. TNMStage items take the entry starting with TNMValues:, with the
            // prefix and underscores removed, so TNMValues:T1_N0 becomes T1N0. Other items collect
            // entries that start with their code and differ from it. Dictionary.Add throws on a
            // repeated key, so more than one TNMStage item, or two items with the same
            // WidgetDisplay, would make it fail.
            var conditions = await this.GetOperationsByCaseId(caseId, firstDiagnosis);
            var cases = new Dictionary<string, string>();
            var items = new List<BaseData>();
            // A null otherParas is treated as empty, which yields no matches and an empty result
            // map.
            if (otherParas == null)
            {
                otherParas = string.Empty;
            }
            var otherParasEnum = otherParas.Split(new string[] { "," }, StringSplitOptions.RemoveEmptyEntries);
            // When the reply has no Items list, the result is an empty dictionary.
            if (conditions.Items != null)
            {
                foreach (BaseData item in conditions.Items)
                {
                    if (item.ItemsCategory == "TNMStage")
                    {
                        // Only the first TNMValues entry is used, even if otherParas holds
                        // several.
                        var tnmCodes = otherParasEnum.FirstOrDefault(c => c.StartsWith("TNMValues:"));
                        if (!string.IsNullOrEmpty(tnmCodes))
                        {
                            cases.Add("TNM分期", tnmCodes.Replace("TNMValues:", string.Empty).Replace("_", string.Empty));
                        }
                    }
                    else
                    {
                        items = GetAllData(item);
                        var t = string.Empty;
                        // Matching is by prefix: an entry equal to the item code itself is
                        // excluded, while longer codes such as PG1 and PG2 under item code PG are
                        // kept and looked up in the item's flattened subtree.
                        var itemParasList = otherParasEnum.Where(c => c.StartsWith(item.Code) && c != item.Code)
                            .ToList();
                        foreach (string code in itemParasList)
                        {
                            var res = items.FirstOrDefault(d => d.Code == code);
                            if (res != null)
                            {
                                if (string.IsNullOrEmpty(t))
                                {
                                    // Display names are joined with commas in the order their
                                    // codes appear in otherParas, and codes not found in the
                                    // subtree are skipped.
                                    t = res.Display;
                                }
                                else
                                {
                                    t = t + "," + res.Display;
                                }
                            }

                        }
                        //病理分级or病理诊断
                        if (!string.IsNullOrEmpty(t))
                        {
                            // An item whose codes match nothing adds no entry, so the map holds
                            // only conditions that actually have selections.
                            cases.Add(item.WidgetDisplay, t);
                        }
                    }

                }
            }
            return cases;
        }

        /// <summary>
        /// Flattens a BaseData tree in pre-order, starting with the node itself. It also mutates
        /// the nodes: each child gets Parent set and Display rewritten to the parent's Display, a
        /// slash and its own Title. Example: root Display R with child C and grandchild G gives R,
        /// R/C, R/C/G; an empty root Display gives C and C/G. The root's own Display is never
        /// changed.
        /// </summary>
        private List<BaseData> GetAllData(BaseData data)
        {
            var items = new List<BaseData>();
            items.Add(data);
            if ((data.HasItems.HasValue && data.HasItems.Value)
                || (data.Items != null && data.Items.Count > 0))
            {
                // A node whose Items list is non-empty is marked HasItems, so the flag is
                // consistent after flattening.
                data.HasItems = true;

                foreach (BaseData d in data.Items)
                {
                    d.Parent = data;
                    var display = data.Display;
                    if (!string.IsNullOrEmpty(display))
                    {
                        display = display + "/";
                    }
                    else
                    {
                        display = string.Empty;
                    }
                    // Because a child's Display is rebuilt from its parent's current Display and
                    // its own Title, flattening the same tree again gives the same paths as long
                    // as the root's Display is unchanged.
                    d.Display = display + d.Title;

                    items.AddRange(GetAllData(d));
                }
            }

            return items;
        }

        /// <summary>
        /// 获取标准模板
        /// </summary>
        /// <param name="departmentCode"></param>
        /// <returns></returns>
        public Task<string> GetStandardTemplate(string departmentCode)
        {
            return Task.Run(() =>
            {
                // Reads the standard template of a department as raw text.
                var req = CreateTemplateRequest("standard", Method.GET, "departmentCode=" + departmentCode);
                return this.ExecuteWithToken_Old<string>(req, ex);
            });
        }
        //PUT /tpl/template
        public Task<string> ModifyTemplate(long templateId, string departmentCode, string templateName, string comment, bool isPublic, string template)
        {
            return Task.Run(() =>
            {
                // The template text is the PUT body and the descriptive fields are query pairs;
                // isPublic is sent as True or False.
                var req = CreateTemplateAddBody("template", Method.PUT, template
                    , "templateId=" + templateId
                    , "departmentCode=" + departmentCode
                    , "templateName=" + templateName
                    , "comment=" + comment
                    , "isPublic=" + isPublic);

                return this.ExecuteWithToken_Old<string>(req, ex);
            });
        }
        //POST /tpl/template
        public Task<string> SaveTemplate(string departmentCode, string templateName, string comment, bool isPublic, string template)
        {
            return Task.Run(() =>
            {
                // Same as ModifyTemplate without a templateId, sent as POST to create a new
                // template.
                var req = CreateTemplateAddBody("template", Method.POST, template
                    , "departmentCode=" + departmentCode
                    , "templateName=" + templateName
                    , "comment=" + comment
                    , "isPublic=" + isPublic);

                return this.ExecuteWithToken_Old<string>(req, ex);
            });
        }
        //获取模板列表
        public Task<List<FupTemplateDto>> GetTemplates()
        {
            return Task.Run(() =>
            {
                // Parameterless GET of the template list.
                var req = CreateTemplateRequest("template/list", Method.GET);
                return this.ExecuteWithToken_Old<List<FupTemplateDto>>(req, ex);
            });
        }
        //获取模板
        public Task<string> GetTemplateById(long templateId, long id)
        {
            return Task.Run(() =>
            {
                // Overload that also passes a case id; both overloads share the template path but
                // differ in query, so they have separate throttle slots.
                var req = CreateTemplateRequest("template", Method.GET, "templateId=" + templateId, "caseId=" + id);
                return this.ExecuteWithToken_Old<string>(req, ex);
            });
        }
        //获取模板
        public Task<string> GetTemplateById(long templateId)
        {
            return Task.Run(() =>
            {
                // Reads a template by id alone.
                var req = CreateTemplateRequest("template", Method.GET, "templateId=" + templateId);
                return this.ExecuteWithToken_Old<string>(req, ex);
            });
        }
        //删除模板
        public Task<string> DeleteTemplate(long templateId)
        {
            return Task.Run(() =>
            {
                // Deletes a template; the id travels in the query string of a DELETE.
                var req = CreateTemplateRequest("template", Method.DELETE, "templateId=" + templateId);
                return this.ExecuteWithToken_Old<string>(req, ex);
            });
        }

        /// <summary>
        /// 病历保存
        /// </summary>
        /// <param name="patientId"></param>
        /// <param name="startDate"></param>
        /// <param name="template"></param>
        /// <returns></returns>
        public Task<string> AddInstanceDraft(long patientId, string startDate, string template)
        {
            return Task.Run(() =>
            {
                // Saves a draft under /services/tpl/draft with the template text in the query
                // string, not in a body.
                var req = CreateTemplateRequest("draft", Method.POST,
                    "patientId=" + patientId,
                    "startDate=" + startDate,
                    "template=" + template);
                return this.ExecuteWithToken_Old<string>(req, ex);
            });
        }
        /// <summary>
        /// 获取病历草稿
        /// </summary>
        /// <param name="instanceId"></param>
        /// <returns></returns>
        public Task<string> GetInstanceDraft(long instanceId)
        {
            return Task.Run(() =>
            {
                // The instanceId argument is sent under the key draftId.
                var req = CreateTemplateRequest("draft", Method.GET,
                    "draftId=" + instanceId);
                return this.ExecuteWithToken_Old<string>(req, ex);
            });
        }
        /// <summary>
        /// 删除病历草稿
        /// </summary>
        /// <param name="instanceId"></param>
        /// <returns></returns>
        public Task<string> DeleteInstanceDraft(long instanceId)
        {
            return Task.Run(() =>
            {
                // Deletes a draft; the id is sent under draftId as in GetInstanceDraft.
                var req = CreateTemplateRequest("draft", Method.DELETE,
                    "draftId=" + instanceId);
                return this.ExecuteWithToken_Old<string>(req, ex);
            });
        }
        /// <summary>
        /// 发布病历
        /// </summary>
        /// <param name="instanceId"></param>
        /// <returns></returns>
        public Task<string> PublishInstance(long instanceId)
        {
            return Task.Run(() =>
            {
                // Publishes a draft via a bodyless POST keyed by draftId.
                var req = CreateTemplateRequest("draft/publish", Method.POST,
                    "draftId=" + instanceId);
                return this.ExecuteWithToken_Old<string>(req, ex);
            });
        }

        /// <summary>
        /// 通过疾病获取模板
        /// </summary>
        /// <param name="caseId"></param>
        /// <param name="firstDiagnosis"></param>
        /// <param name="firstDiagnosisCode"></param>
        /// <param name="otherDiagnosisCodes"></param>
        /// <param name="operationNames"></param>
        /// <param name="operationCodes"></param>
        /// <param name="otherParas"></param>
        /// <returns></returns>
        public Task<string> GetTemplateByDiseaseAsync(long caseId, string templateCode, string firstDiagnosis, string firstDiagnosisCode, string otherDiagnosisCodes, string operationNames, string operationCodes, string otherParas)
        {
            return Task.Run(() =>
            {
                // Bodyless GET carrying eight query pairs; null arguments become empty values
                // rather than being left out.
                var req = CreateTemplateRequest("template/disease", Method.GET,
                "caseId=" + caseId,
                "templateCode=" + templateCode,
                    "firstDiagnosis=" + firstDiagnosis,
                    "firstDiagnosisCode=" + firstDiagnosisCode,
                    "otherDiagnosisCodes=" + otherDiagnosisCodes,
                    "operationNames=" + operationNames,
                    "operationCodes=" + operationCodes,
                    "otherParas=" + otherParas);
                return this.ExecuteWithToken_Old<string>(req, ex);
            });
        }

        #endregion

        #region 用户相关
        /// <summary>
        /// Shortcut for the /services/um/ user and team endpoints; the verb defaults to GET.
        /// </summary>
        private IHttpRequest CreateUserManagementRequest(string methodName, Method methodType = Method.GET, params string[] @params)
        {
            return this.CreateRequest("/services/um/", methodName, methodType, @params);
        }

        /// <summary>
        /// Body-only variant for /services/um/; the JSON-body updates below use it.
        /// </summary>
        private IHttpRequest CreateUserManagementRequestAddBody(string methodName, Method methodType, string param)
        {
            return this.CreateRequestAddBody("/services/um/", methodName, methodType, param);
        }

        /// <summary>
        /// Builds exactly the same request as CreateUserManagementRequestAddBody.
        /// </summary>
        private IHttpRequest CreateUserManagementAddBody(string methodName, Method methodType, string param)
        {
            return this.CreateRequestAddBody("/services/um/", methodName, methodType, param);
        }

        //获取医生个人信息（扫描二维码）
        public Task<Doctor> GetDoctorDetail(string phoneNum)
        {
            return Task.Run(() =>
            {
                // Looks up a doctor by mobile number; the reply is mapped onto Doctor.
                var request = this.CreateUserManagementRequest("doctor/detail", Method.GET, "mobile=" + phoneNum);
                return this.ExecuteWithToken_Old<Doctor>(request, ex);
            });
        }

        //删除亲属
        public Task<string> DeleteFamilyMemberById(int familyMemberId)
        {
            return Task.Run(() =>
            {
                // The pair has an empty key: the equals sign sits at index 0, so QueryString keeps
                // it and, for id 7, the address becomes family/delete?=7.
                var request = this.CreateUserManagementRequest("family/delete", Method.DELETE, "=" + familyMemberId);
                return this.ExecuteWithToken_Old<string>(request, ex);
            });
        }

        //修改亲属信息
        public Task<string> UpdateFamilyMember(string Id, string relation, string  fullNamee, string mobile)
        {
            return Task.Run(() =>
            {
                // The PUT sends only query pairs, so Execute adds an empty string body.
                var request = this.CreateUserManagementRequest("family/update", Method.PUT, "id=" + Id, "mobile=" + mobile, "fullName=" + fullNamee, "relation=" + relation);
                return this.ExecuteWithToken_Old<string>(request, ex);
            });
        }

        public Task<string> AddFamilyMember(string fullName, string mobile, string relation)
        {
            return Task.Run(() =>
            {
                // Bodyless POST whose family member fields are query pairs.
                var request = this.CreateUserManagementRequest("family/add", Method.POST, "fullName=" + fullName, "mobile=" + mobile, "relation=" + relation);
                return this.ExecuteWithToken_Old<string>(request, ex);
            });
        }
        public Task<string> UpdateCurrentDoctor(Doctor doctor)
        {
            return Task.Run(() =>
            {
                // The whole Doctor object is serialized to JSON and sent as the PUT body with no
                // query pairs.
                var json = JsonConvert.SerializeObject(doctor);
                var request = this.CreateUserManagementRequestAddBody("current/doctor", Method.PUT, json);
                return this.ExecuteWithToken_Old<string>(request, ex);
            });
        }

        public Task<Patient> UpdateCurrentPatient(Patient patient)
        {
            return Task.Run(() =>
            {
                // Same as UpdateCurrentDoctor for a Patient; the reply is read back into a
                // Patient.
                var json = JsonConvert.SerializeObject(patient);
                var request = this.CreateUserManagementRequestAddBody("current/patient", Method.PUT, json);
                return this.ExecuteWithToken_Old<Patient>(request, ex);
            });
        }

        //创建团队
        public Task<Team> CreateTeam(Team team)
        {
            return Task.Run(() =>
            {
                // Creates a team from its JSON form sent as a POST body; the reply is read back
                // into a Team.
                var json = JsonConvert.SerializeObject(team);
                var request = this.CreateUserManagementRequestAddBody("team", Method.POST, json);
                return this.ExecuteWithToken_Old<Team>(request, ex);
            });
        }
        //修改团队
        public Task<Team> UpdateTeam(Team team)
        {
            return Task.Run(() =>
            {
                // Same JSON body as CreateTeam, sent with PUT to the same path.
                var json = JsonConvert.SerializeObject(team);
                var request = this.CreateUserManagementRequestAddBody("team", Method.PUT, json);
                return this.ExecuteWithToken_Old<Team>(request, ex);
            });
        }
        public Task<Team> InviteDoctor(string mobile, string userName, int teamId)
        {
            return Task.Run(() =>
            {
                // The team id is converted with ToString and sent with the mobile and user name as
                // query pairs.
                var request = this.CreateUserManagementRequest("doctor/invite", Method.POST, "mobile=" + mobile, "userName=" + userName, "teamId=" + teamId.ToString());
                return this.ExecuteWithToken_Old<Team>(request, ex);
            });
        }
        public Task<string> ReinviteDoctor(int userId, int teamId)
        {
            return Task.Run(() =>
            {
                // Bodyless POST that re-sends an invitation for one user and team.
                var request = this.CreateUserManagementRequest("doctor/reinvite", Method.POST, "userId=" + userId.ToString(), "teamId=" + teamId.ToString());
                return this.ExecuteWithToken_Old<string>(request, ex);
            });

        }
        public Task<string> RemoveDoctor(int userId, int teamId)
        {
            return Task.Run(() =>
            {
                // DELETE with the user and team ids in the query string.
                var request = this.CreateUserManagementRequest("doctor/remove", Method.DELETE, "userId=" + userId.ToString(), "teamId=" + teamId.ToString());
                return this.ExecuteWithToken_Old<string>(request, ex);
            });
        }

        public Task<string> SetTeamLeader(int userId, int teamId)
        {
            return Task.Run(() =>
            {
                // Bodyless POST naming the user who becomes team leader.
                var request = this.CreateUserManagementRequest("team/leader", Method.POST, "userId=" + userId.ToString(), "teamId=" + teamId.ToString());
                return this.ExecuteWithToken_Old<string>(request, ex);
            });
        }



        public Task<string> InvitePatient(string mobile, string userName, int teamId)
        {
            return Task.Run(() =>
            {
                // Same shape as InviteDoctor under patient/invite, returning the reply as text.
                var request = this.CreateUserManagementRequest("patient/invite", Method.POST, "mobile=" + mobile, "userName=" + userName, "teamId=" + teamId.ToString());
                return this.ExecuteWithToken_Old<string>(request, ex);
            });
        }
        public Task<string> ReinvitePatient(int userId, int teamId)
        {
            return Task.Run(() =>
            {
                // Bodyless POST that re-sends a patient invitation.
                var request = this.CreateUserManagementRequest("patient/reinvite", Method.POST, "userId=" + userId.ToString(), "teamId=" + teamId.ToString());
                return this.ExecuteWithToken_Old<string>(request, ex);
            });
        }
        /// <summary>
        /// 目前看只是一个停用
        /// </summary>
        /// <param name="userId"></param>
        /// <param name="teamId"></param>
        /// <returns></returns>
        public Task<string> RemovePatient(int userId, int teamId)
        {
            // Completes with an empty string without sending any request.
            return Task.Run(() => {
                return string.Empty;
            });
        }

        public Task<Patient> UpdatePatient(Patient patient)
        {
            // Completes with the same Patient object it was given, without sending any request.
            return Task.Run(()=> {
                return patient;
            });
        }

        public Task<List<Team>> GetMyTeams()
        {
            return Task.Run(() =>
            {
                // Parameterless GET of teams; CreateUserManagementRequest defaults the verb to
                // GET.
                var request = this.CreateUserManagementRequest("teams");
                return this.ExecuteWithToken_Old<List<Team>>(request, ex);
            });
        }

        public Task<List<Team>> GetMyValidTeams()
        {
            return Task.Run(() =>
            {
                // Parameterless GET of the teams the user has joined.
                var request = this.CreateUserManagementRequest("joined/teams");
                return this.ExecuteWithToken_Old<List<Team>>(request, ex);
            });
        }

        public Task<int> GetUnConfirmDoctorInviteCount()
        {
            return Task.Run(() =>
            {
                // The reply body is deserialized into an int; an empty 200 body gives 0.
                var request = this.CreateUserManagementRequest("doctor/confirm/count", Method.GET);
                return this.ExecuteWithToken_Old<int>(request, ex);
            });
        }
        /// <summary>
        /// 同意或拒绝加入团队
        /// </summary>
        /// <param name="teamId"></param>
        /// <param name="join"></param>
        /// <returns></returns>
        public Task<string> ConfirmInvite(int teamId, bool join)
        {
            return Task.Run(() =>
            {
                // join is sent as True or False on a PUT, which carries an empty string body.
                var request = this.CreateUserManagementRequest("doctor/confirm/invited", Method.PUT, "teamId=" + teamId, "join=" + join);
                return this.ExecuteWithToken_Old<string>(request, ex);
            });
        }

        public Task<List<TeamDoctor>> GetDoctorListByTeam(int id)
        {
            return Task.Run(() =>
            {
                // Lists the doctors of one team, keyed by teamId.
                var request = this.CreateUserManagementRequest("team/doctors", Method.GET, "teamId=" + id);
                return this.ExecuteWithToken_Old<List<TeamDoctor>>(request, ex);
            });
        }
        public Task<string> UploadAvatar(string path)
        {
            return Task.Run(() =>
            {
                var request = this.CreateUserManagementRequest("head/upload", Method.POST);
                // Adding the path makes Execute send the avatar as a multipart POST, with the
                // 170-second timeout passed below.
                request.Files.Add(path);
                return this.ExecuteWithToken_Old<string>(request, ex, 170);
            });
        }

        /// <summary>
        /// 获取我的病人列表
        /// </summary>
        /// <param name="key"></param>
        /// <param name="pageNumber"></param>
        /// <param name="pageSize"></param>
        /// <returns></returns>
        public Task<List<Case>> GetMyPatientList(string key, int pageNumber, int pageSize)
        {
            return Task.Run(() =>
            {
                // Paged search of the doctor's patients; a null key is sent as key= with an empty
                // value.
                var request = this.CreateUserManagementRequest("doctor/patients", Method.GET, "key=" + key, "pageNumber=" + pageNumber, "pageSize=" + pageSize);
                return this.ExecuteWithToken_Old<List<Case>>(request, ex);
            });
        }

        /// <summary>
        /// 获取我的团队列表
        /// </summary>
        /// <returns></returns>
        public Task<List<Team>> GetMyTeams2()
        {
            return Task.Run(() =>
            {
                // Sends the same request as GetMyTeams, so the two methods share one throttle
                // slot.
                var request = this.CreateUserManagementRequest("teams");
                return this.ExecuteWithToken_Old<List<Team>>(request, ex);
            });

        }
        #endregion

        #region 随访反馈
        /// <summary>
        /// Shortcut for the /services/feedback/ endpoints used below.
        /// </summary>
        private IHttpRequest CreateFeedbackRequest(string methodName, Method methodType, params string[] @params)
        {
            return this.CreateRequest("/services/feedback/", methodName, methodType, @params);
        }

        /// <summary>
        /// Body variant for /services/feedback/ that also appends query pairs.
        /// </summary>
        private IHttpRequest CreateFeedbackAddBody(string methodName, Method methodType, string body, params string[] @params)
        {
            return this.CreateRequestAddBody("/services/feedback/", methodName, methodType, body, @params);
        }

        public Task<Feedback> GetFeedbackDetail(int fupItemId)
        {
            return Task.Run(() =>
            {
                // Always adds the fixed pair isFromDynamic=true after fupItemId.
                var req = CreateFeedbackRequest("detail", Method.GET, "fupItemId=" + fupItemId, "isFromDynamic=true");

                return this.ExecuteWithToken_Old<Feedback>(req, ex);
            });
        }

        public Task<Feedback> GetFeedbackDetailToTest()
        {
            return Task.Run(() =>
            {
                // The empty entry is skipped, so this is a parameterless GET to
                // /services/mongo/detail?.
                var req = CreateRequest("/services/mongo/", "detail", Method.GET, string.Empty);

                return this.ExecuteWithToken_Old<Feedback>(req, ex);
            });
        }
        /// <summary>
        /// （医生）发表随访反馈评论
        /// </summary>
        /// <param name="fupItemId"></param>
        /// <param name="comment"></param>
        public Task<string> AddFeedbackComment(int fupItemId, string comment)
        {
            return Task.Run(() =>
            {
                // Doctor comment on a feedback item; the comment text travels in the query string
                // of a bodyless POST.
                var req = CreateFeedbackRequest("comment", Method.POST, "fupItemId=" + fupItemId
                    , "comment=" + comment);

                return this.ExecuteWithToken_Old<string>(req, ex);
            });
        }

        public Task<string> AddFeedbackCommentByPatient(int fupItemId, string comment)
        {
            return Task.Run(() =>
            {
                // Same pairs as AddFeedbackComment but posted to the add path, with no body.
                var req = CreateFeedbackRequest("add", Method.POST, "fupItemId=" + fupItemId
                    , "comment=" + comment);

                return this.ExecuteWithToken_Old<string>(req, ex);
            });
        }
        /// <summary>
        /// （医生）已处理
        /// </summary>
        /// <param name="fupItemId"></param>
        /// <returns></returns>
        public Task<string> FeedbackHandled(int fupItemId, string comment)
        {
            return Task.Run(() =>
            {
                // Marks an item as handled; the comment is a query pair on a bodyless POST.
                var req = CreateFeedbackRequest("handled", Method.POST, "fupItemId=" + fupItemId
                    , "comment=" + comment);

                return this.ExecuteWithToken_Old<string>(req, ex);
            });
        }


        /// <summary>
        /// 生成随访反馈
        /// </summary>
        public Task<string> AddFeedback(int fupItemId, string comment, string feedbackContent)
        {
            return Task.Run(() =>
            {
                // Uses the same add path as AddFeedbackCommentByPatient but also sends
                // feedbackContent as the POST body, so Execute sends it as content instead of a
                // bare request.
                var req = CreateFeedbackAddBody("add", Method.POST, feedbackContent
                    , "comment=" + comment
                    , "fupItemId=" + fupItemId);
                return this.ExecuteWithToken_Old<string>(req, ex);
            });
        }

        #endregion

        
    }
}
