// Part of the PostOpServer stand-in: /services/guide/ (pre-operation education articles doctors
// send to their patients' cases, the patients' list of them, views and feedback) and the article
// pages the apps open ("/guides/{id}", "/articles/{id}").
using System;
using System.Linq;
using System.Net;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;
using PostOp.Shared.Models;

namespace PostOpServer.Endpoints
{
    public static class GuideEndpoints
    {
        const string P = "/services/guide/";

        public static void Map(WebApplication app, Store store)
        {
            // The articles for everyone: the doctors' list to send from and the patients' reading.
            app.MapGet(P + "guides", (HttpContext ctx) =>
            {
                Http.User(ctx, store);
                var list = store.Reference.Guides.Select(g => WithAddress(ctx, g));
                return Http.Json(Http.Page(list, Http.QInt(ctx, "pageNumber"), Http.QInt(ctx, "pageSize", 20)));
            });

            // The doctor's cases that have (not) been sent the article.
            app.MapGet(P + "unGuide", (HttpContext ctx) => Cases(ctx, store, false));
            app.MapGet(P + "guided", (HttpContext ctx) => Cases(ctx, store, true));

            app.MapPost(P + "send", (HttpContext ctx) =>
            {
                var doctor = DoctorBaseEndpoints.Doctor(ctx, store);
                var guideIds = Ids(Http.Q(ctx, "guideIds"));
                var caseIds = Ids(Http.Q(ctx, "caseIds"));
                if (guideIds.Length == 0)
                    throw Http.Fail("请选择宣教文章");
                if (caseIds.Length == 0)
                    throw Http.Fail("请选择患者");
                lock (store.Sync)
                {
                    var mine = store.CasesOf(doctor.Id);
                    foreach (var guideId in guideIds)
                    {
                        var guide = store.Reference.Guides.FirstOrDefault(g => g.Id == guideId);
                        if (guide == null)
                            throw Http.Fail("宣教文章不存在");
                        foreach (var caseId in caseIds)
                        {
                            var c = mine.FirstOrDefault(r => r.Case.Id == caseId);
                            if (c == null)
                                throw Http.Fail("患者不存在");
                            if (store.GuideSends.Any(s => s.GuideId == guideId && s.CaseId == caseId))
                                continue;
                            store.GuideSends.Add(new GuideSend { GuideId = guideId, CaseId = caseId, DoctorId = doctor.Id });
                            if (c.Case.PatientId.HasValue)
                            {
                                // The notice opens the article's page.
                                var notice = store.AddNotice(c.Case.PatientId.Value, "健康宣教", doctor.Name + "医生给您发送了《" + guide.Title + "》", doctor.Name);
                                notice.RouteType = Mirolor.XCore.IM.IMApplicationType.WebView;
                                notice.RouteName = guide.Url;
                            }
                        }
                    }
                }
                return Http.Text("发送成功");
            });

            // The articles sent to the patient's cases; for a doctor, the articles the doctor sent.
            app.MapGet(P + "list", (HttpContext ctx) =>
            {
                var user = Http.User(ctx, store);
                lock (store.Sync)
                {
                    var caseIds = store.Cases.Where(c => c.Case.PatientId == user.Id).Select(c => c.Case.Id).ToList();
                    var guideIds = store.GuideSends.Where(s => user.Kind == UserType.Doctor ? s.DoctorId == user.Id : caseIds.Contains(s.CaseId))
                        .OrderByDescending(s => s.Time).Select(s => s.GuideId).Distinct().ToList();
                    var list = guideIds.Select(id => store.Reference.Guides.First(g => g.Id == id)).Select(g => new Guide
                    {
                        Id = g.Id,
                        Title = g.Title,
                        SubTitle = g.SubTitle,
                        Url = WithAddress(ctx, g).Url
                    });
                    return Http.Json(Http.Page(list, Http.QInt(ctx, "pageNumber"), Http.QInt(ctx, "pageSize", 20)));
                }
            });

            app.MapPost(P + "feedback", (HttpContext ctx) =>
            {
                var account = Http.User(ctx, store);
                var guideId = Http.QId(ctx, "guideId");
                var text = Http.Q(ctx, "feedback");
                if (store.Reference.Guides.All(g => g.Id != guideId))
                    throw Http.Fail("宣教文章不存在");
                if (string.IsNullOrWhiteSpace(text))
                    throw Http.Fail("请输入反馈内容");
                lock (store.Sync)
                    store.GuideFeedbacks.Add(new GuideFeedback { GuideId = guideId, AccountId = account.Id, Feedback = text.Trim() });
                return Http.Text("感谢您的反馈");
            });

            app.MapPost(P + "view", (HttpContext ctx) =>
            {
                var guideId = Http.QId(ctx, "guideId");
                if (store.Reference.Guides.All(g => g.Id != guideId))
                    throw Http.Fail("宣教文章不存在");
                int count;
                lock (store.Sync)
                {
                    store.GuideViews.TryGetValue(guideId, out count);
                    store.GuideViews[guideId] = ++count;
                }
                return Http.Text(count.ToString());
            });

            // The pages the apps open for an article.
            app.MapGet("/guides/{id}", (long id) =>
            {
                var g = store.Reference.Guides.FirstOrDefault(x => x.Id == id);
                return g == null ? Results.NotFound() : Page(g.Title, g.SubTitle, string.Join("、", g.DiseaseNames ?? new System.Collections.Generic.List<string>()));
            });
            app.MapGet("/articles/{id}", (long id) =>
            {
                var a = store.Reference.Articles.FirstOrDefault(x => x.Id == id);
                return a == null ? Results.NotFound() : Page(a.Title, a.SubTitle, a.Content);
            });
        }

        static IResult Cases(HttpContext ctx, Store store, bool sent)
        {
            var doctor = DoctorBaseEndpoints.Doctor(ctx, store);
            var guideId = Http.QId(ctx, "guideId");
            if (store.Reference.Guides.All(g => g.Id != guideId))
                throw Http.Fail("宣教文章不存在");
            lock (store.Sync)
            {
                var sentTo = store.GuideSends.Where(s => s.GuideId == guideId).Select(s => s.CaseId).ToList();
                var list = Fup.WorkCases(store, doctor).Where(c => sentTo.Contains(c.Case.Id) == sent)
                    .OrderByDescending(c => c.Created).Select(c => c.Case);
                return Http.Json(Http.Page(list, Http.QInt(ctx, "pageNumber"), Http.QInt(ctx, "pageSize", 20)));
            }
        }

        static long[] Ids(string text)
        {
            try
            {
                return (text ?? string.Empty).Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries).Select(long.Parse).ToArray();
            }
            catch (FormatException)
            {
                throw Http.Fail("参数格式错误");
            }
        }

        static PreOpEduArticle WithAddress(HttpContext ctx, PreOpEduArticle g)
        {
            return new PreOpEduArticle
            {
                Id = g.Id,
                Title = g.Title,
                SubTitle = g.SubTitle,
                Url = Http.BaseAddress(ctx) + "/" + g.Url,
                DepartmentName = g.DepartmentName,
                DiseaseNames = g.DiseaseNames,
                UpdateTime = g.UpdateTime
            };
        }

        internal static IResult Page(string title, string subTitle, string text)
        {
            var html = "<!DOCTYPE html><html><head><meta charset=\"utf-8\"><title>" + WebUtility.HtmlEncode(title) + "</title></head><body><h2>"
                + WebUtility.HtmlEncode(title) + "</h2><p>" + WebUtility.HtmlEncode(subTitle) + "</p><p>" + WebUtility.HtmlEncode(text) + "</p></body></html>";
            return Results.Content(html, "text/html; charset=utf-8");
        }
    }
}
