// Part of the PostOpServer stand-in: /services/v2/dr/portal/ and /services/v2/pt/portal/ (notices,
// patient dynamics, the patient's home list).
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;
using PostOp.Shared.Models;

namespace PostOpServer.Endpoints
{
    public static class PortalEndpoints
    {
        public static void Map(WebApplication app, Store store)
        {
            const string dr = "/services/v2/dr/portal/";
            const string pt = "/services/v2/pt/portal/";

            app.MapGet(dr + "notice", (HttpContext ctx) => Notices(ctx, store, DoctorBaseEndpoints.Doctor(ctx, store)));
            app.MapGet(pt + "notice", (HttpContext ctx) => Notices(ctx, store, PatientBaseEndpoints.Patient(ctx, store)));

            app.MapGet(dr + "dynamic", (HttpContext ctx) =>
            {
                var account = DoctorBaseEndpoints.Doctor(ctx, store);
                var unReadOnly = Http.QBool(ctx, "unReadOnly");
                var type = Http.Q(ctx, "followupItemType");
                lock (store.Sync)
                {
                    var list = store.Dynamics.Where(d => d.DoctorId == account.Id)
                        .Where(d => !unReadOnly || !d.Dynamic.IsRead)
                        .Where(d => type == null || ((int)d.Dynamic.FollowupItemType).ToString() == type)
                        .OrderByDescending(d => d.Dynamic.EventTime)
                        .Select(d => d.Dynamic).ToList();
                    var page = Http.Page(list, Http.QInt(ctx, "pageNumber"), Http.QInt(ctx, "pageSize", 20));
                    var json = Http.Json(page);
                    // A dynamic the doctor has been shown counts as read from then on.
                    foreach (var d in page.List)
                        d.IsRead = true;
                    return json;
                }
            });

            app.MapGet(dr + "dynamic/category", () => Http.Json(store.Reference.DynamicCategories));

            app.MapGet(dr + "patientCount", (HttpContext ctx) =>
            {
                var account = DoctorBaseEndpoints.Doctor(ctx, store);
                lock (store.Sync)
                {
                    var cases = store.CasesOf(account.Id);
                    return Http.Json(new Dictionary<string, long>
                    {
                        { "patientCount", cases.Count },
                        { "todayCount", cases.Count(c => c.Created.Date == DateTime.Today) },
                        { "unreadDynamicCount", store.Dynamics.Count(d => d.DoctorId == account.Id && !d.Dynamic.IsRead) },
                        { "teamCount", store.TeamsOf(account.Id).Count }
                    });
                }
            });

            // The patient's home list: one entry per case, with the team's leader as the doctor.
            app.MapGet(pt + "list", (HttpContext ctx) =>
            {
                var account = PatientBaseEndpoints.Patient(ctx, store);
                lock (store.Sync)
                {
                    var items = store.Cases.Where(c => c.Case.PatientId == account.Id).Select(c =>
                    {
                        var team = store.Teams.FirstOrDefault(t => t.Team.Id == c.Case.TeamId);
                        var leader = team == null ? null : store.FindAccount(team.LeaderId);
                        var tasks = store.PortalTasks != null ? store.PortalTasks(c) : new List<FollowupTask>();
                        return new PortalItemData
                        {
                            Doctor = leader == null ? null : leader.Doctor,
                            Case = c.Case,
                            TeamPatientId = (int)c.Case.TeamPatientId,
                            Tasks = tasks,
                            ToFillNumber = tasks.Count
                        };
                    }).ToList();
                    return Http.Json(items);
                }
            });
        }

        /// <summary>The account's notices, newest first; those shown count as read from then on.</summary>
        static IResult Notices(HttpContext ctx, Store store, Account account)
        {
            lock (store.Sync)
            {
                var list = store.Notices.Where(n => n.AccountId == account.Id)
                    .OrderByDescending(n => n.Notice.EventTime).Select(n => n.Notice).ToList();
                var page = Http.Page(list, Http.QInt(ctx, "pageNumber"), Http.QInt(ctx, "pageSize", 20));
                var json = Http.Json(page);
                foreach (var n in page.List)
                    n.IsRead = true;
                return json;
            }
        }
    }
}
