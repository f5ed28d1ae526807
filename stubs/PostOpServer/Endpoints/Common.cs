// Part of the PostOpServer stand-in: /services/co/ and /services/v2/co/ (hospitals, departments,
// titles, app version checks, the users' suggestions).
using System;
using System.Linq;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;
using PostOp.Shared.Models;

namespace PostOpServer.Endpoints
{
    public static class CommonEndpoints
    {
        public static void Map(WebApplication app, Store store)
        {
            foreach (var p in new[] { "/services/co/", "/services/v2/co/" })
            {
                // Called with POST (v2) and with GET (/services/co/).
                app.MapMethods(p + "update/checkByVersion", new[] { "GET", "POST" }, (HttpContext ctx) =>
                    Update(store, Http.Session(ctx).AppUserType == UserType.Patient ? "patient" : "doctor", Http.Q(ctx, "version")));

                app.MapMethods(p + "update/checkByAppVersion", new[] { "GET", "POST" }, (HttpContext ctx) =>
                {
                    // appType as the device sends it: 0 the doctor app, 1 the patient app.
                    var appType = Http.QInt(ctx, "appType", (int)Http.Session(ctx).Device.AppType);
                    return Update(store, appType == 1 ? "patient" : "doctor", Http.Q(ctx, "version"));
                });

                app.MapGet(p + "feedback", (HttpContext ctx) =>
                {
                    var account = Http.User(ctx, store);
                    var content = Http.Q(ctx, "content");
                    if (string.IsNullOrWhiteSpace(content))
                        throw Http.Fail("请输入反馈内容");
                    lock (store.Sync)
                        store.UserFeedbacks.Add(new UserFeedback { Id = store.NextId(), AccountId = account.Id, Content = content.Trim() });
                    Http.Log("suggestion from " + account.Mobile + ": " + content.Trim());
                    return Http.Text("感谢您的反馈");
                });
            }

            const string co = "/services/co/";

            app.MapGet(co + "update/check", (HttpContext ctx) =>
                Update(store, Http.Session(ctx).AppUserType == UserType.Patient ? "patient" : "doctor", Http.Session(ctx).Device.AppVersion));

            app.MapGet(co + "hospitals", (HttpContext ctx) =>
                Http.Json(DoctorBaseEndpoints.SearchHospitals(store, Http.Q(ctx, "regionCode"), Http.Q(ctx, "key"))));

            app.MapPost(co + "hospital", (HttpContext ctx) =>
                Http.Json(DoctorBaseEndpoints.CreateHospital(store, Http.Q(ctx, "regionCode"), Http.Q(ctx, "hospitalName"))));

            app.MapGet(co + "departments", () =>
                Http.Json(store.Reference.AllDepartments().Select(d => new DictItem { Code = d.Code, Name = d.Title, Value = d.Title }).ToList()));

            app.MapGet(co + "titles", () => Http.Json(store.Reference.Titles));
        }

        /// <summary>
        /// The update for an app older than the newest version; an app that is up to date gets an
        /// empty answer (the client reads null).
        /// </summary>
        static IResult Update(Store store, string app, string version)
        {
            AppVersion newest;
            if (!store.Reference.AppVersions.TryGetValue(app, out newest) || Compare(version, newest.Version) >= 0)
                return Results.Text(string.Empty, "application/json");
            return Http.Json(new AppUpdateInformation
            {
                DownloadUrl = newest.DownloadUrl,
                ReleaseNote = newest.ReleaseNote,
                IsForceUpdate = Compare(version, newest.MinVersion) < 0
            });
        }

        static int Compare(string a, string b)
        {
            Version va, vb;
            if (Version.TryParse(a ?? string.Empty, out va) && Version.TryParse(b ?? string.Empty, out vb))
                return va.CompareTo(vb);
            return string.CompareOrdinal(a ?? string.Empty, b ?? string.Empty);
        }
    }
}
