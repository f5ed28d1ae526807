/*
 * Shared base for the app's REST clients. Subclasses supply a path prefix and a token generator,
 * build requests with the CreateRequest helpers, and send them through ExecuteWithToken or
 * Execute<T>. Execute<T> first spaces out repeated calls to the same address using a static
 * per-address timestamp table. It then lets the non-generic Execute add the channel, version and
 * edition headers and send through a new HttpClient. A 200 response is deserialized from JSON and
 * any other status becomes a WebServiceException. The user token is cached per instance, and is
 * loaded from the local database or regenerated under one static lock.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Text;
using System.Net.Http;
using Mirolor.XCore.Web;
using System.Net;
using PostOp.Shared.Services;
using Mirolor.XCore.Services;
using PostOp.Shared.Models;
using Mirolor.XCore;
using Newtonsoft.Json;
using XLabs.Ioc;
using PostOp.Shared.Messages;
using System.Threading.Tasks;
using System.Threading;

namespace PostOp.Core.Services
{
	public abstract class BaseWebService
	{

		/// <summary>
		/// Static and shared by every service; it is sent as the "channel" header on each request
		/// and stays empty until something assigns it.
		/// </summary>
		public static string Channel{get;set;} = string.Empty;
		/// <summary>
		/// When POSTOP_SERVER is set, baseUrl and baseHttpsUrl hold the same value; Execute builds
		/// request URIs only from baseHttpsUrl, while BaseUrl exposes baseUrl.
		/// </summary>
		protected static string baseUrl = Environment.GetEnvironmentVariable("POSTOP_SERVER") ?? "http://203.0.113.10";

        //保持https协议
        protected static string baseHttpsUrl = Environment.GetEnvironmentVariable("POSTOP_SERVER") ?? "https://203.0.113.10";

		/// <summary>
		/// Sent unchanged as the "serverEdition" header on every request.
		/// </summary>
		private static string serverEdition = "release";

		//供移动端标记 App 版本使用
		private string version;

		//供 Http 请求校验保持自身唯一性使用
		private static IDictionary<string, DateTime> requestTime = new Dictionary<string, DateTime>();
		/// <summary>
		/// Minimum spacing of 2300 ms between two requests to the same address, enforced in
		/// Execute&lt;T&gt;.
		/// </summary>
		private static int ddosTimeControl = (int)(2.3 * 1000);
		//静态锁防止token重置
		static readonly object lockObj = new object();

		/// <summary>
		/// Per-instance cache of the token; null means it is loaded from the database or
		/// regenerated on next use.
		/// </summary>
		private UserTokenTable userTokenTable;

		protected BaseWebService()
		{
		}

		/// <summary>
		/// 版本号获取等待移动端处理请求
		/// </summary>
		/// <value>The version.</value>
		protected string Version
		{
			get
			{
				// Resolved once per instance; if the context service or its AppVersion is null,
				// the empty string is cached and no later lookup happens.
				if (version == null)
				{
					var contextService = ObjectContainer.Resolve<IContextService> ();
					if (contextService != null && contextService.AppVersion != null)
						version = contextService.AppVersion;
					else
						version = string.Empty;
				}
				return version;
			}
		}

		public static string BaseUrl
		{
			get
			{
				return baseUrl;
			}
		}

		protected IHttpRequest CreateRequest(string methodName, Method methodType, params string[] @params)
		{
			// The address is relative (prefix plus method name plus query); Execute prepends the
			// server URL.
			var r = new HttpRequest(MethodPath + methodName, methodType);
			r.Address = QueryString(r.Address, @params);
			return r;
		}

		protected IHttpRequest CreateRequestWithBody(string methodName, Method methodType, string body, params string[] @params)
		{
			var r = new HttpRequest(MethodPath + methodName, methodType);
			r.Body = body;
			r.Address = QueryString(r.Address, @params);
			return r;
		}

		/// <summary>
		/// A request whose arguments travel as a form body instead of the query string.
		/// </summary>
		protected IHttpRequest CreateRequestWithForm(string methodName, Method methodType, params string[] @params)
		{
			var r = new HttpRequest(MethodPath + methodName, methodType);
			r.ContentType = "application/x-www-form-urlencoded";
			// With an empty address QueryString starts with "?", which Substring(1) removes, so
			// "mobile=1","password=a" becomes "mobile=1&password=a"; with no arguments the body is
			// empty.
			r.Body = QueryString(string.Empty, @params).Substring(1);
			return r;
		}

		protected IHttpRequest CreateRequestWithFile (string methodName, List<string> files, params string[] @params)
		{
			var r = new HttpRequest (MethodPath + methodName, Method.POST);
			r.Files = files;
			// Execute builds the multipart content and its headers itself whenever Files is
			// non-empty.
			r.ContentType = string.Empty;
			r.Address = QueryString (r.Address, @params);
			return r;
		}

		/// <summary>
		/// Queries the string.
		/// 暂时未处理 url = key value，仅可处理 ?key=value&字符串
		/// </summary>
		/// <returns>The string.</returns>
		/// <param name="address">Address.</param>
		/// <param name="params">Parameters.</param>
		protected string QueryString(string address, params string[] @params)
		{
			var sb = new StringBuilder();
			// Picks "&" when the address already has a query part, otherwise "?"; with no usable
			// arguments "/a" therefore becomes "/a?", because only "&" is trimmed.
			if (address.IndexOf("?") > -1)
				sb.Append("&");
			else
				sb.Append("?");	
			foreach (var item in @params)
			{
				// Arguments without "=" are dropped silently, so "x=1","y" on "/a" yields
				// "/a?x=1".
				var p = item.IndexOf("=");
				if (p > -1)
					sb.Append(string.Format("{0}&",UrlEncode(item)));
			}
			return address + sb.ToString().TrimEnd('&');
		}

		/// <summary>
		/// URLs the encode.
		/// </summary>
		/// <returns>The encode.</returns>
		/// <param name="url">URL.</param>
		protected string UrlEncode(string url)
		{
			var index = url.IndexOf("=");
			if (index <= -1) {
				return url;
			}
			// Splits at the first "=" only; the key keeps that "=" and is not escaped, and only
			// the value is changed.
			var key = url.Substring(0, index + 1);
			var value = url.Substring(index + 1);

			// Only these four characters are escaped, with "+" first; for example "q=a+b=c"
			// becomes "q=a%2Bb%3Dc". Spaces and other characters pass unchanged.
			value = value.Replace("+","%2B");
			value = value.Replace ("#", "%23");
			value = value.Replace ("&", "%26");
			value = value.Replace ("=", "%3D");
			return key + value;
		}

		/// <summary>
		/// Returns the send task without awaiting it; a new handler and client are made per call,
		/// and connectTime is in seconds.
		/// </summary>
		protected Task<HttpResponseMessage> Execute(IHttpRequest request, int connectTime, CancellationTokenSource token = null)
		{
			request.Headers.Add("channel", Channel);
			request.Headers.Add("version", Version);
			request.Headers.Add("serverEdition", serverEdition);	

            //https
            var handler = new HttpClientHandler
            {
                ClientCertificateOptions = ClientCertificateOption.Automatic
            };

            var client = new HttpClient(handler);
            var uri = baseHttpsUrl + request.Address;
            client.Timeout = TimeSpan.FromSeconds (connectTime);
			foreach (var header in request.Headers)
			{
				client.DefaultRequestHeaders.Add (header.Key, header.Value);
			}
			// Any file list turns the call into a multipart POST, whatever request.Method says.
			if (request.Files != null && request.Files.Count > 0)
			{
				var fileSystem = Resolver.Resolve<IFileSystem> ();
                var formDataContent = new MultipartFormDataContent();
				foreach (var filePath in request.Files)
				{
					var bytes = fileSystem.ReadAllBytes (filePath);
					var fileName = System.IO.Path.GetFileName (filePath);
					var fileNameWithoutExtension = System.IO.Path.GetFileNameWithoutExtension (filePath);
					var fileContent = new StreamContent (new System.IO.MemoryStream (bytes));
					// Both the part name and the file name are the file's name wrapped in double
					// quotes.
					fileContent.Headers.ContentDisposition = new System.Net.Http.Headers.ContentDispositionHeaderValue ("form-data") {
						Name = "\""+ fileName +"\"",
						FileName = "\""+ fileName +"\""
					};
					fileContent.Headers.ContentType = new System.Net.Http.Headers.MediaTypeHeaderValue ("application/octet-stream");
					formDataContent.Add (fileContent);
				}
                if (token == null)
					return client.PostAsync (uri, formDataContent);
				else
					return client.PostAsync (uri, formDataContent, token.Token);
			}
			switch (request.Method)
			{
				case Method.GET:
					if (token == null)
						return client.GetAsync (uri);
					else
						return client.GetAsync (uri, token.Token);
				case Method.DELETE:
					if (token == null)
						return client.DeleteAsync (uri);
					else
						return client.DeleteAsync (uri, token.Token);
				case Method.POST:
					// A POST with no body is sent through SendAsync with no content at all.
					if (string.IsNullOrEmpty (request.Body))
					{
						var httpMessage = new HttpRequestMessage (HttpMethod.Post, uri); 
						if (token == null)
							return client.SendAsync (httpMessage);
						else
							return client.SendAsync (httpMessage, token.Token);
					}
					else
					{
						if (token == null)
							return client.PostAsync (uri, new StringContent (request.Body, Encoding.UTF8, request.ContentType));
						else
							return client.PostAsync (uri, new StringContent (request.Body, Encoding.UTF8, request.ContentType), token.Token);
					}
				// A null body on PUT is sent as an empty string.
				case Method.PUT:
					if (token == null)
						return client.PutAsync (uri, new StringContent (request.Body ?? string.Empty, Encoding.UTF8, request.ContentType));
					else
						return client.PutAsync (uri, new StringContent (request.Body ?? string.Empty, Encoding.UTF8, request.ContentType), token.Token);
				default:
					throw new WebServiceException ("未实现的REST方式");
			}
		}

		/// <summary>
		/// Default timeout is 35 seconds; every failure is reported as WebServiceException, except
		/// an unparsable 200 body, which keeps a plain message.
		/// </summary>
		protected async Task<T> Execute<T>(IHttpRequest request, int connectTime = 35, CancellationTokenSource token = null)
		{
			HttpResponseMessage response = null;
			try
			{
				//Http 请求网络用 ddos 时间片自控
				int delay = 0;
				// The table is static, so the lock covers all service instances. Worked case: A
				// hits an address at t0 and is stored as t0. B at t0+500 waits 1800 ms and is
				// stored as t0+2300. C at t0+600 sees −1700 ms, waits 4000 ms and is stored as
				// t0+4600, so calls are queued 2.3 s apart.
				lock (requestTime)
				{
					if (requestTime.ContainsKey(request.Address))
					{
						var tmp = requestTime[request.Address];
						var time = DateTime.Now - tmp;
						if (time.TotalMilliseconds < ddosTimeControl)
						{
							delay = ddosTimeControl - (int)time.TotalMilliseconds;
						}
						requestTime[request.Address] = DateTime.Now.AddMilliseconds(delay);
					}
					else
					{
						// The first request to an address goes out immediately; entries are never
						// removed.
						requestTime.Add(request.Address, DateTime.Now);
					}
				}
				if (delay > 0)
				{
					await Task.Delay(delay);
				}

				response = await Execute(request, connectTime, token);
			}
			catch (TaskCanceledException e)
			{
				// Timeouts and cancellations both arrive as TaskCanceledException; like every
				// other send failure, they carry RequestTimeout as the status.
				throw new WebServiceException ("访问网络失败（可能超时）") { 
					StatusCode = HttpStatusCode.RequestTimeout, 
				};
			}
			catch (Exception e)
			{
				throw new WebServiceException ("访问网络失败") { 
					StatusCode = HttpStatusCode.RequestTimeout, 
				};
			}

			// The body is read before the status is checked, so error branches below can use it as
			// their message.
			var result = await response.Content.ReadAsStringAsync ();
			if (response.StatusCode == HttpStatusCode.OK)
			{
				var t = default(T);
				try
				{
					if (!string.IsNullOrEmpty (result))
					{
						// A bare text body such as abc becomes 'abc', which Json.NET accepts as a
						// single-quoted string literal.
						if (typeof(T) == typeof(string))
						{
							result = "'" + result + "'";				
						}

						var settings = new JsonSerializerSettings
						{
							NullValueHandling = NullValueHandling.Ignore
						};
						t = JsonConvert.DeserializeObject<T> (result, settings);
					}
					// An empty body yields default(T), which is null for reference types.
					return t;
				}
				catch (Exception e)
				{
					throw new WebServiceException ("序列化出错" + e.Message);
				}
				finally
				{
					response.Dispose ();
				}

			}

			// For any status but 200, a tokenstatus header (name matched case-insensitively)
			// decides the outcome before status codes are checked. Its first value "5" sends
			// Invalid, "6" drops the stored token and sends Recheck, and any other value sends
			// Logout; every one of them throws.
			var resultTokenStatus = response.Headers;
			foreach (var item in resultTokenStatus) {
				if(item.Key.ToLower().Equals("tokenstatus")){
					var results = item.Value.ToList ();
					if (results [0].Equals ("5")) {
						messagingService.Send<AccountMessage>(AccountMessage.Instance,"Invalid");
						throw new WebServiceException ("账号异常：您的账号已经在其他地方登录，请重新登录");
					} else if (results [0].Equals ("6")) {
						//Token 被删除，需要重新获取一个Token
						lock (lockObj) {
							// Clearing both the database row and the cached field makes the next
							// ExecuteWithToken call generate a fresh token.
							DBService.DeleteUserToken ();
							this.userTokenTable = null;
						}
						messagingService.Send<AccountMessage>(AccountMessage.Instance,"Recheck");
						throw new WebServiceException ("Token 不存在，请重新登录");
					} else {
						messagingService.Send<AccountMessage>(AccountMessage.Instance,"Logout");
						throw new WebServiceException(string.Empty);
					}
				}
			}

			if (response.StatusCode == HttpStatusCode.RequestTimeout)
			{
				throw new WebServiceException ("服务器超时") { 
					StatusCode = HttpStatusCode.RequestTimeout 
				};
			}

			if (response.StatusCode == HttpStatusCode.GatewayTimeout)
			{
				throw new WebServiceException ("服务器超时") { 
					StatusCode = HttpStatusCode.GatewayTimeout 
				};
			}

			if (response.StatusCode == HttpStatusCode.InternalServerError)
			{
				throw new WebServiceException ("服务器内部错误");
			}
			//http 已自动做限流处置，http 请求对象做此限制，请求频次受限
			if (response.StatusCode == HttpStatusCode.NoContent)
			{
				throw new WebServiceException ("请求过于频繁");
			}
			// The response body becomes the exception message; an empty body gives "未知错误1" plus
			// the status name, such as NotFound. The inner catch rethrows with the same message.
			if (response.StatusCode == HttpStatusCode.BadRequest ||
				response.StatusCode == HttpStatusCode.ExpectationFailed ||
				response.StatusCode == HttpStatusCode.Gone ||
				response.StatusCode == HttpStatusCode.NotFound ||
				response.StatusCode == HttpStatusCode.PreconditionFailed ||
				response.StatusCode == HttpStatusCode.Forbidden||
				response.StatusCode == HttpStatusCode.Unauthorized ||
				response.StatusCode == HttpStatusCode.NoContent)
			{
				try
				{
					var serviceException = result;
					if (string.IsNullOrEmpty(serviceException))
					{
						serviceException = string.Format("未知错误1\n{0}",response.StatusCode.ToString());
					}
					throw new WebServiceException(serviceException);
				}catch(Exception e){
					throw new WebServiceException (e.Message);
				}
			}

			// Reached by any other status, such as 201 Created or a redirect.
			response.Dispose ();
			throw new WebServiceException ("未知错误2");
		}


		protected async Task<T> ExecuteWithToken<T>(IHttpRequest request, int connectTime = 35, CancellationTokenSource token = null)
		{
			// A new token is made when none is cached or stored, or when a resolved device service
			// reports an empty UUID.
			if (UserTokenTable == null ||
				(this.DeviceService != null && this.DeviceService.Get().UuidIsEmpty))
			{
				this.ResetToken ();
				if (UserTokenTable == null) {
					throw new Exception ("获取Token失败");
				}
			}
			// Added to the request's own header list, which Execute then copies onto the client.
			request.Headers.Add ("token", UserTokenTable.Token);
			return await Execute<T>(request, connectTime, token);
		}

		protected UserTokenTable UserTokenTable
		{
			get
			{
				try
				{
					//本地DB获取 Token
					if (userTokenTable == null)
					{
						lock (lockObj)
						{
							// Double-checked under the static lock so that concurrent first calls
							// load the token once; with no database service the result stays null.
							if (userTokenTable == null && this.DBService != null)
							{
								userTokenTable = DBService.GetUserToken();
							}
						}
					}
					return userTokenTable;
				}catch(Exception e){
					throw new Exception ("获取Token失败："+e.Message);
				}
			}
		}

		private void ResetToken()
		{
			lock (lockObj)
			{
				// Runs under the same lock that loading and deletion use, so a regeneration and a
				// read of the cached token do not interleave.
				var deviceInfo = this.DeviceService.Get ();
				if (deviceInfo == null) {
					throw new Exception ("无法获取设备信息");
				}
				//生成一个新的 Token
				userTokenTable = new UserTokenTable();
				// The token value comes from the subclass; UserType is the device's AppType
				// shifted by one, so enum value 0 is stored as 1.
				userTokenTable.Token = this.GetNewToken();
				userTokenTable.AppVersion = deviceInfo.AppVersion;
				userTokenTable.UserType = (int)deviceInfo.AppType + 1;
				//传入db
				if (this.DBService != null) {
					this.DBService.SetUserToken (userTokenTable);
				}
			}
		}
		/// <summary>
		/// Resolved once, when the instance is created, and used only for the account messages in
		/// Execute&lt;T&gt;.
		/// </summary>
		private IMessagingService messagingService = ObjectContainer.Resolve<IMessagingService>();
		private IDBService dbService;
		protected virtual IDBService DBService
		{
			// Returns the assigned field when set, otherwise resolves from the container on every
			// access without caching.
			get
			{
				if (dbService != null)
					return dbService;
				
				return ObjectContainer.Resolve<IDBService>();
			}
			private set
			{
				dbService = value;
			}
		}

		private IDeviceService deviceService;
		protected virtual IDeviceService DeviceService
		{
			get
			{
				if (deviceService != null)
					return deviceService;

				return ObjectContainer.Resolve<IDeviceService>();
			}
			private set
			{
				deviceService = value;
			}
		}

		protected abstract string MethodPath { get;}
		/// <summary>
		/// Called only from ResetToken, inside the static lock.
		/// </summary>
		protected abstract string GetNewToken();
	}
}
