// Part of the PostOpServer stand-in: /services/df (the doctor follow-up calls of WebService, which
// PostOp.Core.Services.DoctorFollowupService forwards to: follow-up instances and their lists,
// items, team patients, cases, dynamics, statistics) and /services/dr/workLog
// (DoctorWorkLogService: check-ins, treating counts, rankings, case dynamics).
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
    public static class DfEndpoints
    {
        const string D = "/services/df/";
        const string W = "/services/dr/workLog/";
        static DateTime monday => DateTime.Today.AddDays(-(((int)DateTime.Today.DayOfWeek + 6) % 7));

        public static void Map(WebApplication app, Store store)
        {
            Func<HttpContext, Account> doctorOf = ctx => DoctorBaseEndpoints.Doctor(ctx, store);
            Func<Account, List<CaseRecord>> work = d => Fup.WorkCases(store, d);
            Func<CaseRecord, FollowupStatus?> status = c =>
            {
                lock (store.Sync)
                {
                    PlanRecord p;
                    return store.Plans.TryGetValue(c.Case.Id, out p) ? Fup.PlanStatus(p) : (FollowupStatus?)null;
                }
            };

            // ---- instance lists ------------------------------------------------------------------

            Action<string, Func<Account, CaseRecord, bool>, bool> list = (path, filter, paged) => app.MapGet(D + path, (HttpContext ctx) =>
            {
                var doctor = doctorOf(ctx);
                var cases = work(doctor).Where(c => filter(doctor, c)).Select(c => Fup.View(store, c, doctor.Id, true)).ToList();
                return paged ? Http.Json(Fup.Page(ctx, cases)) : Http.Json(Http.Slice(cases, Http.QInt(ctx, "pageNumber"), Http.QInt(ctx, "pageSize", 0)));
            });
            Func<CaseRecord, Func<TaskRecord, bool>, bool> anyTask = (c, f) => { lock (store.Sync) return store.Tasks.Any(t => t.CaseId == c.Case.Id && f(t)); };
            foreach (var paged in new[] { true, false })
            {
                var suffix = paged ? "list/" : "";
                var tail = paged ? "" : "/list";
                list("instance/" + suffix + "started" + tail, (d, c) => status(c) == FollowupStatus.Started, paged);
                list("instance/" + suffix + "created" + tail, (d, c) => status(c) == FollowupStatus.Released || status(c) == FollowupStatus.Drafted, paged);
                list("instance/" + suffix + "ended" + tail, (d, c) => status(c) == FollowupStatus.Terminated || status(c) == FollowupStatus.Finished, paged);
            }
            list("instance/favorite/list", (d, c) => store.ExtraOf(c.Case.Id).FocusedBy.Contains(d.Id), false);
            list("instance/task/list", (d, c) => anyTask(c, t => Fup.Done(t) && !t.Viewed), false);
            list("instance/expired/list", (d, c) => anyTask(c, t => !Fup.Done(t) && t.Due < DateTime.Today), false);
            list("instance/lastWeek/list", (d, c) => anyTask(c, t => t.Due >= monday.AddDays(-7) && t.Due < monday && !Fup.Done(t)), false);
            list("instance/lastWeekDone/list", (d, c) => anyTask(c, t => t.Due >= monday.AddDays(-7) && t.Due < monday && Fup.Done(t)), false);
            list("instance/thisWeek/list", (d, c) => anyTask(c, t => t.Due >= monday && t.Due < monday.AddDays(7) && !Fup.Done(t)), false);
            list("instance/thisWeekDone/list", (d, c) => anyTask(c, t => t.Due >= monday && t.Due < monday.AddDays(7) && Fup.Done(t)), false);
            list("instance/nextWeek/list", (d, c) => anyTask(c, t => t.Due >= monday.AddDays(7) && t.Due < monday.AddDays(14)), false);
            app.MapGet(D + "medical/list/search", (HttpContext ctx) =>
            {
                var doctor = doctorOf(ctx);
                return Http.Json(Fup.Page(ctx, Fup.Search(store, doctor, ctx).Select(c => Fup.View(store, c, doctor.Id)).ToList()));
            });
            // The lists behind the counts below ("url" of each count).
            app.MapGet(D + "instance/list/disease", (HttpContext ctx) =>
            {
                var doctor = doctorOf(ctx);
                return Http.Json(Http.Slice(Fup.Search(store, doctor, ctx).Select(c => Fup.View(store, c, doctor.Id)).ToList(), Http.QInt(ctx, "pageNumber"), Http.QInt(ctx, "pageSize", 0)));
            });

            Func<Account, List<PatientsStatistics>> counts = doctor =>
            {
                var cases = work(doctor);
                Func<string, string, int, PatientsStatistics> s = (display, path, n) => new PatientsStatistics { Display = display, Code = path, Count = n, Url = D + path };
                return new List<PatientsStatistics>
                {
                    s("待处理反馈", "instance/task/list", cases.Count(c => anyTask(c, t => Fup.Done(t) && !t.Viewed))),
                    s("逾期未反馈", "instance/expired/list", cases.Count(c => anyTask(c, t => !Fup.Done(t) && t.Due < DateTime.Today))),
                    s("本周随访", "instance/thisWeek/list", cases.Count(c => anyTask(c, t => t.Due >= monday && t.Due < monday.AddDays(7) && !Fup.Done(t)))),
                    s("下周随访", "instance/nextWeek/list", cases.Count(c => anyTask(c, t => t.Due >= monday.AddDays(7) && t.Due < monday.AddDays(14)))),
                    s("特别关注", "instance/favorite/list", cases.Count(c => store.ExtraOf(c.Case.Id).FocusedBy.Contains(doctor.Id)))
                };
            };
            Func<Account, List<PatientsStatistics>> byStatus = doctor =>
            {
                var cases = work(doctor);
                return new List<PatientsStatistics>
                {
                    new PatientsStatistics { Display = "随访中", Code = "started", Count = cases.Count(c => status(c) == FollowupStatus.Started), Url = D + "instance/started/list" },
                    new PatientsStatistics { Display = "未开始", Code = "created", Count = cases.Count(c => status(c) == FollowupStatus.Released || status(c) == FollowupStatus.Drafted), Url = D + "instance/created/list" },
                    new PatientsStatistics { Display = "已结束", Code = "ended", Count = cases.Count(c => status(c) == FollowupStatus.Terminated || status(c) == FollowupStatus.Finished), Url = D + "instance/ended/list" }
                };
            };
            app.MapGet(D + "instance/count/status", (HttpContext ctx) => Http.Json(byStatus(doctorOf(ctx))));
            app.MapGet(D + "statistic/medical", (HttpContext ctx) => Http.Json(byStatus(doctorOf(ctx))));
            app.MapGet(D + "instance/count/portal", (HttpContext ctx) => Http.Json(counts(doctorOf(ctx))));
            app.MapGet(D + "statistic/portal", (HttpContext ctx) => Http.Json(counts(doctorOf(ctx))));
            app.MapGet(D + "instance/count/disease", (HttpContext ctx) => Http.Json(Fup.CountBy(work(doctorOf(ctx)), c => new[] { c.FirstDiagnosis }, D + "instance/list/disease", "firstDiagnosis", "disease")));
            app.MapGet(D + "instance/count/operation", (HttpContext ctx) => Http.Json(Fup.CountBy(work(doctorOf(ctx)), c => Fup.Split(c.OperationNames), D + "instance/list/disease", "operationNames", "operation")));
            app.MapGet(D + "instance/count/postOpDate", (HttpContext ctx) => Http.Json(Fup.CountBy(work(doctorOf(ctx)), c => new[] { Fup.Circle(c.OperationDate) }, D + "instance/list/disease", "circle", "postOpDate")));

            // ---- items ---------------------------------------------------------------------------

            Action<string, Func<HttpContext, TaskRecord, bool>> items = (path, filter) => app.MapGet(D + path, (HttpContext ctx) =>
            {
                var doctor = doctorOf(ctx);
                var ids = work(doctor).Select(c => c.Case.Id).ToList();
                var category = Http.QInt(ctx, "category", 0);
                lock (store.Sync)
                    return Http.Json(Http.Slice(store.Tasks.Where(t => ids.Contains(t.CaseId) && (category <= 0 || t.Type == category) && filter(ctx, t))
                        .OrderByDescending(t => t.FeedbackTime ?? t.Due).Select(t => Fup.Item(store, t)).ToList(), Http.QInt(ctx, "pageNumber"), Http.QInt(ctx, "pageSize", 20)));
            });
            items("items/done", (ctx, t) => Fup.Done(t) && (!ctx.Request.Query.ContainsKey("feedbackLevel") || (int)(t.Level ?? FeedbackLevel.NoAnswer) == Http.QInt(ctx, "feedbackLevel")));
            items("items/todo", (ctx, t) => !Fup.Done(t) && (!ctx.Request.Query.ContainsKey("isExpired") || (t.Due < DateTime.Today) == Http.QBool(ctx, "isExpired")));

            // ---- one instance / case ---------------------------------------------------------------

            Func<HttpContext, string, CaseRecord> caseOf = (ctx, name) => Fup.DoctorCase(store, doctorOf(ctx), Http.QId(ctx, name));
            app.MapGet(D + "instance/summary", (HttpContext ctx) => Http.Json(Fup.View(store, caseOf(ctx, "followupInstanceId"), doctorOf(ctx).Id, true)));
            app.MapGet(D + "patient/case", (HttpContext ctx) => Http.Json(Fup.View(store, caseOf(ctx, "caseId"), doctorOf(ctx).Id, true)));
            app.MapGet(D + "instance/patient", (HttpContext ctx) =>
            {
                var doctor = doctorOf(ctx);
                var patientId = Http.QId(ctx, "patientId");
                var record = work(doctor).FirstOrDefault(c => c.Case.PatientId == patientId);
                if (record == null)
                    throw Http.Fail("病历不存在");
                return Http.Json(Fup.View(store, record, doctor.Id, true));
            });
            app.MapGet(D + "instance/category", (HttpContext ctx) =>
            {
                var t = Fup.DoctorTask(store, doctorOf(ctx), Http.QId(ctx, "fupItemId"));
                return Http.Text(Fup.TypeName(t.Type));
            });
            app.MapGet(D + "instance", (HttpContext ctx) => DoctorFollowupEndpoints.Raw(Fup.Plan(store, caseOf(ctx, "caseId").Case.Id).Template));
            app.MapGet(D + "instance/template", (HttpContext ctx) => DoctorFollowupEndpoints.Raw(Fup.Plan(store, caseOf(ctx, "followupInstanceId").Case.Id).Template));
            app.MapGet(D + "preview", (HttpContext ctx) =>
            {
                var record = caseOf(ctx, "caseId");
                lock (store.Sync)
                {
                    PlanRecord plan;
                    var text = store.Plans.TryGetValue(record.Case.Id, out plan) ? plan.Template : store.ExtraOf(record.Case.Id).Draft;
                    if (text == null)
                        throw Http.Fail("该病历尚未制定随访计划");
                    return DoctorFollowupEndpoints.Raw(text);
                }
            });
            app.MapGet(D + "draft", (HttpContext ctx) =>
            {
                var draft = store.ExtraOf(caseOf(ctx, "caseId").Case.Id).Draft;
                if (draft == null)
                    throw Http.Fail("没有草稿");
                return DoctorFollowupEndpoints.Raw(draft);
            });
            app.MapPost(D + "draft", async (HttpContext ctx) =>
            {
                var record = caseOf(ctx, "caseId");
                var body = await Http.BodyText(ctx);
                if (string.IsNullOrWhiteSpace(body))
                    throw Http.Fail("草稿内容为空");
                lock (store.Sync)
                    store.ExtraOf(record.Case.Id).Draft = body;
                return Http.Text("保存成功");
            });
            // A plan from the body (or the "template" value), starting on startDate.
            app.MapPost(D + "instance", async (HttpContext ctx) =>
            {
                var doctor = doctorOf(ctx);
                var record = Fup.DoctorCase(store, doctor, Http.QLong(ctx, "caseId", Http.QLong(ctx, "id")));
                var body = await Http.BodyText(ctx);
                Fup.Assign(store, record, doctor, Fup.QDate(ctx, "startDate") ?? DateTime.Today, string.IsNullOrWhiteSpace(body) ? Http.Q(ctx, "template") : body);
                return Http.Text(record.Case.Id.ToString());
            });
            app.MapPut(D + "instance", async (HttpContext ctx) =>
            {
                var doctor = doctorOf(ctx);
                var record = caseOf(ctx, "caseId");
                var plan = Fup.Plan(store, record.Case.Id);
                Fup.Assign(store, record, doctor, Fup.QDate(ctx, "startDate") ?? plan.StartDate, await Http.BodyText(ctx), plan.TemplateId);
                return Http.Text("修改成功");
            });
            Func<HttpContext, string, IResult> deletePlan = (ctx, name) =>
            {
                var record = caseOf(ctx, name);
                Fup.EndPlan(store, record.Case.Id, FollowupStatus.Deleted, 0, Http.Q(ctx, "comment"));
                lock (store.Sync)
                {
                    store.Plans.Remove(record.Case.Id);
                    record.Case.InstanceStatus = FollowupStatus.Impossible;
                }
                return Http.Text("删除成功");
            };
            app.MapDelete(D + "instance", (HttpContext ctx) => deletePlan(ctx, "fupInstanceId"));
            app.MapDelete(D + "fup", (HttpContext ctx) => deletePlan(ctx, "followupInstanceId"));
            app.MapPost(D + "fup/terminate", (HttpContext ctx) =>
            {
                var record = caseOf(ctx, "caseId");
                Fup.EndPlan(store, record.Case.Id, FollowupStatus.Terminated, Http.QLong(ctx, "terminateType"), Http.Q(ctx, "terminateComment"));
                return Http.Text("已终止随访");
            });
            app.MapPost(D + "fup/start", (HttpContext ctx) =>
            {
                var record = caseOf(ctx, "followupInstanceId");
                var plan = Fup.Plan(store, record.Case.Id);
                lock (store.Sync)
                {
                    record.Case.PatientName = Fup.Clean(Http.Q(ctx, "patientName")) ?? record.Case.PatientName;
                    record.Case.AdmissionNumber = Fup.Clean(Http.Q(ctx, "admissionNumber")) ?? record.Case.AdmissionNumber;
                    record.Case.OperationDate = Fup.QDate(ctx, "operationDate") ?? record.Case.OperationDate;
                    plan.Status = FollowupStatus.Started;
                }
                return Http.Text("随访已开始");
            });
            app.MapPost(D + "medical/focus", (HttpContext ctx) =>
            {
                var doctor = doctorOf(ctx);
                var record = caseOf(ctx, "caseId");
                lock (store.Sync)
                {
                    if (Http.QBool(ctx, "isEnable"))
                        store.ExtraOf(record.Case.Id).FocusedBy.Add(doctor.Id);
                    else
                        store.ExtraOf(record.Case.Id).FocusedBy.Remove(doctor.Id);
                }
                return Http.Text("设置成功");
            });

            // ---- team patients and cases ----------------------------------------------------------

            app.MapGet(D + "patient", (HttpContext ctx) =>
            {
                var doctor = doctorOf(ctx);
                var mobile = Fup.Clean(Http.Q(ctx, "mobile"));
                var record = Fup.WorkCases(store, doctor, Http.QLong(ctx, "teamId")).FirstOrDefault(c => c.Case.PatientMobile == mobile);
                if (record == null)
                    throw Http.Fail("患者不存在");
                return Http.Json(Fup.View(store, record, doctor.Id));
            });
            app.MapGet(D + "patient/check", (HttpContext ctx) =>
            {
                var doctor = doctorOf(ctx);
                var mobile = Fup.Clean(Http.Q(ctx, "mobile"));
                var found = Fup.WorkCases(store, doctor, Http.QLong(ctx, "teamId")).Where(c => mobile != null && c.Case.PatientMobile == mobile).ToList();
                return Http.Json(new JObject { { "exist", found.Count > 0 }, { "caseId", found.Select(c => c.Case.Id).FirstOrDefault() }, { "patientName", found.Select(c => c.Case.PatientName).FirstOrDefault() } });
            });
            app.MapPost(D + "patient", (HttpContext ctx) =>
            {
                var doctor = doctorOf(ctx);
                var record = Fup.AddCase(store, doctor, ctx, null);
                lock (store.Sync)
                {
                    record.Case.PatientMobile = Fup.Clean(Http.Q(ctx, "mobile"));
                    var patient = record.Case.PatientMobile == null ? null : store.FindAccount(UserType.Patient, record.Case.PatientMobile);
                    if (patient != null)
                        record.Case.PatientId = patient.Id;
                }
                return Http.Json(Fup.View(store, record, doctor.Id));
            });
            app.MapPut(D + "patient", (HttpContext ctx) =>
            {
                var doctor = doctorOf(ctx);
                var record = caseOf(ctx, "caseId");
                lock (store.Sync)
                {
                    Fup.FillCase(store, record.Case, ctx);
                    if (ctx.Request.Query.ContainsKey("mobile"))
                        record.Case.PatientMobile = Fup.Clean(Http.Q(ctx, "mobile"));
                    if (ctx.Request.Query.ContainsKey("idNumber"))
                        record.Case.IdNum = Fup.Clean(Http.Q(ctx, "idNumber"));
                }
                return Http.Json(Fup.View(store, record, doctor.Id));
            });
            app.MapDelete(D + "patient", (HttpContext ctx) =>
            {
                var record = caseOf(ctx, "caseId");
                lock (store.Sync)
                {
                    store.Cases.Remove(record);
                    store.Plans.Remove(record.Case.Id);
                    store.Tasks.RemoveAll(t => t.CaseId == record.Case.Id);
                }
                return Http.Text("删除成功");
            });
            // status: 2 (TeamPatientStatus.Joined) accepts the patient, anything else refuses.
            app.MapPost(D + "patient/confirm", (HttpContext ctx) =>
            {
                var doctor = doctorOf(ctx);
                var record = caseOf(ctx, "caseId");
                lock (store.Sync)
                {
                    if (record.Case.Status != TeamPatientStatus.Applying)
                        throw Http.Fail("该申请已处理");
                    record.Case.Status = Http.QInt(ctx, "status") == (int)TeamPatientStatus.Joined ? TeamPatientStatus.Joined : TeamPatientStatus.Rejected;
                    store.ExtraOf(record.Case.Id).DoctorComment = Http.Q(ctx, "comment");
                    store.ExtraOf(record.Case.Id).StatusTime = DateTime.Now;
                    if (record.Case.PatientId.HasValue)
                        store.AddNotice(record.Case.PatientId.Value, "申请结果", doctor.Name + "医生" + (record.Case.Status == TeamPatientStatus.Joined ? "接收了" : "拒绝了") + "您的申请", doctor.Name, "DoctorCard", doctor.Id);
                }
                return Http.Json(Fup.View(store, record, doctor.Id));
            });
            app.MapPut(D + "patient/tag", (HttpContext ctx) =>
            {
                var record = caseOf(ctx, "patientId");
                var ids = Fup.Ids(Http.Q(ctx, "tagIds"));
                lock (store.Sync)
                    record.Case.Tags = store.Tags.Where(t => ids.Contains(t.Tag.Id)).Select(t => t.Tag).ToList();
                return Http.Text("设置成功");
            });
            app.MapGet(D + "tags", (HttpContext ctx) =>
            {
                var doctor = doctorOf(ctx);
                lock (store.Sync)
                {
                    var teams = store.TeamsOf(doctor.Id).Select(t => (long)t.Team.Id).ToList();
                    return Http.Json(store.Tags.Where(t => t.Type == TagType.MedicalCase && (teams.Contains(t.TeamId) || t.OwnerId == doctor.Id)).Select(t => t.Tag).ToList());
                }
            });
            Func<HttpContext, IResult> saveCase = ctx =>
            {
                var doctor = doctorOf(ctx);
                var record = caseOf(ctx, "caseId");
                lock (store.Sync)
                {
                    Fup.FillCase(store, record.Case, ctx);
                    if (ctx.Request.Query.ContainsKey("operations"))
                        record.Case.OperationNames = Fup.Clean(Http.Q(ctx, "operations"));
                    if (ctx.Request.Query.ContainsKey("diseaseNames"))
                        record.Case.OtherDiagnosis = Fup.Clean(Http.Q(ctx, "diseaseNames"));
                    if (ctx.Request.Query.ContainsKey("caseComment"))
                        record.Case.CaseComment = Fup.Clean(Http.Q(ctx, "caseComment"));
                }
                return Http.Json(Fup.View(store, record, doctor.Id));
            };
            app.MapPost(D + "case", saveCase);
            app.MapPut(D + "case", saveCase);

            // The standard template of the team's department (or of the case's disease).
            app.MapGet(D + "template", (HttpContext ctx) =>
            {
                var doctor = doctorOf(ctx);
                var team = Fup.MemberTeam(store, doctor, Http.QId(ctx, "teamId"));
                var names = (Http.Q(ctx, "diseaseNames") ?? string.Empty) + "," + (Http.Q(ctx, "operationNames") ?? string.Empty);
                var diagnosis = store.Reference.Diagnoses.FirstOrDefault(d => Fup.Split(names).Contains(d.Name));
                var category = store.Reference.TemplateCategories.FirstOrDefault(t => diagnosis != null && t.Code == diagnosis.TemplateCode)
                    ?? store.Reference.TemplateCategories.FirstOrDefault(t => t.DepartmentCode == doctor.Doctor.DepartmentCode);
                List<TemplateItem> standard;
                if (category == null || !store.Reference.TemplateItems.TryGetValue(category.Code, out standard))
                    throw Http.Fail("没有适用的模板");
                return DoctorFollowupEndpoints.Raw(Newtonsoft.Json.JsonConvert.SerializeObject(new { templateCode = category.Code, name = category.Name, teamId = team.Team.Id, items = standard }));
            });
            // A new case of the team with its plan from the body.
            app.MapPost(D + "template", async (HttpContext ctx) =>
            {
                var doctor = doctorOf(ctx);
                var body = await Http.BodyText(ctx);
                var record = Fup.AddCase(store, doctor, ctx, null);
                lock (store.Sync)
                {
                    record.Case.PatientMobile = Fup.Clean(Http.Q(ctx, "mobile"));
                    record.Case.OtherDiagnosis = Fup.Clean(Http.Q(ctx, "diseaseNames"));
                }
                Fup.Assign(store, record, doctor, record.Case.OperationDate ?? DateTime.Today, body);
                return Http.Text(record.Case.Id.ToString());
            });
            app.MapPut(D + "template", async (HttpContext ctx) =>
            {
                var doctor = doctorOf(ctx);
                var record = caseOf(ctx, "followupInstanceId");
                lock (store.Sync)
                {
                    Fup.FillCase(store, record.Case, ctx);
                    if (ctx.Request.Query.ContainsKey("mobile"))
                        record.Case.PatientMobile = Fup.Clean(Http.Q(ctx, "mobile"));
                }
                Fup.Assign(store, record, doctor, record.Case.OperationDate ?? DateTime.Today, await Http.BodyText(ctx));
                return Http.Text("修改成功");
            });

            // ---- dynamics and the doctor's score -----------------------------------------------

            Func<Account, Func<CaseRecord, bool>, List<FollowupDynamic>> dynamics = (doctor, filter) =>
            {
                var result = new List<FollowupDynamic>();
                lock (store.Sync)
                    foreach (var c in work(doctor).Where(filter))
                        foreach (var t in store.Tasks.Where(t => t.CaseId == c.Case.Id && Fup.Done(t)))
                        {
                            var patient = c.Case.PatientId.HasValue ? store.FindAccount(c.Case.PatientId.Value) : null;
                            result.Add(new FollowupDynamic
                            {
                                Id = t.Id, CaseId = c.Case.Id, FollowupItemId = t.Id, PatientId = c.Case.PatientId ?? 0, PatientName = c.Case.PatientName,
                                PatientPhoto = patient == null ? null : patient.Profile.Photo, BuilderId = c.Case.PatientId ?? 0, BuilderName = c.Case.PatientName,
                                FirstDiagnosis = c.Case.FirstDiagnosis, OperationNames = c.Case.OperationNames, OperationDate = c.Case.OperationDate ?? default(DateTime),
                                PatientSex = c.Case.PatientSex, PatientAge = c.Case.PatientAge, PostOperationDate = Fup.PostOpText(c.Case.OperationDate),
                                UnReadNumber = t.Viewed ? 0 : 1, IsRecent = t.FeedbackTime > DateTime.Now.AddDays(-7)
                            });
                        }
                return result.OrderByDescending(d => d.Id).ToList();
            };
            app.MapGet(D + "dynamic/list", (HttpContext ctx) => Http.Json(Fup.Page(ctx, dynamics(doctorOf(ctx), c => true))));
            app.MapGet(D + "favorite/dynamic/list", (HttpContext ctx) =>
            {
                var doctor = doctorOf(ctx);
                return Http.Json(Http.Slice(dynamics(doctor, c => store.ExtraOf(c.Case.Id).FocusedBy.Contains(doctor.Id)), Http.QInt(ctx, "pageNumber"), Http.QInt(ctx, "pageSize", 20)));
            });
            app.MapGet(D + "instance/dynamic/list", (HttpContext ctx) =>
            {
                var id = Http.QId(ctx, "followupInstanceId");
                return Http.Json(Http.Slice(dynamics(doctorOf(ctx), c => c.Case.Id == id), Http.QInt(ctx, "PageNum"), Http.QInt(ctx, "PageSize", 20)));
            });
            app.MapGet(D + "current/score", (HttpContext ctx) => Http.Json(DoctorFollowupEndpoints.Score(store, doctorOf(ctx).Id)));

            // ---- work log ----------------------------------------------------------------------------

            app.MapPost(W + "checkIn", (HttpContext ctx) =>
            {
                var doctor = doctorOf(ctx);
                var checkIn = Fup.QDate(ctx, "checkInTime");
                var checkOut = Fup.QDate(ctx, "checkOutTime");
                if (!checkIn.HasValue)
                    throw Http.Fail("请输入签到时间");
                if (checkOut.HasValue && checkOut < checkIn)
                    throw Http.Fail("签退时间不能早于签到时间");
                lock (store.Sync)
                {
                    // Checking out the current check-in (same check-in time) completes that entry.
                    var entry = store.DoctorCheckIns.FirstOrDefault(c => c.DoctorId == doctor.Id && c.IsCurrent && c.CheckInTime == checkIn && !c.CheckOutTime.HasValue);
                    if (entry == null)
                    {
                        foreach (var c in store.DoctorCheckIns.Where(c => c.DoctorId == doctor.Id))
                            c.IsCurrent = false;
                        entry = new DoctorCheckIn { Id = store.NextIntId(), DoctorId = (int)doctor.Id, CheckInTime = checkIn, Created = DateTime.Now, IsCurrent = true };
                        store.DoctorCheckIns.Add(entry);
                    }
                    entry.CheckOutTime = checkOut;
                    entry.WorkTimeCount = checkOut.HasValue ? (int)(checkOut.Value - checkIn.Value).TotalMinutes : 0;
                    Rank(store, doctor, entry);
                    return Http.Json(entry);
                }
            });
            app.MapGet(W + "checkIn/page", (HttpContext ctx) =>
            {
                var doctor = doctorOf(ctx);
                lock (store.Sync)
                    return Http.Json(Fup.Page(ctx, store.DoctorCheckIns.Where(c => c.DoctorId == doctor.Id).OrderByDescending(c => c.CheckInTime).ToList()));
            });
            app.MapGet(W + "checkIn/ranking", (HttpContext ctx) =>
            {
                var doctor = ctx.Request.Query.ContainsKey("doctorId") ? store.FindAccount(Http.QId(ctx, "doctorId")) : doctorOf(ctx);
                doctorOf(ctx);
                if (doctor == null || doctor.Kind != UserType.Doctor)
                    throw Http.Fail("医生不存在");
                lock (store.Sync)
                {
                    var mine = store.DoctorCheckIns.Where(c => c.DoctorId == doctor.Id).ToList();
                    var last = mine.OrderByDescending(c => c.CheckInTime).FirstOrDefault();
                    var history = new DoctorCheckIn { DoctorId = (int)doctor.Id, WorkTimeCount = mine.Sum(c => c.WorkTimeCount) };
                    Rank(store, doctor, history);
                    return Http.Json(new DoctorAndAllCheckIn { DoctorCard = Card(doctor), LastCheckIn = last, HistoryCheckIn = history });
                }
            });
            Func<DateTime, DateTime, JObject> top = (from, to) =>
            {
                lock (store.Sync)
                    return new JObject
                    {
                        { "list", JArray.FromObject(store.DoctorCheckIns.Where(c => c.CheckInTime >= from && c.CheckInTime < to).GroupBy(c => c.DoctorId)
                            .Select(g => new { doctor = Card(store.FindAccount(g.Key)), checkIn = new { doctorId = g.Key, workTimeCount = g.Sum(c => c.WorkTimeCount) } })
                            .OrderByDescending(x => x.checkIn.workTimeCount).Take(10).ToList()) }
                    };
            };
            app.MapGet(W + "checkIn/top", (HttpContext ctx) => { doctorOf(ctx); return Http.Json(top(DateTime.MinValue, DateTime.MaxValue)); });
            app.MapGet(W + "thisWeek/checkInRanking", (HttpContext ctx) => { doctorOf(ctx); return Http.Json(top(monday, monday.AddDays(7))); });

            app.MapPut(W + "treating", (HttpContext ctx) =>
            {
                var doctor = doctorOf(ctx);
                var date = Fup.QDate(ctx, "recordDate") ?? DateTime.Today;
                lock (store.Sync)
                {
                    var e = store.Treatings.FirstOrDefault(t => t.DoctorId == doctor.Id && t.RecordDate == date.Date);
                    if (e == null)
                        store.Treatings.Add(e = new TreatingEntry { Id = store.NextId(), DoctorId = doctor.Id, RecordDate = date.Date });
                    e.ClinicNumber = Http.QLong(ctx, "clinicNumber");
                    e.AdmissionNumber = Http.QLong(ctx, "admissionNumber");
                    e.OperationNumber = Http.QLong(ctx, "operationNumber");
                    e.DischargedNumber = Http.QLong(ctx, "dischargedNumber");
                    return Http.Json(Treating(e));
                }
            });
            app.MapGet(W + "treating", (HttpContext ctx) =>
            {
                var doctor = doctorOf(ctx);
                var date = (Fup.QDate(ctx, "recordDate") ?? DateTime.Today).Date;
                lock (store.Sync)
                    return Http.Json(Treating(store.Treatings.FirstOrDefault(t => t.DoctorId == doctor.Id && t.RecordDate == date) ?? new TreatingEntry { DoctorId = doctor.Id, RecordDate = date }));
            });
            app.MapGet(W + "treating/page", (HttpContext ctx) =>
            {
                var doctor = doctorOf(ctx);
                lock (store.Sync)
                    return Http.Json(Fup.Page(ctx, store.Treatings.Where(t => t.DoctorId == doctor.Id).OrderByDescending(t => t.RecordDate).Select(Treating).ToList()));
            });
            app.MapPut(W + "treating/history", (HttpContext ctx) =>
            {
                var doctor = doctorOf(ctx);
                lock (store.Sync)
                {
                    var h = History(store, doctor);
                    h.ClinicHistoryCount = Http.QInt(ctx, "clinicCount");
                    h.AdmissionHistoryCount = Http.QInt(ctx, "admissionCount");
                    h.OperationHistoryCount = Http.QInt(ctx, "operationCount");
                    h.DischargedHistoryCount = Http.QInt(ctx, "dischargedCount");
                    return Http.Json(Totals(store, doctor));
                }
            });
            app.MapGet(W + "treating/statistics", (HttpContext ctx) => { lock (store.Sync) return Http.Json(Totals(store, doctorOf(ctx))); });
            app.MapGet(W + "portal", (HttpContext ctx) =>
            {
                var doctor = doctorOf(ctx);
                lock (store.Sync)
                {
                    // The doctor with the most working time, the doctor's own, and the latest doctor to join.
                    Func<Account, DoctorAndCheckIn> worked = a => a == null ? null : new DoctorAndCheckIn
                    {
                        DoctorCard = Card(a),
                        DoctorCheckIn = new DoctorCheckIn { DoctorId = (int)a.Id, WorkTimeCount = store.DoctorCheckIns.Where(c => c.DoctorId == a.Id).Sum(c => c.WorkTimeCount) }
                    };
                    var doctors = store.Accounts.Where(a => a.Kind == UserType.Doctor).ToList();
                    return Http.Json(new WorkBenchPortal
                    {
                        NewPatientCount = store.CasesOf(doctor.Id).Count(c => c.Case.Status == TeamPatientStatus.Applying),
                        UnConfirmInviteCount = store.Teams.Count(t => t.Members.Any(m => m.AccountId == doctor.Id && m.Status == TeamDoctorStatus.Invited)),
                        DynamicCount = store.Dynamics.Count(d => d.DoctorId == doctor.Id && !d.Dynamic.IsRead),
                        TreatingData = Treating(store.Treatings.FirstOrDefault(t => t.DoctorId == doctor.Id && t.RecordDate == DateTime.Today) ?? new TreatingEntry { DoctorId = doctor.Id, RecordDate = DateTime.Today }).ToObject<DoctorTreatingData>(),
                        TopDoctor = worked(doctors.OrderByDescending(a => store.DoctorCheckIns.Where(c => c.DoctorId == a.Id).Sum(c => c.WorkTimeCount)).FirstOrDefault()),
                        CurrentDoctor = worked(doctor),
                        NewJoinedDoctor = worked(doctors.OrderByDescending(a => a.Created).FirstOrDefault())
                    });
                }
            });
            app.MapGet(W + "index", (HttpContext ctx) =>
            {
                var doctor = doctorOf(ctx);
                lock (store.Sync)
                    return Http.Json(new JObject
                    {
                        { "caseCount", work(doctor).Count },
                        { "followupCount", work(doctor).Count(c => store.Plans.ContainsKey(c.Case.Id) && store.Plans[c.Case.Id].Status != FollowupStatus.Terminated) },
                        { "checkInCount", store.DoctorCheckIns.Count(c => c.DoctorId == doctor.Id) },
                        { "workTimeCount", store.DoctorCheckIns.Where(c => c.DoctorId == doctor.Id).Sum(c => c.WorkTimeCount) }
                    });
            });
            Func<Account, DateTime, DateTime, CaseData> week = (doctor, from, to) =>
            {
                var cases = work(doctor);
                return new CaseData
                {
                    CaseCount = new CaseCount
                    {
                        OutPatient = cases.Count(c => c.Created >= from && c.Created < to && c.Case.AttendanceStatus == AttendanceStatus.Clinic),
                        AtHospital = cases.Count(c => c.Created >= from && c.Created < to && c.Case.AttendanceStatus == AttendanceStatus.Admission),
                        LeaveHospital = cases.Count(c => c.Created >= from && c.Created < to && c.Case.AttendanceStatus == AttendanceStatus.Discharged),
                        Followup = cases.Count(c => store.Plans.ContainsKey(c.Case.Id) && store.Plans[c.Case.Id].Created >= from && store.Plans[c.Case.Id].Created < to)
                    }
                };
            };
            app.MapGet(W + "thisWeek/ranking", (HttpContext ctx) => { lock (store.Sync) return Http.Json(week(doctorOf(ctx), monday, monday.AddDays(7))); });
            app.MapGet(W + "lastWeek/ranking", (HttpContext ctx) => { lock (store.Sync) return Http.Json(week(doctorOf(ctx), monday.AddDays(-7), monday)); });
            app.MapGet(W + "case/statistic/operation", (HttpContext ctx) => Http.Json(Fup.CountBy(work(doctorOf(ctx)), c => Fup.Split(c.OperationNames), "", "", "").Select((s, i) => new OperationItem { DepartCategoryId = i + 1, Name = s.Display, Count = s.Count }).ToList()));
            app.MapGet(W + "case/statistic/disease", (HttpContext ctx) => Http.Json(Fup.CountBy(work(doctorOf(ctx)), c => new[] { c.FirstDiagnosis }, "", "", "").Select((s, i) => new OperationItem { DepartCategoryId = i + 1, Name = s.Display, Count = s.Count }).ToList()));

            // The case's events: tasks answered, handling records, plan.
            app.MapGet(W + "case/dynamic/category", (HttpContext ctx) =>
            {
                var record = Fup.DoctorCase(store, doctorOf(ctx), Http.QId(ctx, "caseId"));
                var events = CaseEvents(store, record);
                return Http.Json(new List<PatientDetailCategory>
                {
                    new PatientDetailCategory { Ename = "total", Cname = "全部", Num = events.Count },
                    new PatientDetailCategory { Ename = "unread", Cname = "未读", Num = events.Count(e => !e.IsRead), LineStyle = 1 },
                    new PatientDetailCategory { Ename = "followupItem", Cname = "随访反馈", Num = events.Count(e => e.Category == CaseDynamicCategory.FollowupItem) },
                    new PatientDetailCategory { Ename = "handlingRecord", Cname = "处理记录", Num = events.Count(e => e.Category == CaseDynamicCategory.HandlingRecord) },
                    new PatientDetailCategory { Ename = "smartFollowup", Cname = "随访计划", Num = events.Count(e => e.Category == CaseDynamicCategory.SmartFollowup) }
                });
            });
            app.MapGet(W + "case/dynamic/page", (HttpContext ctx) =>
            {
                var record = Fup.DoctorCase(store, doctorOf(ctx), Http.QId(ctx, "caseId"));
                var code = Fup.Clean(Http.Q(ctx, "categoryCode")) ?? "total";
                var events = CaseEvents(store, record).Where(e => code == "total" || code == "all" || (code == "unread" ? !e.IsRead : string.Equals(e.Category.ToString(), code, StringComparison.OrdinalIgnoreCase))).ToList();
                return Http.Json(Fup.Page(ctx, events));
            });
        }

        static DoctorCard Card(Account a)
        {
            if (a == null)
                return null;
            var d = a.Doctor;
            return new DoctorCard { UserName = a.Name, UserPhoto = a.Profile.Photo, TitleName = d.TitleName, HospitalName = d.HospitalName, DepartmentName = d.DepartmentName, StartDate = d.StartDate };
        }

        /// <summary>The check-in's rank by work time among doctors of the same department and all.</summary>
        static void Rank(Store store, Account doctor, DoctorCheckIn entry)
        {
            var totals = store.DoctorCheckIns.GroupBy(c => c.DoctorId).ToDictionary(g => (long)g.Key, g => g.Sum(c => c.WorkTimeCount));
            int mine;
            totals.TryGetValue(doctor.Id, out mine);
            entry.AllDeptRank = 1 + totals.Count(t => t.Value > mine);
            entry.SameDeptRank = 1 + totals.Count(t => t.Value > mine && store.FindAccount(t.Key) != null && store.FindAccount(t.Key).Doctor.DepartmentCode == doctor.Doctor.DepartmentCode);
        }

        static JObject Treating(TreatingEntry e)
        {
            return new JObject
            {
                { "id", e.Id },
                { "doctorId", e.DoctorId },
                { "recordDate", e.RecordDate.ToString("yyyy-MM-dd") },
                { "clinicNumber", e.ClinicNumber },
                { "admissionNumber", e.AdmissionNumber },
                { "operationNumber", e.OperationNumber },
                { "dischargedNumber", e.DischargedNumber }
            };
        }

        static DoctorTreatingTotalData History(Store store, Account doctor)
        {
            DoctorTreatingTotalData h;
            if (!store.TreatingHistory.TryGetValue(doctor.Id, out h))
                store.TreatingHistory[doctor.Id] = h = new DoctorTreatingTotalData { Id = store.NextIntId(), DoctorId = (int)doctor.Id };
            return h;
        }

        /// <summary>The history counts the doctor entered plus the daily counts since.</summary>
        static DoctorTreatingTotalData Totals(Store store, Account doctor)
        {
            var h = History(store, doctor);
            var days = store.Treatings.Where(t => t.DoctorId == doctor.Id).ToList();
            h.ClinicCount = h.ClinicHistoryCount + (int)days.Sum(d => d.ClinicNumber);
            h.AdmissionCount = h.AdmissionHistoryCount + (int)days.Sum(d => d.AdmissionNumber);
            h.OperationCount = h.OperationHistoryCount + (int)days.Sum(d => d.OperationNumber);
            h.DischargedCount = h.DischargedHistoryCount + (int)days.Sum(d => d.DischargedNumber);
            var totals = store.Accounts.Where(a => a.Kind == UserType.Doctor).ToDictionary(a => a.Id, a => store.Treatings.Where(t => t.DoctorId == a.Id).Sum(t => t.OperationNumber));
            long mine;
            totals.TryGetValue(doctor.Id, out mine);
            h.AllDeptRank = 1 + totals.Count(t => t.Value > mine);
            h.SameDeptRank = 1 + totals.Count(t => t.Value > mine && store.FindAccount(t.Key).Doctor.DepartmentCode == doctor.Doctor.DepartmentCode);
            return h;
        }

        static List<CaseDynamic> CaseEvents(Store store, CaseRecord record)
        {
            lock (store.Sync)
            {
                var events = new List<CaseDynamic>();
                foreach (var t in store.Tasks.Where(t => t.CaseId == record.Case.Id && Fup.Done(t)))
                    events.Add(new CaseDynamic
                    {
                        BusinessId = t.Id, BuildTime = t.FeedbackTime ?? t.Due, Category = CaseDynamicCategory.FollowupItem,
                        FollowupItemCategory = (FollowupTaskCategory)Math.Max(1, Math.Min(7, t.Type)), Title = t.Title, Summary = t.Comment,
                        Pictures = t.Pictures.Select(p => p.Url).ToList(), MessageCount = Fup.Notes(store, t.Id).Count,
                        FeedbackLevel = t.Level ?? FeedbackLevel.NoAnswer, IsRead = t.Viewed,
                        RouteType = Mirolor.XCore.IM.IMApplicationType.View, RouteName = "FupTask"
                    });
                foreach (var h in store.Handlings.Where(h => h.CaseId == record.Case.Id))
                {
                    var tagIds = Fup.Ids(h.TagIds);
                    events.Add(new CaseDynamic
                    {
                        BusinessId = h.Id, BuildTime = h.Time, Category = CaseDynamicCategory.HandlingRecord, Title = "处理记录", Summary = h.Comment,
                        Tags = store.Tags.Where(t => tagIds.Contains(t.Tag.Id)).Select(t => t.Tag.Name).ToList(), IsRead = true,
                        Pictures = Fup.Ids(h.AttachmentIds).SelectMany(id => store.Files.Values.Where(f => f.Name.StartsWith(id + ".")).Select(f => "files/" + f.Name)).ToList(),
                        RouteType = Mirolor.XCore.IM.IMApplicationType.View, RouteName = "HandlingRecord"
                    });
                }
                // A patient with no account yet: the row that invites them.
                if ((record.Case.PatientId ?? 0) == 0)
                    events.Add(new CaseDynamic { BusinessId = record.Case.Id, BuildTime = DateTime.Now, Category = CaseDynamicCategory.Invite, Title = "邀请患者", Summary = record.Case.PatientName + "还没有加入，邀请后可以随访", IsRead = true });
                PlanRecord plan;
                if (store.Plans.TryGetValue(record.Case.Id, out plan))
                    events.Add(new CaseDynamic { BusinessId = record.Case.Id, BuildTime = plan.Created, Category = CaseDynamicCategory.SmartFollowup, Title = "随访计划", Summary = Fup.NameOf(store, plan.DoctorId) + "制定了随访计划", IsRead = true });
                return events.OrderByDescending(e => e.BuildTime).ToList();
            }
        }
    }
}
