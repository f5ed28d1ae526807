// Part of the PostOpServer stand-in: more of /services/pt/base/ and /services/dr/base/ (the
// patient's context and "all is well" tasks, default password, shares) and of /services/pt/cms/
// and /services/guide/ (article search, article lists by category, departments).
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;
using PostOp.Shared.Models;

namespace PostOpServer.Endpoints
{
    public static class PatientExtrasEndpoints
    {
        public static void Map(WebApplication app, Store store)
        {
            const string pt = "/services/pt/base/";

            app.MapGet(pt + "context", (HttpContext ctx) =>
            {
                var patient = PatientBaseEndpoints.Patient(ctx, store);
                lock (store.Sync)
                {
                    var days = store.CheckIns.Where(c => c.PatientId == patient.Id).Select(c => c.Date).ToList();
                    var running = 0;
                    var day = days.Contains(DateTime.Today) ? DateTime.Today : DateTime.Today.AddDays(-1);
                    while (days.Contains(day))
                    {
                        running++;
                        day = day.AddDays(-1);
                    }
                    var first = patient.LastContextDay != DateTime.Today;
                    patient.LastContextDay = DateTime.Today;
                    return Http.Json(new PatientContext
                    {
                        DXWTotal = store.Points(patient.Id),
                        RunningDays = running,
                        NoticeText = days.Contains(DateTime.Today) ? "今天已报平安" : "今天还没有报平安",
                        IsTodayFirstLogin = first
                    });
                }
            });

            app.MapGet(pt + "reassure/tasks", (HttpContext ctx) =>
            {
                var patient = PatientBaseEndpoints.Patient(ctx, store);
                lock (store.Sync)
                {
                    var today = store.CheckIns.FirstOrDefault(c => c.PatientId == patient.Id && c.Date == DateTime.Today);
                    return Http.Json(new List<ReassureTask>
                    {
                        new ReassureTask { Type = ReassureEventType.FirstLogin, Description = "首次登录", ReassureNumber = 1, IsDone = true, CreatedDate = patient.Created },
                        new ReassureTask { Type = ReassureEventType.DailyCheckIn, Description = "每日报平安", ReassureNumber = 1, IsDone = today != null, CreatedDate = today == null ? (DateTime?)null : today.Date }
                    });
                }
            });

            app.MapGet(pt + "reassure/details", (HttpContext ctx) =>
            {
                var patient = PatientBaseEndpoints.Patient(ctx, store);
                lock (store.Sync)
                {
                    var list = store.CheckIns.Where(c => c.PatientId == patient.Id).OrderByDescending(c => c.Date)
                        .Select(c => new ReassureTask { Type = ReassureEventType.DailyCheckIn, Description = "每日报平安", ReassureNumber = 1, IsDone = true, CreatedDate = c.Date })
                        .Append(new ReassureTask { Type = ReassureEventType.FirstLogin, Description = "首次登录", ReassureNumber = 1, IsDone = true, CreatedDate = patient.Created });
                    return Http.Json(Http.Page(list, Http.QInt(ctx, "pageNumber"), Http.QInt(ctx, "pageSize", 20)));
                }
            });

            app.MapPost(pt + "changeDefaultPwd", (HttpContext ctx) =>
            {
                var patient = PatientBaseEndpoints.Patient(ctx, store);
                var password = Http.Q(ctx, "newPassword");
                if (string.IsNullOrEmpty(password) || password.Length < 6)
                    throw Http.Fail("密码至少6位");
                lock (store.Sync)
                {
                    patient.Password = password;
                    patient.Patient.IsDefaultPwd = false;
                }
                return Http.Text("密码已设置");
            });

            // A share the app made; the answer is the user's number of successful shares.
            foreach (var p in new[] { pt, "/services/dr/base/" })
                app.MapPost(p + "share", (HttpContext ctx) =>
                {
                    var account = Http.User(ctx, store);
                    lock (store.Sync)
                    {
                        if (Http.QBool(ctx, "isSuccess"))
                            account.ShareCount++;
                        return Http.Json(account.ShareCount);
                    }
                });

            app.MapGet("/services/pt/cms/guides/search", (HttpContext ctx) =>
                Articles(ctx, store, Http.Q(ctx, "categoryCode"), Http.Q(ctx, "deptCode"), Http.Q(ctx, "key")));

            app.MapGet("/services/guide/list/category", (HttpContext ctx) =>
                Articles(ctx, store, Http.Q(ctx, "categoryCode"), Http.Q(ctx, "deptCode"), null));

            app.MapGet("/services/pt/cms/departments", () => Http.Json(store.Reference.DepartmentGroups()));
            app.MapGet("/services/guide/departments", () => Http.Json(store.Reference.DepartmentGroups()));

            // The articles sent to the patient's cases (as /services/guide/list).
            app.MapGet("/services/guide/mine", (HttpContext ctx) =>
            {
                var patient = PatientBaseEndpoints.Patient(ctx, store);
                lock (store.Sync)
                {
                    var caseIds = store.Cases.Where(c => c.Case.PatientId == patient.Id).Select(c => c.Case.Id).ToList();
                    var list = store.GuideSends.Where(s => caseIds.Contains(s.CaseId)).OrderByDescending(s => s.Time)
                        .Select(s => s.GuideId).Distinct().Select(id => store.Reference.Guides.First(g => g.Id == id))
                        .Select(g => new Guide { Id = g.Id, Title = g.Title, SubTitle = g.SubTitle, Url = Http.BaseAddress(ctx) + "/" + g.Url });
                    return Http.Json(Http.Page(list, Http.QInt(ctx, "pageNumber"), Http.QInt(ctx, "pageSize", 20)));
                }
            });
        }

        static IResult Articles(HttpContext ctx, Store store, string category, string deptCode, string key)
        {
            key = (key ?? string.Empty).Trim();
            var list = store.Reference.Articles
                .Where(a => string.IsNullOrEmpty(category) || a.CategoryCode == category)
                .Where(a => string.IsNullOrEmpty(deptCode) || a.DepartmentCode == deptCode)
                .Where(a => key.Length == 0 || (a.Title ?? string.Empty).Contains(key) || (a.Content ?? string.Empty).Contains(key))
                .Select(a => new Guide { Id = a.Id, Title = a.Title, SubTitle = a.SubTitle, PictureUrl = a.PictureUrl, Url = Http.BaseAddress(ctx) + "/" + a.Url });
            return Http.Json(Http.Page(list, Http.QInt(ctx, "pageNumber"), Http.QInt(ctx, "pageSize", 20)));
        }
    }
}
