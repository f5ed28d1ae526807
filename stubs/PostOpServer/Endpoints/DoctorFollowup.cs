// Part of the PostOpServer stand-in: the doctor follow-up services, /services/dr/fup
// (DoctorFollowupService3) and /services/v2/dr/fup (PostOp.Core.DoctorFollowupService): cases,
// their lists and statistics, tags, handling records, drafts, follow-up plans and their tasks.
// Paths both services call are served alike under both prefixes.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;
using Newtonsoft.Json.Linq;
using PostOp.Shared.Models;

namespace PostOpServer.Endpoints
{
    public static class DoctorFollowupEndpoints
    {
        const string V3 = "/services/dr/fup";
        const string V2 = "/services/v2/dr/fup";

        public static void Map(WebApplication app, Store store)
        {
            Func<HttpContext, Account> doctorOf = ctx => DoctorBaseEndpoints.Doctor(ctx, store);
            Action<string, Func<HttpContext, Task<IResult>>> get = (p, h) => { app.MapGet(V3 + p, h); app.MapGet(V2 + p, h); };
            Action<string, Func<HttpContext, Task<IResult>>> post = (p, h) => { app.MapPost(V3 + p, h); app.MapPost(V2 + p, h); };
            Action<string, Func<HttpContext, Task<IResult>>> put = (p, h) => { app.MapPut(V3 + p, h); app.MapPut(V2 + p, h); };
            Action<string, Func<HttpContext, Task<IResult>>> delete = (p, h) => { app.MapDelete(V3 + p, h); app.MapDelete(V2 + p, h); };

            // ---- one case ---------------------------------------------------------------------

            get("/case", ctx =>
            {
                var doctor = doctorOf(ctx);
                return Done(Http.Json(Fup.View(store, Fup.DoctorCase(store, doctor, Http.QId(ctx, "caseId")), doctor.Id, true)));
            });

            get("/caseGroup", ctx =>
            {
                var doctor = doctorOf(ctx);
                return Done(Http.Json(Fup.Group(store, Fup.DoctorCase(store, doctor, Http.QId(ctx, "caseId")), doctor.Id)));
            });

            get("/topCase", ctx =>
            {
                var doctor = doctorOf(ctx);
                var patientId = Http.QId(ctx, "patientId");
                var record = Fup.WorkCases(store, doctor, Http.QLong(ctx, "teamId")).FirstOrDefault(c => c.Case.PatientId == patientId);
                if (record == null)
                    throw Http.Fail("病历不存在");
                return Done(Http.Json(Fup.View(store, record, doctor.Id)));
            });

            post("/case", ctx =>
            {
                var doctor = doctorOf(ctx);
                var invite = Http.QBool(ctx, "isInvite");
                var record = Fup.AddCase(store, doctor, ctx, invite ? TeamPatientStatus.Invited : (TeamPatientStatus?)null);
                if (invite)
                {
                    if (string.IsNullOrEmpty(record.Case.PatientMobile))
                        throw Http.Fail("请输入患者手机号");
                    Invite(store, doctor, record, null);
                }
                return Done(Http.Json(Fup.View(store, record, doctor.Id)));
            });

            app.MapPost(V2 + "/case/add", (HttpContext ctx) =>
            {
                var doctor = doctorOf(ctx);
                var record = Fup.AddCase(store, doctor, ctx, null);
                // A case made for a patient who applied to the team accepts the application: the
                // patient joins through the new case, which takes the application's place.
                lock (store.Sync)
                {
                    var applied = store.Cases.FirstOrDefault(c => c != record && c.Case.TeamId == record.Case.TeamId && c.Case.Status == TeamPatientStatus.Applying && record.Case.PatientId.HasValue && c.Case.PatientId == record.Case.PatientId);
                    if (applied != null)
                    {
                        store.Cases.Remove(applied);
                        record.Case.Status = TeamPatientStatus.Joined;
                        store.ExtraOf(record.Case.Id).StatusTime = DateTime.Now;
                        store.AddNotice(record.Case.PatientId.Value, "申请结果", doctor.Name + "医生接收了您的申请", doctor.Name, "DoctorCard", doctor.Id);
                    }
                }
                return Http.Json(Fup.View(store, record, doctor.Id));
            });

            Func<HttpContext, Task<IResult>> modify = ctx =>
            {
                var doctor = doctorOf(ctx);
                var record = Fup.DoctorCase(store, doctor, Http.QId(ctx, "caseId"));
                lock (store.Sync)
                {
                    var teamId = Http.QLong(ctx, "teamId");
                    if (teamId > 0 && teamId != record.Case.TeamId)
                        record.Case.TeamId = Fup.MemberTeam(store, doctor, teamId).Team.Id;
                    Fup.FillCase(store, record.Case, ctx);
                    if (ctx.Request.Query.ContainsKey("groupIds"))
                        record.Case.TeamGroups = Fup.GroupsOf(store.FindTeam(record.Case.TeamId), Http.Q(ctx, "groupIds"));
                    if (string.IsNullOrWhiteSpace(record.Case.PatientName))
                        throw Http.Fail("请输入患者姓名");
                }
                return Done(Http.Json(Fup.View(store, record, doctor.Id)));
            };
            app.MapPut(V3 + "/case", modify);
            app.MapPut(V2 + "/case/modify", modify);

            delete("/case", ctx =>
            {
                var doctor = doctorOf(ctx);
                var record = Fup.DoctorCase(store, doctor, Http.QId(ctx, "caseId"));
                lock (store.Sync)
                {
                    store.Cases.Remove(record);
                    store.Plans.Remove(record.Case.Id);
                    store.Tasks.RemoveAll(t => t.CaseId == record.Case.Id);
                    store.Handlings.RemoveAll(h => h.CaseId == record.Case.Id);
                }
                return Done(Http.Text("删除成功"));
            });

            post("/case/transfer", ctx =>
            {
                var doctor = doctorOf(ctx);
                var team = Fup.MemberTeam(store, doctor, Http.QId(ctx, "teamId"));
                var ids = Fup.Ids(Http.Q(ctx, "caseIds"));
                if (ids.Count == 0)
                    throw Http.Fail("请选择病历");
                var records = ids.Select(id => Fup.DoctorCase(store, doctor, id)).ToList();
                lock (store.Sync)
                    foreach (var r in records)
                    {
                        r.Case.TeamId = team.Team.Id;
                        r.Case.TeamGroups = Fup.GroupsOf(team, Http.Q(ctx, "teamGroupIds"));
                    }
                return Done(Http.Text("转移成功"));
            });

            post("/case/focus", ctx =>
            {
                var doctor = doctorOf(ctx);
                var record = Fup.DoctorCase(store, doctor, Http.QId(ctx, "caseId"));
                lock (store.Sync)
                {
                    var focused = store.ExtraOf(record.Case.Id).FocusedBy;
                    if (Http.QBool(ctx, "isEnable"))
                        focused.Add(doctor.Id);
                    else
                        focused.Remove(doctor.Id);
                }
                return Done(Http.Text("设置成功"));
            });

            // A case the doctor made is joined with a patient's application (the patient's record).
            post("/case/bind", ctx =>
            {
                var doctor = doctorOf(ctx);
                var record = Fup.DoctorCase(store, doctor, Http.QId(ctx, "caseId"));
                var applied = Fup.DoctorCase(store, doctor, Http.QId(ctx, "teamPatientId"));
                lock (store.Sync)
                {
                    if (!applied.Case.PatientId.HasValue)
                        throw Http.Fail("该申请没有患者账号");
                    record.Case.PatientId = applied.Case.PatientId;
                    record.Case.PatientMobile = record.Case.PatientMobile ?? applied.Case.PatientMobile;
                    record.Case.Status = TeamPatientStatus.Joined;
                    if (applied != record)
                        store.Cases.Remove(applied);
                    store.ExtraOf(record.Case.Id).StatusTime = DateTime.Now;
                }
                return Done(Http.Json(Fup.View(store, record, doctor.Id)));
            });

            post("/case/tags", ctx =>
            {
                var doctor = doctorOf(ctx);
                var record = Fup.DoctorCase(store, doctor, Http.QId(ctx, "caseId"));
                var ids = Fup.Ids(Http.Q(ctx, "tagIds"));
                lock (store.Sync)
                    record.Case.Tags = store.Tags.Where(t => ids.Contains(t.Tag.Id)).Select(t => t.Tag).ToList();
                return Done(Http.Json(Fup.View(store, record, doctor.Id)));
            });

            // ---- case lists ------------------------------------------------------------------

            app.MapGet(V3 + "/case/list/searchAll", (HttpContext ctx) =>
            {
                var doctor = doctorOf(ctx);
                return Http.Json(Fup.Page(ctx, Fup.Search(store, doctor, ctx).Select(c => Fup.Group(store, c, doctor.Id))));
            });
            Func<HttpContext, IResult> cases = ctx =>
            {
                var doctor = doctorOf(ctx);
                return Http.Json(Fup.Page(ctx, Fup.Search(store, doctor, ctx).Select(c => Fup.View(store, c, doctor.Id))));
            };
            app.MapGet(V2 + "/case/list/searchAll", cases);
            foreach (var p in new[] { "/case/list/visit", "/case/list/search", "/case/list/disease", "/case/list/operation", "/case/list/postOpDate", "/case/list/group", "/case/list/team", "/case/group" })
            {
                app.MapGet(V3 + p, cases);
                app.MapGet(V2 + p, cases);
            }

            get("/case/allAndToday", ctx =>
            {
                var list = Fup.Search(store, doctorOf(ctx), ctx);
                return Done(Http.Json(new Dictionary<string, long>
                {
                    { "all", list.Count },
                    { "toDay", list.Count(c => c.Created.Date == DateTime.Today) }
                }));
            });

            get("/case/list/attention", ctx =>
            {
                var doctor = doctorOf(ctx);
                lock (store.Sync)
                    return Done(Http.Json(Fup.Page(ctx, Fup.WorkCases(store, doctor).Where(c => store.ExtraOf(c.Case.Id).FocusedBy.Contains(doctor.Id)).Select(c => Fup.View(store, c, doctor.Id)).ToList())));
            });

            Action<string, Func<Store, CaseRecord, bool>> byPlan = (p, filter) => get(p, ctx =>
            {
                var doctor = doctorOf(ctx);
                lock (store.Sync)
                    return Done(Http.Json(Fup.Page(ctx, Fup.WorkCases(store, doctor).Where(c => filter(store, c)).Select(c => Fup.View(store, c, doctor.Id)).ToList())));
            });
            byPlan("/case/list/unFollowed", (s, c) => !s.Plans.ContainsKey(c.Case.Id));
            byPlan("/case/list/unStarted", (s, c) => s.Plans.ContainsKey(c.Case.Id) && Fup.PlanStatus(s.Plans[c.Case.Id]) == FollowupStatus.Released);
            byPlan("/case/list/inProgress", (s, c) => s.Plans.ContainsKey(c.Case.Id) && Fup.PlanStatus(s.Plans[c.Case.Id]) == FollowupStatus.Started);
            byPlan("/case/list/terminated", (s, c) => s.Plans.ContainsKey(c.Case.Id) && s.Plans[c.Case.Id].Status == FollowupStatus.Terminated);
            byPlan("/case/list/noPatient", (s, c) => !c.Case.PatientId.HasValue);

            get("/case/list/incomplete", ctx =>
            {
                var doctor = doctorOf(ctx);
                return Done(Http.Json(Fup.WorkCases(store, doctor)
                    .Where(c => string.IsNullOrEmpty(c.Case.FirstDiagnosis) || string.IsNullOrEmpty(c.Case.PatientMobile) || !c.Case.OperationDate.HasValue)
                    .Select(c => Fup.Group(store, c, doctor.Id)).ToList()));
            });

            get("/case/list/byMobile", ctx =>
            {
                var doctor = doctorOf(ctx);
                var mobile = Fup.Clean(Http.Q(ctx, "mobile"));
                return Done(Http.Json(Fup.WorkCases(store, doctor).Where(c => mobile != null && c.Case.PatientMobile == mobile).Select(c => Fup.View(store, c, doctor.Id)).ToList()));
            });

            get("/case/history/mobile", ctx =>
            {
                var doctor = doctorOf(ctx);
                var mobile = Fup.Clean(Http.Q(ctx, "mobile"));
                if (mobile == null)
                    throw Http.Fail("请输入手机号");
                var found = Fup.WorkCases(store, doctor).Where(c => c.Case.PatientMobile == mobile).Select(c => Fup.View(store, c, doctor.Id)).ToList();
                var patient = store.FindAccount(UserType.Patient, mobile);
                return Done(Http.Json(new JObject
                {
                    { "exist", found.Count > 0 || patient != null },
                    { "registered", patient != null },
                    { "patientName", patient != null ? patient.Name : found.Select(c => c.PatientName).FirstOrDefault() },
                    { "cases", JArray.FromObject(found) }
                }));
            });

            // Cases without a patient account that look like the application's patient.
            get("/case/like", ctx =>
            {
                var doctor = doctorOf(ctx);
                var applied = Fup.DoctorCase(store, doctor, Http.QId(ctx, "teamPatientId"));
                return Done(Http.Json(Fup.WorkCases(store, doctor, applied.Case.TeamId)
                    .Where(c => c != applied && !c.Case.PatientId.HasValue && (c.Case.PatientName == applied.Case.PatientName || (c.Case.PatientMobile != null && c.Case.PatientMobile == applied.Case.PatientMobile)))
                    .Select(c => Fup.View(store, c, doctor.Id)).ToList()));
            });

            get("/case/apply/list", ctx =>
            {
                var doctor = doctorOf(ctx);
                lock (store.Sync)
                    return Done(Http.Json(Fup.Page(ctx, store.CasesOf(doctor.Id).Where(c => c.Case.Status == TeamPatientStatus.Applying || store.ExtraOf(c.Case.Id).PatientComment != null)
                        .OrderByDescending(c => c.Created).Select(c =>
                        {
                            var e = store.ExtraOf(c.Case.Id);
                            return new PatientApply
                            {
                                Id = c.Case.Id,
                                PatientName = c.Case.PatientName,
                                PatientMobile = c.Case.PatientMobile,
                                AdmissionNumber = c.Case.AdmissionNumber,
                                BedNumber = c.Case.BedNumber,
                                PatientComment = e.PatientComment,
                                DoctorComment = e.DoctorComment,
                                ApplyStatus = c.Case.Status == TeamPatientStatus.Applying ? PatientApplyStatus.Applied : c.Case.Status == TeamPatientStatus.Rejected ? PatientApplyStatus.Rejected : PatientApplyStatus.Confirmed,
                                DoctorConfirmTime = e.StatusTime,
                                CreatedTime = c.Created
                            };
                        }).ToList())));
            });

            // ---- statistics --------------------------------------------------------------------

            get("/case/statistic", ctx =>
            {
                var list = Fup.WorkCases(store, doctorOf(ctx));
                lock (store.Sync)
                    return Done(Http.Json(new List<PatientsStatistics>
                    {
                        new PatientsStatistics { Count = list.Count, Display = "全部病历", Code = "all", Url = "/case/list/search" },
                        new PatientsStatistics { Count = list.Count(c => !store.Plans.ContainsKey(c.Case.Id)), Display = "未随访", Code = "unFollowed", Url = "/case/list/unFollowed" },
                        new PatientsStatistics { Count = list.Count(c => store.Plans.ContainsKey(c.Case.Id) && Fup.PlanStatus(store.Plans[c.Case.Id]) == FollowupStatus.Released), Display = "未开始", Code = "unStarted", Url = "/case/list/unStarted" },
                        new PatientsStatistics { Count = list.Count(c => store.Plans.ContainsKey(c.Case.Id) && Fup.PlanStatus(store.Plans[c.Case.Id]) == FollowupStatus.Started), Display = "随访中", Code = "inProgress", Url = "/case/list/inProgress" },
                        new PatientsStatistics { Count = list.Count(c => store.Plans.ContainsKey(c.Case.Id) && store.Plans[c.Case.Id].Status == FollowupStatus.Terminated), Display = "已终止", Code = "terminated", Url = "/case/list/terminated" }
                    }));
            });

            get("/case/statistic/disease", ctx => Done(Http.Json(Fup.CountBy(Fup.WorkCases(store, doctorOf(ctx)), c => new[] { c.FirstDiagnosis }, "/case/list/disease", "diseaseName", "disease"))));
            get("/case/statistic/operation", ctx => Done(Http.Json(Fup.CountBy(Fup.WorkCases(store, doctorOf(ctx)), c => Fup.Split(c.OperationNames), "/case/list/operation", "operationName", "operation"))));
            get("/case/statistic/postOpDate", ctx => Done(Http.Json(Fup.CountBy(Fup.WorkCases(store, doctorOf(ctx)), c => new[] { Fup.Circle(c.OperationDate) }, "/case/list/postOpDate", "postOpDate", "postOpDate"))));

            get("/case/statistic/team", ctx =>
            {
                var doctor = doctorOf(ctx);
                return Done(Http.Json(store.TeamsOf(doctor.Id).Select(t => new JObject
                {
                    { "teamId", t.Team.Id },
                    { "teamName", t.Team.Name },
                    { "isPublic", t.Team.IsPublic },
                    { "caseCount", Fup.WorkCases(store, doctor, t.Team.Id).Count }
                }).ToList()));
            });

            // One row per team of the doctor: the team's name and how many patients its cases
            // hold (a patient with several cases counts once; a case with no bound patient counts
            // by its mobile number).
            get("/case/statistic/team/patient", ctx =>
            {
                var doctor = doctorOf(ctx);
                return Done(Http.Json(store.TeamsOf(doctor.Id).Select(t =>
                {
                    var count = Fup.WorkCases(store, doctor, t.Team.Id)
                        .Select(c => PatientKey(c.Case))
                        .Distinct().Count();
                    return new PatientsStatistics
                    {
                        Display = t.Team.Name,
                        Value = count,
                        Count = count,
                        Code = t.Team.Id.ToString(),
                        Category = "team",
                        Url = "/case/list/team?teamId=" + t.Team.Id
                    };
                }).ToList()));
            });

            get("/case/statistics/all", ctx =>
            {
                var list = Fup.Search(store, doctorOf(ctx), ctx);
                var teamId = Http.QLong(ctx, "teamId");
                var suffix = "&teamId=" + teamId;
                return Done(Http.Json(new Dictionary<string, List<PatientsStatistics>>
                {
                    { "firstDiagnosis", WithTeam(Fup.CountBy(list, c => new[] { c.FirstDiagnosis }, "/case/list/disease", "diseaseName", "firstDiagnosis"), suffix) },
                    { "operationNames", WithTeam(Fup.CountBy(list, c => Fup.Split(c.OperationNames), "/case/list/operation", "operationName", "operationNames"), suffix) },
                    { "circle", WithTeam(Fup.CountBy(list, c => new[] { Fup.Circle(c.OperationDate) }, "/case/list/postOpDate", "postOpDate", "circle"), suffix) },
                    { "tags", WithTeam(TagCounts(list), suffix) }
                }));
            });

            Func<HttpContext, Dictionary<string, List<CaseGroup>>> groupsBy(Func<Case, IEnumerable<string>> key) => ctx =>
            {
                var doctor = doctorOf(ctx);
                return Fup.WorkCases(store, doctor)
                    .SelectMany(c => key(c.Case).Where(k => !string.IsNullOrWhiteSpace(k)).Distinct().Select(k => new { k, c }))
                    .GroupBy(x => x.k).ToDictionary(g => g.Key, g => g.Select(x => Fup.Group(store, x.c, doctor.Id)).ToList());
            };
            var byDisease = groupsBy(c => new[] { c.FirstDiagnosis });
            var byOperation = groupsBy(c => Fup.Split(c.OperationNames));
            var byCircle = groupsBy(c => new[] { Fup.Circle(c.OperationDate) });
            get("/case/group/disease", ctx => Done(Http.Json(byDisease(ctx))));
            get("/case/group/operation", ctx => Done(Http.Json(byOperation(ctx))));
            get("/case/group/postOpDate", ctx => Done(Http.Json(byCircle(ctx))));

            get("/case/statistics/history", ctx => Done(Http.Json(History(store, doctorOf(ctx)))));
            put("/case/statistics/history", ctx =>
            {
                var doctor = doctorOf(ctx);
                var count = Http.QLong(ctx, "count");
                if (count < 0)
                    throw Http.Fail("数量不能为负数");
                lock (store.Sync)
                {
                    Dictionary<string, long> counts;
                    if (!store.CaseCountHistory.TryGetValue(doctor.Id, out counts))
                        store.CaseCountHistory[doctor.Id] = counts = new Dictionary<string, long>();
                    counts[HistoryKey(store, doctor, Http.QId(ctx, "departCategoryId"))] = count;
                }
                return Done(Http.Json(History(store, doctor)));
            });

            get("/top5/statistics", ctx =>
            {
                doctorOf(ctx);
                return Done(Http.Json(TopFive(store, Http.QId(ctx, "doctorId"))));
            });

            // ---- templates, diseases, operations ---------------------------------------------

            get("/templates", ctx =>
            {
                var doctor = doctorOf(ctx);
                var all = store.Reference.TemplateCategories.Where(t => t.IsValid).Select(t => new Template { Code = t.Code, Name = t.Name, IsValid = t.IsValid }).ToList();
                var mine = store.Reference.TemplateCategories.Where(t => t.IsValid && t.DepartmentCode == doctor.Doctor.DepartmentCode).Select(t => t.Code).ToList();
                return Done(Http.Json(new TemplatesForSelect
                {
                    Templates = all.Where(t => mine.Contains(t.Code)).ToList(),
                    MoreTemplates = all.Where(t => !mine.Contains(t.Code)).ToList()
                }));
            });

            get("/disease", ctx =>
            {
                doctorOf(ctx);
                return Done(Http.Json(Disease(store, Http.Q(ctx, "templateCode"))));
            });

            get("/operation", ctx =>
            {
                doctorOf(ctx);
                return Done(Http.Json(new BaseDataList { Items = Operations(store, Http.Q(ctx, "templateCode"), Http.Q(ctx, "firstDiagnosis")) }));
            });

            // ---- tags ------------------------------------------------------------------------

            get("/handling/tags", ctx => Done(Http.Json(Tags(store, doctorOf(ctx), Http.QLong(ctx, "teamId"), TagType.HandlingRecord))));
            post("/handling/tag", ctx => Done(Http.Json(AddTag(store, doctorOf(ctx), Http.QLong(ctx, "teamId"), TagType.HandlingRecord, Http.Q(ctx, "tagName")))));
            put("/handling/tag", ctx => Done(Http.Json(RenameTag(store, doctorOf(ctx), Http.QId(ctx, "tagId"), Http.Q(ctx, "tagName")))));
            get("/tags", ctx =>
            {
                var doctor = doctorOf(ctx);
                var type = ctx.Request.Query.ContainsKey("tagType") ? (TagType)Http.QInt(ctx, "tagType") : TagType.MedicalCase;
                return Done(Http.Json(Tags(store, doctor, Http.QLong(ctx, "teamId"), type)));
            });
            post("/tag", ctx => Done(Http.Json(AddTag(store, doctorOf(ctx), Http.QLong(ctx, "teamId"), (TagType)Http.QInt(ctx, "tagType"), Http.Q(ctx, "tagName")))));
            put("/tag", ctx => Done(Http.Json(RenameTag(store, doctorOf(ctx), Http.QId(ctx, "tagId"), Http.Q(ctx, "tagName")))));
            delete("/tags", ctx =>
            {
                var doctor = doctorOf(ctx);
                var ids = Fup.Ids(Http.Q(ctx, "tagIds"));
                lock (store.Sync)
                {
                    var mine = store.Tags.Where(t => ids.Contains(t.Tag.Id) && t.OwnerId == doctor.Id).ToList();
                    if (mine.Count == 0)
                        throw Http.Fail("标签不存在");
                    foreach (var t in mine)
                    {
                        t.Tag.Status = (int)TagStatus.Deleted;
                        store.Tags.Remove(t);
                    }
                }
                return Done(Http.Text("删除成功"));
            });

            // ---- handling records ------------------------------------------------------------

            post("/handling", ctx =>
            {
                var doctor = doctorOf(ctx);
                var record = Fup.DoctorCase(store, doctor, Http.QId(ctx, "caseId"));
                var h = new HandlingEntry { Id = store.NextId(), CaseId = record.Case.Id, DoctorId = doctor.Id };
                FillHandling(ctx, h);
                lock (store.Sync)
                    store.Handlings.Add(h);
                return Done(Http.Json(new HandlingRecord { Id = h.Id }));
            });
            put("/handling", ctx =>
            {
                var h = Handling(store, doctorOf(ctx), Http.QId(ctx, "recordId"));
                lock (store.Sync)
                    FillHandling(ctx, h);
                return Done(Http.Json(new HandlingRecord { Id = h.Id }));
            });
            put("/handling/attachment", ctx =>
            {
                var h = Handling(store, doctorOf(ctx), Http.QId(ctx, "recordId"));
                lock (store.Sync)
                    h.AttachmentIds = Http.Q(ctx, "attachmentIds");
                return Done(Http.Json(new HandlingRecord { Id = h.Id }));
            });
            get("/handling", ctx => Done(Http.Json(HandlingView(store, Handling(store, doctorOf(ctx), Http.QId(ctx, "recordId"))))));
            delete("/handling", ctx =>
            {
                var h = Handling(store, doctorOf(ctx), Http.QId(ctx, "recordId"));
                lock (store.Sync)
                    store.Handlings.Remove(h);
                return Done(Http.Text("删除成功"));
            });
            get("/handling/list", ctx =>
            {
                var doctor = doctorOf(ctx);
                var record = Fup.DoctorCase(store, doctor, Http.QId(ctx, "caseId"));
                var tags = Fup.Ids(Http.Q(ctx, "tagIds"));
                lock (store.Sync)
                {
                    var list = store.Handlings.Where(h => h.CaseId == record.Case.Id && (tags.Count == 0 || Fup.Ids(h.TagIds).Any(tags.Contains)))
                        .OrderByDescending(h => h.Time).Select(h => HandlingView(store, h)).ToList();
                    var page = Fup.Page(ctx, list);
                    return Done(Http.Json(new JObject
                    {
                        { "caseId", record.Case.Id },
                        { "totalElements", page.TotalElements },
                        { "totalPages", page.TotalPages },
                        { "size", page.Size },
                        { "content", JArray.FromObject(page.List) }
                    }));
                }
            });

            // ---- drafts and plans --------------------------------------------------------------

            get("/draft", ctx =>
            {
                var doctor = doctorOf(ctx);
                if (!ctx.Request.Query.ContainsKey("caseId"))
                {
                    lock (store.Sync)
                        return Done(Http.Json(Fup.Page(ctx, Fup.WorkCases(store, doctor).Select(c => store.ExtraOf(c.Case.Id)).Where(e => e.Draft != null).Select(e => e.CaseId.ToString()).ToList())));
                }
                var record = Fup.DoctorCase(store, doctor, Http.QId(ctx, "caseId"));
                var draft = store.ExtraOf(record.Case.Id).Draft;
                if (draft == null)
                    throw Http.Fail("没有草稿");
                return Done(Raw(draft));
            });
            post("/draft", async ctx =>
            {
                var doctor = doctorOf(ctx);
                var record = Fup.DoctorCase(store, doctor, Http.QId(ctx, "caseId"));
                var body = await Http.BodyText(ctx);
                if (string.IsNullOrWhiteSpace(body))
                    throw Http.Fail("草稿内容为空");
                lock (store.Sync)
                    store.ExtraOf(record.Case.Id).Draft = body;
                return Http.Text("保存成功");
            });
            delete("/draft", ctx =>
            {
                var record = Fup.DoctorCase(store, doctorOf(ctx), Http.QId(ctx, "caseId"));
                lock (store.Sync)
                {
                    var e = store.ExtraOf(record.Case.Id);
                    if (e.Draft == null)
                        throw Http.Fail("没有草稿");
                    e.Draft = null;
                }
                return Done(Http.Text("删除成功"));
            });
            post("/draft/publish", ctx =>
            {
                var doctor = doctorOf(ctx);
                var record = Fup.DoctorCase(store, doctor, Http.QId(ctx, "caseId"));
                var draft = store.ExtraOf(record.Case.Id).Draft;
                if (draft == null)
                    throw Http.Fail("没有草稿");
                Fup.Assign(store, record, doctor, Fup.QDate(ctx, "startDate") ?? DateTime.Today, draft);
                return Done(Http.Text("发布成功"));
            });

            // The plan's template as the doctor saved it. Read as text (GetInstanceAsync) and as a
            // FollowupTemplate (GetInstanceTemplate), whose id is the template the plan was made
            // from and operationDate the case's; a JSON template carries both added.
            get("/instance", ctx =>
            {
                var record = Fup.DoctorCase(store, doctorOf(ctx), Http.QId(ctx, "caseId"));
                var plan = Fup.Plan(store, record.Case.Id);
                JToken parsed = null;
                try
                {
                    parsed = string.IsNullOrWhiteSpace(plan.Template) ? null : JToken.Parse(plan.Template);
                }
                catch (Newtonsoft.Json.JsonException)
                {
                }
                var template = parsed as JObject ?? (parsed is JArray ? new JObject { { "items", parsed } } : null);
                if (template == null)
                    return Done(Raw(plan.Template));
                if (template["id"] == null)
                    template["id"] = plan.TemplateId;
                if (template["operationDate"] == null && record.Case.OperationDate.HasValue)
                    template["operationDate"] = record.Case.OperationDate.Value.ToString("yyyy-MM-dd");
                return Done(Raw(template.ToString(Newtonsoft.Json.Formatting.None)));
            });
            post("/instance", async ctx =>
            {
                var doctor = doctorOf(ctx);
                var record = Fup.DoctorCase(store, doctor, Http.QId(ctx, "caseId"));
                lock (store.Sync)
                    if (store.Plans.ContainsKey(record.Case.Id) && store.Plans[record.Case.Id].Status != FollowupStatus.Deleted && store.Plans[record.Case.Id].Status != FollowupStatus.Terminated)
                        throw Http.Fail("该病历已有随访计划");
                Fup.Assign(store, record, doctor, Fup.QDate(ctx, "startDate") ?? DateTime.Today, await Http.BodyText(ctx));
                return Http.Text("创建成功");
            });
            put("/instance", async ctx =>
            {
                var doctor = doctorOf(ctx);
                var record = Fup.DoctorCase(store, doctor, Http.QId(ctx, "caseId"));
                var plan = Fup.Plan(store, record.Case.Id);
                Fup.Assign(store, record, doctor, Fup.QDate(ctx, "startDate") ?? plan.StartDate, await Http.BodyText(ctx), plan.TemplateId);
                return Http.Text("修改成功");
            });
            app.MapPut(V2 + "/instance/modify", async (HttpContext ctx) =>
            {
                var doctor = doctorOf(ctx);
                var record = Fup.DoctorCase(store, doctor, Http.QId(ctx, "caseId"));
                var plan = Fup.Plan(store, record.Case.Id);
                Fup.Assign(store, record, doctor, plan.StartDate, await Http.BodyText(ctx), Http.QLong(ctx, "templateId"));
                return Http.Text("修改成功");
            });
            app.MapPost(V2 + "/instance/publish", async (HttpContext ctx) =>
            {
                var doctor = doctorOf(ctx);
                var record = Fup.DoctorCase(store, doctor, Http.QId(ctx, "caseId"));
                var body = await Http.BodyText(ctx);
                if (string.IsNullOrWhiteSpace(body))
                    body = store.ExtraOf(record.Case.Id).Draft;
                // The plan's days are days after the operation, as in the patient's own plans.
                Fup.Assign(store, record, doctor, record.Case.OperationDate ?? DateTime.Today, body, Http.QLong(ctx, "templateId"));
                return Http.Text("发布成功");
            });
            Func<HttpContext, Task<IResult>> deleteInstance = ctx =>
            {
                var record = Fup.DoctorCase(store, doctorOf(ctx), Http.QId(ctx, "caseId"));
                Fup.EndPlan(store, record.Case.Id, FollowupStatus.Deleted, 0, Http.Q(ctx, "comment"));
                lock (store.Sync)
                {
                    store.Plans.Remove(record.Case.Id);
                    store.Tasks.RemoveAll(t => t.CaseId == record.Case.Id && !Fup.Done(t));
                    record.Case.InstanceStatus = FollowupStatus.Impossible;
                }
                return Done(Http.Text("删除成功"));
            };
            app.MapDelete(V3 + "/instance", deleteInstance);
            app.MapDelete(V2 + "/instance", deleteInstance);
            app.MapDelete(V2 + "/instance/delete", deleteInstance);

            post("/terminate", ctx =>
            {
                var doctor = doctorOf(ctx);
                var record = Fup.DoctorCase(store, doctor, Http.QId(ctx, "caseId"));
                Fup.EndPlan(store, record.Case.Id, FollowupStatus.Terminated, Http.QLong(ctx, "terminateType"), Http.Q(ctx, "terminateComment"));
                if (record.Case.PatientId.HasValue)
                    store.AddNotice(record.Case.PatientId.Value, "随访终止", doctor.Name + "医生终止了您的随访计划", doctor.Name, "RecoverPlan", record.Case.Id);
                return Done(Http.Text("已终止随访"));
            });

            get("/plan", ctx =>
            {
                var record = Fup.DoctorCase(store, doctorOf(ctx), Http.QId(ctx, "caseId"));
                Fup.Plan(store, record.Case.Id);
                return Done(Http.Json(Fup.PlanList(store, record.Case.Id)));
            });
            post("/template/plan", async ctx =>
            {
                doctorOf(ctx);
                var items = Fup.TemplateItems(await Http.BodyText(ctx));
                if (items.Count == 0)
                    throw Http.Fail("模板没有随访项目");
                return Http.Json(Fup.PlanFromItems(items, DateTime.Today));
            });
            get("/template/plan", ctx =>
            {
                var doctor = doctorOf(ctx);
                var templateId = Http.QLong(ctx, "templateId");
                string text;
                lock (store.Sync)
                {
                    var saved = store.Templates.FirstOrDefault(t => t.Id == templateId && (t.OwnerId == doctor.Id || t.IsPublic));
                    if (saved != null)
                        text = saved.Content;
                    else
                    {
                        var code = Http.Q(ctx, "departmentCode");
                        var category = store.Reference.TemplateCategories.FirstOrDefault(t => t.Code == code || t.DepartmentCode == code);
                        List<TemplateItem> standard = null;
                        if (category == null || !store.Reference.TemplateItems.TryGetValue(category.Code, out standard))
                            throw Http.Fail("模板不存在");
                        return Done(Http.Json(Fup.PlanFromItems(standard, DateTime.Today)));
                    }
                }
                return Done(Http.Json(Fup.PlanFromItems(Fup.TemplateItems(text), DateTime.Today)));
            });

            get("/items", ctx =>
            {
                var record = Fup.DoctorCase(store, doctorOf(ctx), Http.QId(ctx, "caseId"));
                var category = Http.QInt(ctx, "category", 0);
                var feedback = Http.Q(ctx, "isPatientFeedback");
                lock (store.Sync)
                    return Done(Http.Json(store.Tasks.Where(t => t.CaseId == record.Case.Id && (category <= 0 || t.Type == category)
                        && (string.IsNullOrEmpty(feedback) || Fup.Done(t) == Http.QBool(ctx, "isPatientFeedback")))
                        .OrderBy(t => t.Due).Select(t => Fup.Item(store, t)).ToList()));
            });

            post("/upload", async ctx =>
            {
                var doctor = doctorOf(ctx);
                var record = Fup.DoctorCase(store, doctor, Http.QId(ctx, "caseId"));
                var files = await Http.SaveUploads(ctx, store);
                var itemId = Http.QLong(ctx, "itemId");
                var pictures = files.Select(f => new Picture { PictureId = f.Id, Url = f.Url, Created = DateTime.Now, UserId = doctor.Id, Category = Http.Q(ctx, "category") }).ToList();
                lock (store.Sync)
                {
                    var t = store.Tasks.FirstOrDefault(x => x.Id == itemId && x.CaseId == record.Case.Id);
                    if (t != null)
                        t.Pictures.AddRange(pictures);
                }
                return Http.Json(pictures);
            });

            // ---- tasks (v2) --------------------------------------------------------------------

            get("/feedback/detail", ctx =>
            {
                var t = Fup.DoctorTask(store, doctorOf(ctx), Http.QId(ctx, "taskId"));
                lock (store.Sync)
                    if (Fup.Done(t))
                        t.Viewed = true;
                if (Fup.Done(t) && store.FindCase(t.CaseId)?.Case.PatientId is long patientId)
                    store.Push(patientId, NoticeType.DoctorViewFollowupItem);
                return Done(Http.Json(Fup.Detail(store, t)));
            });
            post("/feedback/comment", ctx =>
            {
                var doctor = doctorOf(ctx);
                var t = Fup.DoctorTask(store, doctor, Http.QId(ctx, "taskId"));
                var message = Http.Q(ctx, "message");
                Fup.Reply(store, doctor, t, message);
                return Done(Http.Json(new Message { UserType = UserType.Doctor, UserName = doctor.Name, Msg = message.Trim(), MessageTime = DateTime.Now }));
            });
            post("/feedback/add", async ctx =>
            {
                var doctor = doctorOf(ctx);
                var t = Fup.DoctorTask(store, doctor, Http.QId(ctx, "taskId"));
                var files = ctx.Request.HasFormContentType ? await Http.SaveUploads(ctx, store) : new List<Attachment>();
                lock (store.Sync)
                {
                    t.TagIds.Clear();
                    t.TagIds.AddRange(Fup.Ids(Http.Q(ctx, "tagIds")));
                    t.ReplayComment = Http.Q(ctx, "comment");
                    foreach (var f in files)
                        t.Pictures.Add(new Picture { PictureId = f.Id, Url = f.Url, Created = DateTime.Now, UserId = doctor.Id, Category = Fup.TypeName(t.Type) });
                }
                if (!string.IsNullOrWhiteSpace(Http.Q(ctx, "comment")))
                    Fup.Reply(store, doctor, t, Http.Q(ctx, "comment"));
                return Http.Text("保存成功");
            });
            get("/task/template", ctx =>
            {
                var t = Fup.DoctorTask(store, doctorOf(ctx), Http.QId(ctx, "taskId"));
                return Done(Raw(Newtonsoft.Json.JsonConvert.SerializeObject(new TemplateItem { Type = t.Type, Title = t.Title, Content = t.Content, Day = (t.Due - Fup.Plan(store, t.CaseId).StartDate).Days })));
            });
            put("/task/modify", async ctx =>
            {
                var t = Fup.DoctorTask(store, doctorOf(ctx), Http.QId(ctx, "taskId"));
                var items = Fup.TemplateItems("[" + await Http.BodyText(ctx) + "]");
                if (items.Count == 0)
                    throw Http.Fail("任务内容为空");
                lock (store.Sync)
                {
                    t.Type = items[0].Type;
                    t.Title = items[0].Title;
                    t.Content = items[0].Content;
                    t.Due = Fup.Plan(store, t.CaseId).StartDate.AddDays(items[0].Day);
                }
                return Http.Text("修改成功");
            });

            get("/case/getItemList", ctx =>
            {
                doctorOf(ctx);
                return Done(Http.Json(FollowupData.Load().Phrases));
            });
            get("/generalPhysicalSigns", ctx =>
            {
                doctorOf(ctx);
                return Done(Http.Json(FollowupData.Load().PhysicalSigns));
            });
        }

        static Task<IResult> Done(IResult r)
        {
            return System.Threading.Tasks.Task.FromResult(r);
        }

        /// <summary>
        /// A template text as sent: a JSON object is answered bare, so a caller reading a string
        /// (which quotes it) and one reading the object both parse it; other text is escaped.
        /// </summary>
        public static IResult Raw(string text)
        {
            var t = (text ?? string.Empty).Trim();
            if (t.StartsWith("{") && t.IndexOf('\'') < 0 && t.IndexOf('\\') < 0 && t.IndexOf('\n') < 0)
                return Results.Text(t, "application/json", System.Text.Encoding.UTF8);
            return Http.Text(text);
        }

        /// <summary>Counts of cases per tag; a tag's code is its id, the value the lists filter by.</summary>
        static List<PatientsStatistics> TagCounts(IEnumerable<CaseRecord> cases)
        {
            return cases.SelectMany(c => (c.Case.Tags ?? new List<Tag>()).GroupBy(t => t.Id).Select(g => g.First()))
                .GroupBy(t => t.Id).OrderByDescending(g => g.Count()).ThenBy(g => g.First().Name)
                .Select(g => new PatientsStatistics
                {
                    Count = g.Count(),
                    Display = g.First().Name,
                    Code = g.Key.ToString(),
                    Category = "tags",
                    Url = "/case/list/search?tagIds=" + g.Key
                }).ToList();
        }

        static List<PatientsStatistics> WithTeam(List<PatientsStatistics> list, string suffix)
        {
            foreach (var s in list)
                s.Url += suffix;
            return list;
        }

        /// <summary>Sends the case's patient an invitation to the team (SMS on the console).</summary>
        public static void Invite(Store store, Account doctor, CaseRecord record, string comment)
        {
            lock (store.Sync)
            {
                var team = store.FindTeam(record.Case.TeamId);
                var patient = store.FindAccount(UserType.Patient, record.Case.PatientMobile ?? string.Empty)
                    ?? InitialPasswords.CreateInvited(store, record.Case.PatientMobile, record.Case.PatientName);
                record.Case.Status = TeamPatientStatus.Invited;
                if (patient != null)
                    record.Case.PatientId = patient.Id;
                var e = store.ExtraOf(record.Case.Id);
                e.DoctorComment = comment;
                e.StatusTime = DateTime.Now;
                if (patient != null)
                    store.AddNotice(patient.Id, "团队邀请", doctor.Name + "医生邀请您加入" + (team == null ? "" : team.Team.Name), doctor.Name);
                Http.Log("SMS to " + record.Case.PatientMobile + ": " + doctor.Name + " invites you to team " + (team == null ? "" : team.Team.Name + " (code " + team.Team.Code + ")"));
            }
        }

        /// <summary>
        /// A history count is kept by its category's code (the id of a category is its place in
        /// the reference categories, from 1); a treatment's by its name (its id is its place in the
        /// doctor's treatments, from 1000).
        /// </summary>
        static string HistoryKey(Store store, Account doctor, long departCategoryId)
        {
            var all = store.Reference.TemplateCategories;
            return departCategoryId >= 1 && departCategoryId <= all.Count ? all[(int)departCategoryId - 1].Code
                : Fup.CountBy(Fup.WorkCases(store, doctor), c => Fup.Split(c.OperationNames), "", "", "")[(int)departCategoryId - 1000].Display;
        }

        static JObject History(Store store, Account doctor)
        {
            lock (store.Sync)
            {
                Dictionary<string, long> counts;
                store.CaseCountHistory.TryGetValue(doctor.Id, out counts);
                counts = counts ?? new Dictionary<string, long>();
                var cases = Fup.WorkCases(store, doctor);
                var all = store.Reference.TemplateCategories;
                Func<CaseRecord, string> code = c => !string.IsNullOrEmpty(c.Case.TemplateCode) ? c.Case.TemplateCode
                    : store.Reference.Diagnoses.Where(d => d.Id.ToString() == c.Case.FirstDiagnosisCode || d.Name == c.Case.FirstDiagnosis).Select(d => d.TemplateCode).FirstOrDefault();
                var diseases = all.Where(t => t.DepartmentCode == doctor.Doctor.DepartmentCode || cases.Any(c => code(c) == t.Code)).ToList();
                var diagnosis = diseases.Select(t =>
                {
                    long manual;
                    var count = counts.TryGetValue(t.Code, out manual) ? manual : cases.Count(c => code(c) == t.Code);
                    return new OperationItem { DepartCategoryId = all.IndexOf(t) + 1, Name = t.Name, Count = (int)count };
                }).ToList();
                var treat = Fup.CountBy(cases, c => Fup.Split(c.OperationNames), "", "", "").Select((s, i) =>
                {
                    long manual;
                    var count = counts.TryGetValue(s.Display, out manual) ? manual : s.Count;
                    return new OperationItem { DepartCategoryId = 1000 + i, Name = s.Display, Count = (int)count };
                }).ToList();
                return JObject.FromObject(new CaseStatistics { Department = doctor.Doctor.DepartmentName, Diagnosis = diagnosis, Treat = treat });
            }
        }

        /// <summary>The doctor's five commonest diagnoses and operations over the doctor's cases.</summary>
        public static JObject TopFive(Store store, long doctorId)
        {
            var doctor = store.FindAccount(doctorId);
            if (doctor == null || doctor.Kind != UserType.Doctor)
                throw Http.Fail("医生不存在");
            var cases = Fup.WorkCases(store, doctor);
            return new JObject
            {
                { "doctor", JObject.FromObject(doctor.Doctor) },
                { "caseCount", cases.Count },
                { "operationCount", cases.Count(c => c.Case.IsOperation || !string.IsNullOrEmpty(c.Case.OperationNames)) },
                { "disease", JArray.FromObject(Fup.CountBy(cases, c => new[] { c.FirstDiagnosis }, "/case/list/disease", "diseaseName", "disease").Take(5)) },
                { "operation", JArray.FromObject(Fup.CountBy(cases, c => Fup.Split(c.OperationNames), "/case/list/operation", "operationName", "operation").Take(5)) }
            };
        }

        /// <summary>
        /// A doctor's statistics page (GET /services/df/current/score for the doctor, GET
        /// /services/pt/team/doctor/score for a patient looking at a doctor): the TopFive figures,
        /// the per-disease operation and patient counts of the experience charts, and the
        /// operation, follow-up and decline figures of the personal statistics page.
        /// </summary>
        public static JObject Score(Store store, long doctorId)
        {
            var score = TopFive(store, doctorId);
            var doctor = store.FindAccount(doctorId);
            var cases = Fup.WorkCases(store, doctor);
            var operations = cases.Where(c => c.Case.IsOperation || !string.IsNullOrEmpty(c.Case.OperationNames)).ToList();
            Func<int, double> rate = n => operations.Count == 0 ? 0 : Math.Round(n * 100.0 / operations.Count, 1);

            // Diseases: the reference diagnosis id where the name or code is known, else an id of
            // this answer only.
            var diseaseIds = new Dictionary<string, long>();
            foreach (var name in cases.Select(c => c.Case.FirstDiagnosis).Where(n => !string.IsNullOrWhiteSpace(n)).Distinct())
            {
                var known = store.Reference.Diagnoses.FirstOrDefault(d => d.Name == name);
                diseaseIds[name] = known != null ? known.Id : 100000 + diseaseIds.Count;
            }
            var byDisease = cases.Where(c => !string.IsNullOrWhiteSpace(c.Case.FirstDiagnosis)).GroupBy(c => c.Case.FirstDiagnosis)
                .OrderByDescending(g => g.Count()).ThenBy(g => g.Key).ToList();
            score["patientsDisease"] = JArray.FromObject(diseaseIds.Select(d => new DictItem { Code = d.Value.ToString(), Name = d.Key }).ToList());
            score["piePatientsStatistics"] = JArray.FromObject(byDisease
                .Where(g => g.Any(c => operations.Contains(c)))
                .Select(g => new PatientsStatistics { DiseaseId = diseaseIds[g.Key], Count = g.Count(c => operations.Contains(c)), Display = g.Key }).ToList());
            score["barPatientsStatistics"] = JArray.FromObject(byDisease
                .Select(g => new PatientsStatistics { PatientsDiseaseId = diseaseIds[g.Key], PatientsCount = g.Select(c => PatientKey(c.Case)).Distinct().Count(), Display = g.Key }).ToList());

            lock (store.Sync)
            {
                // Each operation counts once: a patient's second or later operation is a
                // re-operation; else one without a hospital stay is outside; else one discharged
                // within a day of admission is quick; the rest are normal.
                int again = 0, outside = 0, quick = 0, normal = 0;
                foreach (var c in operations)
                {
                    var key = PatientKey(c.Case);
                    var when = c.Case.OperationDate ?? c.Created;
                    var admitted = c.Case.AdmissionDate ?? c.Case.InHosDate;
                    if (operations.Any(o => o != c && PatientKey(o.Case) == key && ((o.Case.OperationDate ?? o.Created) < when || ((o.Case.OperationDate ?? o.Created) == when && o.Case.Id < c.Case.Id))))
                        again++;
                    else if (!admitted.HasValue)
                        outside++;
                    else if (c.Case.DischargeDate.HasValue && (c.Case.DischargeDate.Value - admitted.Value).TotalDays <= 1)
                        quick++;
                    else
                        normal++;
                }
                var caseIds = cases.Select(c => c.Case.Id).ToList();
                var tasks = store.Tasks.Where(t => caseIds.Contains(t.CaseId)).ToList();
                var answered = tasks.Where(t => t.FeedbackTime.HasValue).ToList();
                var evaluated = operations.Count(c => answered.Any(t => t.CaseId == c.Case.Id));
                score["overnightAndFollowupStatistics"] = JObject.FromObject(new OvernightAndFollowupStatisticsInfo
                {
                    operationCount = operations.Count,
                    operationsNormalRate = rate(normal),
                    operationsOutsideRate = rate(outside),
                    operationsQuickRate = rate(quick),
                    operationsAgainRate = rate(again),
                    followupsCount = tasks.Count
                });
                score["operationStatistics"] = JObject.FromObject(new OperationStatisticsInfo
                {
                    evaluationPresentationCount = evaluated,
                    evaluationPresentationRate = rate(evaluated)
                });
                // Patients with a warning, serious or abnormal answer on a task about the domain.
                var declined = answered.Where(t => t.Level == FeedbackLevel.Yellow || t.Level == FeedbackLevel.Red || t.Level == FeedbackLevel.Exception).ToList();
                Func<string[], int> decline = words => declined
                    .Where(t => words.Any(w => (t.Title ?? string.Empty).Contains(w) || (t.Content ?? string.Empty).Contains(w) || (t.FeedbackContent ?? string.Empty).Contains(w)))
                    .Select(t => cases.First(c => c.Case.Id == t.CaseId)).Select(c => PatientKey(c.Case)).Distinct().Count();
                score["patientsStatistics"] = JObject.FromObject(new PatientsStatisticsInfo
                {
                    concentrationCount = decline(new[] { "注意力", "专注" }),
                    mentalEmotionCount = decline(new[] { "情绪", "精神", "智力" }),
                    muscleMovementCount = decline(new[] { "肌力", "活动", "运动" }),
                    sensesPerceptionCount = decline(new[] { "感觉", "知觉" }),
                    memoryCount = decline(new[] { "记忆" }),
                    languageCount = decline(new[] { "语言", "思维" }),
                    visuospatialCount = decline(new[] { "视空", "视觉", "空间" })
                });
            }
            return score;
        }

        /// <summary>Who a case's patient is: the bound account, else the mobile, else the case.</summary>
        public static string PatientKey(Case c)
        {
            return c.PatientId > 0 ? "p" + c.PatientId : string.IsNullOrEmpty(c.PatientMobile) ? "c" + c.Id : "m" + c.PatientMobile;
        }

        public static BaseData Disease(Store store, string templateCode)
        {
            BaseData tree;
            if (string.IsNullOrEmpty(templateCode) || !store.Reference.Diseases.TryGetValue(templateCode, out tree))
                throw Http.Fail("没有该模板的疾病");
            return tree;
        }

        public static List<BaseData> Operations(Store store, string templateCode, string firstDiagnosis)
        {
            Dictionary<string, List<BaseData>> byDiagnosis;
            if (string.IsNullOrEmpty(templateCode) || !store.Reference.Operations.TryGetValue(templateCode, out byDiagnosis))
                throw Http.Fail("没有该模板的手术");
            List<BaseData> list;
            if (!string.IsNullOrEmpty(firstDiagnosis) && byDiagnosis.TryGetValue(firstDiagnosis, out list))
                return list;
            // A diagnosis below a disease (胃窦癌 under 胃癌) gets the operations of its disease.
            BaseData tree;
            var path = store.Reference.Diseases.TryGetValue(templateCode, out tree) ? DiseasePath(tree, firstDiagnosis) : null;
            var disease = path == null ? null : path.LastOrDefault(d => byDiagnosis.ContainsKey(d.Code));
            if (disease != null)
                return byDiagnosis[disease.Code];
            return byDiagnosis.TryGetValue("*", out list) ? list : new List<BaseData>();
        }

        /// <summary>The diseases from the tree's root down to the one of the code; null when it is not in the tree.</summary>
        static List<BaseData> DiseasePath(BaseData node, string code)
        {
            if (node == null || string.IsNullOrEmpty(code))
                return null;
            if (node.Code == code)
                return new List<BaseData> { node };
            foreach (var child in node.Items ?? new List<BaseData>())
            {
                var path = DiseasePath(child, code);
                if (path != null)
                {
                    path.Insert(0, node);
                    return path;
                }
            }
            return null;
        }

        static List<Tag> Tags(Store store, Account doctor, long teamId, TagType type)
        {
            lock (store.Sync)
            {
                var teams = store.TeamsOf(doctor.Id).Select(t => (long)t.Team.Id).ToList();
                return store.Tags.Where(t => t.Type == type && (teamId > 0 ? t.TeamId == teamId : teams.Contains(t.TeamId) || t.OwnerId == doctor.Id))
                    .Select(t => t.Tag).ToList();
            }
        }

        static Tag AddTag(Store store, Account doctor, long teamId, TagType type, string name)
        {
            name = Fup.Clean(name);
            if (name == null)
                throw Http.Fail("请输入标签名称");
            if (teamId > 0)
                Fup.MemberTeam(store, doctor, teamId);
            lock (store.Sync)
            {
                if (store.Tags.Any(t => t.Type == type && t.TeamId == teamId && (teamId > 0 || t.OwnerId == doctor.Id) && t.Tag.Name == name))
                    throw Http.Fail("标签已存在");
                var tag = new Tag { Id = store.NextId(), Name = name, BusinessId = teamId, Status = (int)(teamId > 0 ? TagStatus.Public : TagStatus.Private) };
                store.Tags.Add(new TagRecord { Tag = tag, TeamId = teamId, Type = type, OwnerId = doctor.Id });
                return tag;
            }
        }

        static Tag RenameTag(Store store, Account doctor, long tagId, string name)
        {
            name = Fup.Clean(name);
            if (name == null)
                throw Http.Fail("请输入标签名称");
            lock (store.Sync)
            {
                var teams = store.TeamsOf(doctor.Id).Select(t => (long)t.Team.Id).ToList();
                var tag = store.Tags.FirstOrDefault(t => t.Tag.Id == tagId && (t.OwnerId == doctor.Id || teams.Contains(t.TeamId)));
                if (tag == null)
                    throw Http.Fail("标签不存在");
                tag.Tag.Name = name;
                return tag.Tag;
            }
        }

        static void FillHandling(HttpContext ctx, HandlingEntry h)
        {
            h.TagIds = Http.Q(ctx, "tagIds");
            h.AttachmentIds = Http.Q(ctx, "attachmentIds");
            h.Comment = Http.Q(ctx, "recordComment");
            h.ReportDate = Http.Q(ctx, "reportDate");
            h.PatientVisible = Http.QBool(ctx, "isPatientVisible");
            if (string.IsNullOrWhiteSpace(h.Comment) && string.IsNullOrWhiteSpace(h.TagIds) && string.IsNullOrWhiteSpace(h.AttachmentIds))
                throw Http.Fail("请填写处理记录");
        }

        static HandlingEntry Handling(Store store, Account doctor, long recordId)
        {
            HandlingEntry h;
            lock (store.Sync)
                h = store.Handlings.FirstOrDefault(x => x.Id == recordId);
            if (h == null)
                throw Http.Fail("处理记录不存在");
            Fup.DoctorCase(store, doctor, h.CaseId);
            return h;
        }

        static JObject HandlingView(Store store, HandlingEntry h)
        {
            lock (store.Sync)
            {
                var tagIds = Fup.Ids(h.TagIds);
                var attachmentIds = Fup.Ids(h.AttachmentIds);
                return new JObject
                {
                    { "id", h.Id },
                    { "caseId", h.CaseId },
                    { "doctorId", h.DoctorId },
                    { "doctorName", Fup.NameOf(store, h.DoctorId) },
                    { "recordComment", h.Comment },
                    { "reportDate", h.ReportDate },
                    { "isPatientVisible", h.PatientVisible },
                    { "created", h.Time },
                    { "tags", JArray.FromObject(store.Tags.Where(t => tagIds.Contains(t.Tag.Id)).Select(t => t.Tag).ToList()) },
                    { "attachments", JArray.FromObject(store.Files.Values.Where(f => attachmentIds.Any(id => f.Name.StartsWith(id + "."))).Select(f => new Attachment { Id = long.Parse(f.Name.Split('.')[0]), Url = "files/" + f.Name }).ToList()) }
                };
            }
        }
    }
}
