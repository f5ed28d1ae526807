// Stand-in for the product's web API server (the "/services/..." endpoints that the services in
// part 003 call, and the image host that serves uploaded photos). ASP.NET Core on 127.0.0.1, data
// held in memory (Store), reference data read at start from referencedata.json (ReferenceData).
//
// NOTES for whoever adds an endpoint group
// ----------------------------------------
// * One file per group under Endpoints/, a static class in namespace PostOpServer.Endpoints with
//       public static void Map(WebApplication app, Store store) { app.MapGet("/services/...", ...); }
//   Program finds every such class by reflection: no registration line is needed.
// * New entities go in NEW files as `public partial class Store { ... }` (plus their own record
//   classes, also partial where others may extend them). Lock `store.Sync` around reads and
//   writes of the store's lists; ids come from `store.NextId()`.
// * Token and current user: the middleware below checks the "token" header of every /services/
//   call (except POST /services/secu/token) and answers an unknown token itself (status 401 with
//   header tokenstatus: 6; a token whose account logged in elsewhere gets tokenstatus: 5). In an
//   endpoint:
//       Session s = Http.Session(ctx);          // the token's session (Device, AccountId)
//       Account a = Http.User(ctx, store);      // the logged-in account, or Http.Fail("请先登录")
//       Account a = Http.UserOrNull(ctx, store);
//   Account.Doctor / Account.Patient hold the profile model (PostOp.Shared.Models).
// * Query: Http.Q(ctx, "name") (string or null), Http.QInt / QLong / QBool (bool reads "True"/
//   "true"), with an optional default. Body: await Http.BodyText(ctx), await Http.Body<T>(ctx)
//   (Newtonsoft, so the models' JsonProperty names and converters apply). Uploads:
//   await Http.SaveUploads(ctx, store) stores every file of a multipart request and returns them
//   as Attachment (Url is the path the client prefixes with its image host, e.g. "files/12.jpg").
// * Answers: return Http.Json(value) for a model/list/number (Newtonsoft); Http.Text("...") for a
//   string result (sent bare, the client wraps it in quotes); Http.Page(list, pageNumber, pageSize)
//   for a PageableDto<T> (pageNumber counts from 1). Errors: throw Http.Fail("message") (or
//   return Http.Error("message")): status 400 with the message as text, which the client shows.
// * Console: Http.Log("...") writes a line to the server's console (e.g. SMS codes).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Reflection;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Hosting;
using Microsoft.AspNetCore.Hosting.Server;
using Microsoft.AspNetCore.Hosting.Server.Features;
using Microsoft.AspNetCore.Http;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Hosting;
using Microsoft.Extensions.Logging;
using Newtonsoft.Json;
using PostOp.Shared.Models;

namespace PostOpServer
{
    public static class Program
    {
        public const int DefaultPort = 5080;

        public static void Main(string[] args)
        {
            var app = Start(ParsePort(args));
            Console.WriteLine("PostOpServer listening on " + Address(app));
            app.WaitForShutdown();
        }

        /// <summary>
        /// "--port 5080", "--port=5080" or a bare number; otherwise DefaultPort.
        /// </summary>
        public static int ParsePort(string[] args)
        {
            for (int i = 0; i < args.Length; i++)
            {
                var a = args[i];
                int p;
                if ((a == "--port" || a == "-p") && i + 1 < args.Length && int.TryParse(args[i + 1], out p))
                    return p;
                if (a.StartsWith("--port=") && int.TryParse(a.Substring(7), out p))
                    return p;
                if (int.TryParse(a, out p))
                    return p;
            }
            return DefaultPort;
        }

        /// <summary>
        /// Builds and starts the server on 127.0.0.1:port (0 picks a free port; read it back with
        /// Address). Used by Main and by tests that run the server in-process.
        /// </summary>
        public static WebApplication Start(int port = 0)
        {
            // The product's server keeps its time zone, UTC+8, as the apps on the host stand-in do.
            Environment.SetEnvironmentVariable("TZ", "Asia/Shanghai");
            TimeZoneInfo.ClearCachedData();
            var app = Build(port);
            app.Start();
            return app;
        }

        public static WebApplication Build(int port)
        {
            var builder = WebApplication.CreateBuilder(new WebApplicationOptions
            {
                ContentRootPath = AppContext.BaseDirectory
            });
            builder.Logging.ClearProviders();
            builder.WebHost.UseUrls("http://127.0.0.1:" + port);
            builder.WebHost.ConfigureKestrel(o => o.Limits.MaxRequestBodySize = 64 * 1024 * 1024);

            var store = new Store(ReferenceData.Load());
            builder.Services.AddSingleton(store);

            var app = builder.Build();
            app.Use((ctx, next) => Http.Guard(ctx, store, next));
            MapGroups(app, store);
            return app;
        }

        public static string Address(WebApplication app)
        {
            var addresses = app.Services.GetRequiredService<IServer>().Features.Get<IServerAddressesFeature>();
            return addresses.Addresses.First();
        }

        /// <summary>
        /// Every static class under PostOpServer.Endpoints with a public static
        /// Map(WebApplication, Store) method maps its endpoints here.
        /// </summary>
        static void MapGroups(WebApplication app, Store store)
        {
            var groups = typeof(Program).Assembly.GetTypes()
                .Where(t => t.IsClass && t.IsAbstract && t.IsSealed && t.Namespace == "PostOpServer.Endpoints")
                .OrderBy(t => t.Name);
            foreach (var t in groups)
            {
                var map = t.GetMethod("Map", BindingFlags.Public | BindingFlags.Static, null,
                    new[] { typeof(WebApplication), typeof(Store) }, null);
                if (map != null)
                    map.Invoke(null, new object[] { app, store });
            }
        }
    }

    /// <summary>
    /// An error the client shows: answered with status 400 and the message as the body.
    /// </summary>
    public class ApiException : Exception
    {
        public ApiException(string message) : base(message)
        {
        }
    }

    /// <summary>
    /// Request and answer helpers shared by the endpoint groups (see the notes at the top).
    /// </summary>
    public static class Http
    {
        public static readonly JsonSerializerSettings JsonSettings = new JsonSerializerSettings
        {
            NullValueHandling = NullValueHandling.Ignore,
            ReferenceLoopHandling = ReferenceLoopHandling.Ignore
        };

        static readonly object consoleLock = new object();

        public static void Log(string line)
        {
            lock (consoleLock)
                Console.WriteLine("[PostOpServer] " + line);
        }

        // ---- token check and error answers -------------------------------------------------

        internal static async Task Guard(HttpContext ctx, Store store, Func<Task> next)
        {
            var path = ctx.Request.Path.Value ?? string.Empty;
            if (path.StartsWith("/services/", StringComparison.OrdinalIgnoreCase)
                && !path.Equals("/services/secu/token", StringComparison.OrdinalIgnoreCase))
            {
                var token = ctx.Request.Headers["token"].ToString();
                var session = store.FindSession(token);
                if (session == null)
                {
                    ctx.Response.StatusCode = StatusCodes.Status401Unauthorized;
                    ctx.Response.Headers["tokenstatus"] = "6";
                    await ctx.Response.WriteAsync("Token 不存在");
                    return;
                }
                // signing in again on this device takes the account back
                if (session.LoggedInElsewhere && !path.EndsWith("/login", StringComparison.OrdinalIgnoreCase))
                {
                    ctx.Response.StatusCode = StatusCodes.Status401Unauthorized;
                    ctx.Response.Headers["tokenstatus"] = "5";
                    await ctx.Response.WriteAsync("账号已在其他地方登录");
                    return;
                }
                ctx.Items["session"] = session;
            }
            try
            {
                await next();
            }
            catch (ApiException e)
            {
                await WriteError(ctx, e.Message);
            }
            catch (Exception e)
            {
                Log(ctx.Request.Method + " " + path + ctx.Request.QueryString + " failed: " + e);
                if (!ctx.Response.HasStarted)
                {
                    ctx.Response.StatusCode = StatusCodes.Status500InternalServerError;
                    ctx.Response.ContentType = "text/plain; charset=utf-8";
                    await ctx.Response.WriteAsync(e.Message);
                }
            }
        }

        static Task WriteError(HttpContext ctx, string message)
        {
            ctx.Response.StatusCode = StatusCodes.Status400BadRequest;
            ctx.Response.ContentType = "text/plain; charset=utf-8";
            return ctx.Response.WriteAsync(message ?? string.Empty);
        }

        /// <summary>
        /// For `throw Http.Fail("...")`: the client gets status 400 and shows the message.
        /// </summary>
        public static ApiException Fail(string message)
        {
            return new ApiException(message);
        }

        // ---- session and current user ------------------------------------------------------

        public static Session Session(HttpContext ctx)
        {
            object s;
            if (ctx.Items.TryGetValue("session", out s))
                return (Session)s;
            throw Fail("Token 不存在");
        }

        public static Account UserOrNull(HttpContext ctx, Store store)
        {
            var session = Session(ctx);
            return session.AccountId.HasValue ? store.FindAccount(session.AccountId.Value) : null;
        }

        public static Account User(HttpContext ctx, Store store)
        {
            var account = UserOrNull(ctx, store);
            if (account == null)
                throw Fail("请先登录");
            return account;
        }

        // ---- query string and body ---------------------------------------------------------

        public static string Q(HttpContext ctx, string name)
        {
            var v = ctx.Request.Query[name];
            // A form body (the password requests) is read as the query string is.
            if (v.Count == 0 && ctx.Request.HasFormContentType)
                v = ctx.Request.Form[name];
            return v.Count == 0 ? null : v.ToString();
        }

        public static int QInt(HttpContext ctx, string name, int defaultValue = 0)
        {
            int v;
            return int.TryParse(Q(ctx, name), out v) ? v : defaultValue;
        }

        public static long QLong(HttpContext ctx, string name, long defaultValue = 0)
        {
            long v;
            return long.TryParse(Q(ctx, name), out v) ? v : defaultValue;
        }

        public static bool QBool(HttpContext ctx, string name, bool defaultValue = false)
        {
            bool v;
            return bool.TryParse(Q(ctx, name), out v) ? v : defaultValue;
        }

        /// <summary>
        /// An id that must be given: a missing or non-numeric value is answered as an error.
        /// </summary>
        public static long QId(HttpContext ctx, string name)
        {
            long v;
            if (!long.TryParse(Q(ctx, name), out v))
                throw Fail("缺少参数 " + name);
            return v;
        }

        public static async Task<string> BodyText(HttpContext ctx)
        {
            using (var reader = new StreamReader(ctx.Request.Body, Encoding.UTF8))
                return await reader.ReadToEndAsync();
        }

        public static async Task<T> Body<T>(HttpContext ctx)
        {
            var text = await BodyText(ctx);
            if (string.IsNullOrWhiteSpace(text))
                throw Fail("请求内容为空");
            try
            {
                return JsonConvert.DeserializeObject<T>(text, JsonSettings);
            }
            catch (JsonException e)
            {
                throw Fail("请求内容格式错误: " + e.Message);
            }
        }

        /// <summary>
        /// Stores every file of a multipart request; each comes back as an Attachment whose Url is
        /// the path under the image host ("files/{id}{ext}").
        /// </summary>
        public static async Task<List<Attachment>> SaveUploads(HttpContext ctx, Store store)
        {
            if (!ctx.Request.HasFormContentType)
                throw Fail("没有上传文件");
            var form = await ctx.Request.ReadFormAsync();
            if (form.Files.Count == 0)
                throw Fail("没有上传文件");
            var result = new List<Attachment>();
            foreach (var file in form.Files)
            {
                using (var ms = new MemoryStream())
                {
                    await file.CopyToAsync(ms);
                    var name = (file.FileName ?? file.Name ?? string.Empty).Trim('"');
                    result.Add(store.AddFile(name, ms.ToArray()));
                }
            }
            return result;
        }

        // ---- answers -----------------------------------------------------------------------

        public static IResult Json(object value)
        {
            return Results.Text(JsonConvert.SerializeObject(value, JsonSettings), "application/json", Encoding.UTF8);
        }

        /// <summary>
        /// A string result. The client puts it between single quotes and parses it as JSON, so
        /// backslashes, quotes and line breaks are escaped here.
        /// </summary>
        public static IResult Text(string value)
        {
            var s = (value ?? string.Empty).Replace("\\", "\\\\").Replace("'", "\\'")
                .Replace("\r", "\\r").Replace("\n", "\\n").Replace("\t", "\\t");
            return Results.Text(s, "text/plain", Encoding.UTF8);
        }

        public static IResult Error(string message)
        {
            return Results.Text(message ?? string.Empty, "text/plain", Encoding.UTF8, StatusCodes.Status400BadRequest);
        }

        /// <summary>
        /// One page (pageNumber counts from 0) of a list as the PageableDto the client reads.
        /// </summary>
        public static PageableDto<T> Page<T>(IEnumerable<T> items, int pageNumber, int pageSize)
        {
            var all = items.ToList();
            if (pageSize <= 0)
                pageSize = all.Count == 0 ? 1 : all.Count;
            if (pageNumber < 0)
                pageNumber = 0;
            return new PageableDto<T>
            {
                TotalElements = all.Count,
                TotalPages = (all.Count + pageSize - 1) / pageSize,
                Size = pageSize,
                List = all.Skip(pageNumber * pageSize).Take(pageSize).ToList()
            };
        }

        /// <summary>
        /// One page (pageNumber counts from 0) of a list, for calls answered with a plain list.
        /// </summary>
        public static List<T> Slice<T>(IEnumerable<T> items, int pageNumber, int pageSize)
        {
            if (pageSize <= 0)
                return items.ToList();
            return items.Skip(Math.Max(pageNumber, 0) * pageSize).Take(pageSize).ToList();
        }

        /// <summary>This server's address as the client reached it ("http://127.0.0.1:5080").</summary>
        public static string BaseAddress(HttpContext ctx)
        {
            return ctx.Request.Scheme + "://" + ctx.Request.Host;
        }

        public static string Now()
        {
            return DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
        }
    }
}
