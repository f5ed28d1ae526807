// Part of the PostOpServer stand-in: the patient follow-up services, /services/pt/fup
// (PatientFollowupService3, which PostOp.Core.PatientFollowupService forwards to) and
// /services/pf (the WebService calls of PostOp.Core.PatientFollowupService): the patient's cases,
// plans and tasks, feedback, photos, dynamics.
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using PostOp.Shared.Models;

namespace PostOpServer.Endpoints
{
    public static class PatientFollowupEndpoints
    {
        const string P = "/services/pt/fup/";
        const string F = "/services/pf/";

        public static void Map(WebApplication app, Store store)
        {
            Func<HttpContext, Account> patientOf = ctx => PatientBaseEndpoints.Patient(ctx, store);

            // The open tasks due within a week show on the patient's home list, with what the
            // month list gives (a questionnaire's questions).
            store.PortalTasks = c =>
            {
                lock (store.Sync)
                    return WithQuestions(store, c, store.Tasks.Where(t => t.CaseId == c.Case.Id && !Fup.Done(t) && t.Due <= DateTime.Today.AddDays(7)).OrderBy(t => t.Due).Select(Fup.Task).ToList());
            };

            app.MapGet(P + "cases", (HttpContext ctx) =>
            {
                var patient = patientOf(ctx);
                lock (store.Sync)
                    return Http.Json(MyCases(store, patient).Select(c => new PatientCase
                    {
                        Id = (int)c.Case.Id,
                        PatientId = (int)patient.Id,
                        UserName = c.Case.PatientName,
                        FirstDiagnosis = c.Case.FirstDiagnosis,
                        OperationNames = c.Case.OperationNames,
                        Status = Fup.View(store, c, patient.Id).InstanceStatus
                    }).ToList());
            });
            app.MapGet(P + "case", (HttpContext ctx) =>
            {
                var patient = patientOf(ctx);
                return Http.Json(Fup.View(store, Fup.PatientCase(store, patient, Http.QId(ctx, "caseId")), patient.Id, true));
            });
            // The patient starts a follow-up of their own (the standard plan of the disease).
            app.MapPost(P + "instance", (HttpContext ctx) =>
            {
                var patient = patientOf(ctx);
                var c = new Case { Id = store.NextId(), PatientId = patient.Id, PatientName = patient.Name, PatientMobile = patient.Mobile, PatientBirthday = patient.Profile.Birthday, Status = TeamPatientStatus.Joined };
                c.TeamPatientId = c.Id;
                Fup.FillCase(store, c, ctx);
                return Http.Text(StartOwn(store, patient, c).ToString());
            });
            app.MapPost(P + "case", async (HttpContext ctx) =>
            {
                var patient = patientOf(ctx);
                var c = await Http.Body<Case>(ctx);
                c.Id = store.NextId();
                c.TeamPatientId = c.Id;
                c.PatientId = patient.Id;
                c.PatientName = c.PatientName ?? patient.Name;
                c.PatientMobile = patient.Mobile;
                c.Status = TeamPatientStatus.Joined;
                return Http.Text(StartOwn(store, patient, c).ToString());
            });
            app.MapGet(P + "templates", (HttpContext ctx) =>
            {
                patientOf(ctx);
                return Http.Json(new TemplatesForSelect
                {
                    Templates = store.Reference.TemplateCategories.Where(t => t.IsValid).Select(t => new Template { Code = t.Code, Name = t.Name, IsValid = true }).ToList(),
                    MoreTemplates = new List<Template>()
                });
            });
            app.MapGet(P + "disease", (HttpContext ctx) => { patientOf(ctx); return Http.Json(DoctorFollowupEndpoints.Disease(store, Http.Q(ctx, "templateCode"))); });
            app.MapGet(P + "operation", (HttpContext ctx) => { patientOf(ctx); return Http.Json(new BaseDataList { Items = DoctorFollowupEndpoints.Operations(store, Http.Q(ctx, "templateCode"), Http.Q(ctx, "firstDiagnosisCode")) }); });
            app.MapGet(P + "diagnosis/search", (HttpContext ctx) =>
            {
                patientOf(ctx);
                var key = Fup.Clean(Http.Q(ctx, "key")) ?? string.Empty;
                lock (store.Sync)
                    return Http.Json(Fup.Page(ctx, store.Reference.Diagnoses.Concat(store.AddedDiagnoses).Where(d => d.Name.Contains(key)).Select(d => new Diagnosis { Id = d.Id, Name = d.Name }).ToList()));
            });
            app.MapGet(P + "operation/search", (HttpContext ctx) =>
            {
                patientOf(ctx);
                var key = Fup.Clean(Http.Q(ctx, "key")) ?? string.Empty;
                lock (store.Sync)
                    return Http.Json(Fup.Page(ctx, store.Reference.OperationItems.Concat(store.AddedOperations).Where(o => o.Name.Contains(key)).Select(o => new Operation { Id = o.Id, Name = o.Name }).ToList()));
            });

            // ---- plan and tasks ----------------------------------------------------------------

            app.MapGet(P + "plan", (HttpContext ctx) =>
            {
                var record = Fup.PatientCase(store, patientOf(ctx), Http.QId(ctx, "caseId"));
                Fup.Plan(store, record.Case.Id);
                return Http.Json(Fup.PlanList(store, record.Case.Id));
            });
            app.MapGet(P + "plan/specific", (HttpContext ctx) =>
            {
                var record = Fup.PatientCase(store, patientOf(ctx), Http.QId(ctx, "caseId"));
                var plan = Fup.Plan(store, record.Case.Id);
                return Http.Json(new JObject { { "id", plan.TemplateId }, { "operationDate", (record.Case.OperationDate ?? plan.StartDate).ToString("yyyy-MM-dd") }, { "startDate", plan.StartDate.ToString("yyyy-MM-dd") }, { "template", plan.Template } });
            });
            app.MapGet(P + "recoveryPlans", (HttpContext ctx) =>
            {
                var patient = patientOf(ctx);
                lock (store.Sync)
                    return Http.Json(MyCases(store, patient).Where(c => store.Plans.ContainsKey(c.Case.Id)).Select(c => new RecoverPlan
                    {
                        CaseId = c.Case.Id,
                        DiagnosisName = c.Case.FirstDiagnosis,
                        DiagnosisId = c.Case.FirstDiagnosisCode,
                        OperationName = c.Case.OperationNames,
                        OperationId = c.Case.OperationCode,
                        DoctorName = Fup.NameOf(store, store.Plans[c.Case.Id].DoctorId),
                        InstanceStatus = (InstanceStatus)(int)Fup.PlanStatus(store.Plans[c.Case.Id]),
                        EffectTime = store.Plans[c.Case.Id].StartDate,
                        IsCustom = store.Plans[c.Case.Id].DoctorId == patient.Id,
                        PatientSex = patient.Profile.Sex
                    }).ToList());
            });
            app.MapGet(P + "recoveryPlan", (HttpContext ctx) =>
            {
                var record = Fup.PatientCase(store, patientOf(ctx), Http.QId(ctx, "caseId"));
                var plan = Fup.Plan(store, record.Case.Id);
                long diagnosisId;
                return Http.Json(new PatientTemplate
                {
                    Content = plan.Template,
                    IsCustom = plan.DoctorId == record.Case.PatientId,
                    Diagnosis = record.Case.FirstDiagnosis,
                    DiagnosisId = long.TryParse(record.Case.FirstDiagnosisCode, out diagnosisId) ? diagnosisId : 0,
                    operation = record.Case.OperationNames,
                    operationId = record.Case.OperationCode,
                    DoctorName = Fup.NameOf(store, plan.DoctorId),
                    EffectTime = plan.StartDate
                });
            });
            app.MapPost(P + "plan/terminate", (HttpContext ctx) =>
            {
                var patient = patientOf(ctx);
                var record = Fup.PatientCase(store, patient, Http.QId(ctx, "caseId"));
                Fup.EndPlan(store, record.Case.Id, FollowupStatus.Terminated, 0, Http.Q(ctx, "comment"));
                if (record.CreatorId != patient.Id)
                    store.AddNotice(record.CreatorId, "随访终止", patient.Name + "终止了随访计划" + (string.IsNullOrWhiteSpace(Http.Q(ctx, "comment")) ? "" : ": " + Http.Q(ctx, "comment")), patient.Name);
                return Http.Text("已终止随访");
            });
            Action<string, Func<TaskRecord, bool>> tasks = (path, filter) => app.MapGet(P + path, (HttpContext ctx) =>
            {
                var record = Fup.PatientCase(store, patientOf(ctx), Http.QId(ctx, "caseId"));
                return Http.Json(Month(store, record, Http.Q(ctx, "period"), filter, path));
            });
            tasks("task", t => true);
            tasks("task/period", t => true);
            tasks("task/todo", t => !Fup.Done(t));
            app.MapGet(P + "progress", (HttpContext ctx) =>
            {
                var record = Fup.PatientCase(store, patientOf(ctx), Http.QId(ctx, "caseId"));
                lock (store.Sync)
                    return Http.Json(store.Tasks.Where(t => t.CaseId == record.Case.Id).OrderBy(t => t.Due).Select(t => Fup.Item(store, t)).ToList());
            });
            app.MapGet(P + "emergency", (HttpContext ctx) =>
            {
                var record = Fup.PatientCase(store, patientOf(ctx), Http.QId(ctx, "caseId"));
                lock (store.Sync)
                    return Http.Text(string.Join("\n", store.Tasks.Where(t => t.CaseId == record.Case.Id && t.Type == (int)FollowupItemType.Emergency).Select(t => t.Content ?? t.Title)));
            });
            app.MapGet(P + "examinations", (HttpContext ctx) =>
            {
                var record = Fup.PatientCase(store, patientOf(ctx), Http.QId(ctx, "caseId"));
                lock (store.Sync)
                    return Http.Json(store.Tasks.Where(t => t.CaseId == record.Case.Id && t.Type == (int)FollowupItemType.Examination).Select(t => t.Title).Distinct().ToList());
            });
            app.MapGet(P + "test/list", (HttpContext ctx) =>
            {
                var record = Fup.PatientCase(store, patientOf(ctx), Http.QId(ctx, "caseId"));
                // Routes of FeedbackSurvey/{type}/{caseId}/{itemName}: type 0 is the questionnaire, else a scale.
                var tests = new List<TestRouteDto>();
                if (Surveys.Questionnaire(store, record.Case.Id).Count > 0)
                    tests.Add(new TestRouteDto { Type = Mirolor.XCore.IM.IMApplicationType.View, RouteName = "FeedbackSurvey/0/" + record.Case.Id + "/" + store.Reference.DynamicCategories[Surveys.QuestionnaireType] });
                tests.AddRange(Surveys.ScalesOf(store, record.Case.Id).Select(s => new TestRouteDto { Type = Mirolor.XCore.IM.IMApplicationType.View, RouteName = "FeedbackSurvey/" + s.Id + "/" + record.Case.Id + "/" + s.Name }));
                return Http.Json(tests);
            });
            app.MapGet(P + "test/questions", (HttpContext ctx) =>
            {
                var record = Fup.PatientCase(store, patientOf(ctx), Http.QId(ctx, "caseId"));
                var type = Http.Q(ctx, "type");
                if (type == "0")
                    return Http.Json(Surveys.Questionnaire(store, record.Case.Id));
                var scale = Surveys.ScalesOf(store, record.Case.Id).FirstOrDefault(s => s.Id == type);
                if (scale == null)
                    throw Http.Fail("量表不存在");
                return Http.Json(Surveys.Questions(scale));
            });
            app.MapGet(P + "task/detail", (HttpContext ctx) => Http.Json(Fup.Detail(store, Fup.PatientTask(store, patientOf(ctx), Http.QId(ctx, "taskId")))));
            app.MapPost(P + "task/feedback", async (HttpContext ctx) =>
            {
                var patient = patientOf(ctx);
                var t = Fup.PatientTask(store, patient, Http.QId(ctx, "taskId"));
                var files = ctx.Request.HasFormContentType ? await Http.SaveUploads(ctx, store) : null;
                var content = files == null ? await Http.BodyText(ctx) : null;
                return Http.Json(Fup.Answer(store, patient, t, Http.Q(ctx, "comment"), Fup.QDate(ctx, "exactDate"), content, files));
            });
            app.MapPost(P + "task/custom/feedback", async (HttpContext ctx) =>
            {
                var patient = patientOf(ctx);
                var record = Fup.PatientCase(store, patient, Http.QId(ctx, "caseId"));
                var name = Fup.Clean(Http.Q(ctx, "itemName"));
                if (name == null)
                    throw Http.Fail("请输入项目名称");
                var category = Http.Q(ctx, "category");
                var type = Array.IndexOf(Fup.TaskTypeNames, category);
                int n;
                if (type <= 0)
                    type = store.Reference.DynamicCategories.Where(c => c.Value == category).Select(c => c.Key).FirstOrDefault();
                if (type <= 0)
                    type = int.TryParse(category, out n) ? n : (int)FollowupItemType.Examination;
                var t = new TaskRecord { Id = store.NextId(), CaseId = record.Case.Id, Type = type, Title = name, Due = (Fup.QDate(ctx, "exactDate") ?? DateTime.Today).Date, Custom = true };
                lock (store.Sync)
                    store.Tasks.Add(t);
                var files = ctx.Request.HasFormContentType ? await Http.SaveUploads(ctx, store) : null;
                var content = files == null ? await Http.BodyText(ctx) : null;
                return Http.Json(Fup.Answer(store, patient, t, Http.Q(ctx, "comment"), Fup.QDate(ctx, "exactDate"), content, files));
            });
            app.MapPost(P + "task/comment", async (HttpContext ctx) =>
            {
                var patient = patientOf(ctx);
                var t = Fup.PatientTask(store, patient, Http.QId(ctx, "taskId"));
                var files = ctx.Request.HasFormContentType ? await Http.SaveUploads(ctx, store) : new List<Attachment>();
                Comment(store, patient, t, Http.Q(ctx, "comment"), files);
                return Http.Text("留言成功");
            });
            app.MapDelete(P + "task", (HttpContext ctx) =>
            {
                var t = Fup.PatientTask(store, patientOf(ctx), Http.QId(ctx, "taskId"));
                if (!t.Custom)
                    throw Http.Fail("只能删除自己添加的项目");
                lock (store.Sync)
                    store.Tasks.Remove(t);
                return Http.Text("删除成功");
            });

            // ---- feedback of an item (itemId: the task) ---------------------------------------------

            app.MapGet(P + "feedback", (HttpContext ctx) =>
            {
                var t = Fup.PatientTask(store, patientOf(ctx), Http.QId(ctx, "itemId"));
                lock (store.Sync)
                {
                    var j = JObject.FromObject(store.FeedbackFor(t.Id).Feedback);
                    j["FollowupItem"] = t.Title;
                    j["FollowupItemCategory"] = Fup.TypeName(t.Type);
                    j["Pictures"] = JArray.FromObject(t.Pictures);
                    j["originalContent"] = Original(t);
                    return Http.Json(j);
                }
            });
            app.MapPost(P + "feedback", (HttpContext ctx) =>
            {
                var patient = patientOf(ctx);
                Comment(store, patient, Fup.PatientTask(store, patient, Http.QId(ctx, "itemId")), Http.Q(ctx, "comment"), null);
                return Http.Text("留言成功");
            });
            app.MapPost(P + "feedback/survey", async (HttpContext ctx) =>
            {
                var patient = patientOf(ctx);
                var t = Fup.PatientTask(store, patient, Http.QId(ctx, "itemId"));
                var body = await Http.BodyText(ctx);
                if (string.IsNullOrWhiteSpace(body))
                    throw Http.Fail("请填写问卷");
                return Http.Json(Fup.Answer(store, patient, t, null, DateTime.Today, body, null));
            });
            app.MapPost(P + "upload", async (HttpContext ctx) =>
            {
                var patient = patientOf(ctx);
                var record = Fup.PatientCase(store, patient, Http.QId(ctx, "caseId"));
                return Http.Json(AddPictures(store, patient, record, Http.QLong(ctx, "itemId"), Http.Q(ctx, "category"), await Http.SaveUploads(ctx, store)));
            });
            app.MapDelete(P + "picture", (HttpContext ctx) =>
            {
                var patient = patientOf(ctx);
                var ids = Fup.Ids(Http.Q(ctx, "pictureIds"));
                lock (store.Sync)
                {
                    var removed = 0;
                    foreach (var t in store.Tasks.Where(t => MyCases(store, patient).Any(c => c.Case.Id == t.CaseId)))
                        removed += t.Pictures.RemoveAll(p => ids.Contains(p.PictureId) && p.UserId == patient.Id);
                    if (removed == 0)
                        throw Http.Fail("图片不存在");
                }
                return Http.Text("删除成功");
            });

            // ---- dynamics and portal ---------------------------------------------------------------

            app.MapGet(P + "dynamics", (HttpContext ctx) => Http.Json(Fup.Page(ctx, Dynamics(store, patientOf(ctx)))));
            app.MapGet(P + "case/dynamics", (HttpContext ctx) =>
            {
                var record = Fup.PatientCase(store, patientOf(ctx), Http.QId(ctx, "caseId"));
                // The plan's creation comes last, as the entry with no category (康复计划：name / date).
                lock (store.Sync)
                    return Http.Json(Fup.Page(ctx, store.Tasks.Where(t => t.CaseId == record.Case.Id && Fup.Done(t)).OrderByDescending(t => t.FeedbackTime).Select(t => Fup.Detail(store, t))
                        .Concat(store.Plans.Where(p => p.Key == record.Case.Id).Select(p => new FollowupTaskDetail { CaseId = p.Key, Title = record.Case.FirstDiagnosis, ExactDate = p.Value.Created })).ToList()));
            });
            app.MapGet(P + "dynamic/count", (HttpContext ctx) =>
            {
                var patient = patientOf(ctx);
                lock (store.Sync)
                    return Http.Json((long)store.Notices.Count(n => n.AccountId == patient.Id && !n.Notice.IsRead));
            });
            app.MapGet(P + "dynamic/message", (HttpContext ctx) =>
            {
                var patient = patientOf(ctx);
                lock (store.Sync)
                {
                    var unread = store.Notices.Where(n => n.AccountId == patient.Id && !n.Notice.IsRead).OrderByDescending(n => n.Notice.EventTime).ToList();
                    return Http.Json(new JObject { { "count", unread.Count }, { "message", unread.Select(n => n.Notice.Content).FirstOrDefault() } });
                }
            });
            app.MapGet(P + "portal", (HttpContext ctx) =>
            {
                var patient = patientOf(ctx);
                lock (store.Sync)
                    return Http.Json(MyCases(store, patient).Select(c =>
                    {
                        var team = store.FindTeam(c.Case.TeamId);
                        var leader = team == null ? null : store.FindAccount(team.LeaderId);
                        var all = store.Tasks.Where(t => t.CaseId == c.Case.Id).ToList();
                        var open = store.PortalTasks(c);
                        var percent = all.Count == 0 ? 0f : all.Count(Fup.Done) * 100f / all.Count;
                        return new PortalItemData
                        {
                            Doctor = leader == null ? null : leader.Doctor,
                            Case = Fup.View(store, c, patient.Id),
                            Tasks = open,
                            ToFillNumber = open.Count,
                            RecoveryPercent = percent,
                            RecoveryDisplay = Math.Round(percent) + "%",
                            Level = percent >= 80 ? RecoveryLevel.Excellent : percent >= 50 ? RecoveryLevel.Good : RecoveryLevel.KeepTrying,
                            Status = store.Plans.ContainsKey(c.Case.Id) ? PortalItemDataStatus.Followup : PortalItemDataStatus.NoFollowup,
                            TeamPatientId = (int)c.Case.TeamPatientId,
                            ChatGroup = store.ChatGroups.Where(g => g.Group.TeamId == c.Case.TeamId && g.PatientId == patient.Id).Select(g => g.Group).FirstOrDefault()
                        };
                    }).ToList());
            });
            app.MapGet(P + "doctor/top5/statistics", (HttpContext ctx) =>
            {
                patientOf(ctx);
                return Http.Json(DoctorFollowupEndpoints.TopFive(store, Http.QId(ctx, "doctorId")));
            });

            // ---- /services/pf (WebService) ---------------------------------------------------------

            app.MapPost(F + "fup/picture/upload", async (HttpContext ctx) =>
            {
                var patient = patientOf(ctx);
                var record = Fup.PatientCase(store, patient, Http.QId(ctx, "caseId"));
                var pictures = AddPictures(store, patient, record, Http.QLong(ctx, "fupItemId"), Http.Q(ctx, "category"), await Http.SaveUploads(ctx, store));
                return Http.Text(string.Join(",", pictures.Select(p => p.Url)));
            });
            app.MapGet(F + "fup/picture/category", (HttpContext ctx) =>
            {
                var record = Fup.PatientCase(store, patientOf(ctx), Http.QId(ctx, "caseId"));
                lock (store.Sync)
                    return Http.Json(Pictures(store, record).Select(p => p.Category).Where(c => c != null).Distinct().ToList());
            });
            app.MapGet(F + "fup/picture/list", (HttpContext ctx) =>
            {
                var record = Fup.PatientCase(store, patientOf(ctx), Http.QId(ctx, "caseId"));
                var category = Fup.Clean(Http.Q(ctx, "category"));
                lock (store.Sync)
                    return Http.Json(Pictures(store, record).Where(p => category == null || p.Category == category).ToList());
            });
            app.MapGet(F + "picture/listByItemTitle", (HttpContext ctx) =>
            {
                var record = Fup.PatientCase(store, patientOf(ctx), Http.QId(ctx, "caseId"));
                var title = Http.Q(ctx, "itemTitle");
                lock (store.Sync)
                    return Http.Json(store.Tasks.Where(t => t.CaseId == record.Case.Id && t.Title == title).SelectMany(t => t.Pictures).ToList());
            });
            app.MapGet(F + "items", (HttpContext ctx) =>
            {
                var record = Fup.PatientCase(store, patientOf(ctx), Http.QId(ctx, "caseId"));
                var category = Http.QInt(ctx, "category", 0);
                var feedback = Http.Q(ctx, "isPatientFeedback");
                lock (store.Sync)
                    return Http.Json(store.Tasks.Where(t => t.CaseId == record.Case.Id && (category <= 0 || t.Type == category) && (string.IsNullOrEmpty(feedback) || Fup.Done(t) == Http.QBool(ctx, "isPatientFeedback")))
                        .OrderBy(t => t.Due).Select(t => Fup.Item(store, t)).ToList());
            });
            app.MapGet(F + "task", (HttpContext ctx) =>
            {
                var patient = patientOf(ctx);
                lock (store.Sync)
                    return Http.Json(Http.Slice(MyTasks(store, patient).Where(t => !Fup.Done(t) && t.Due >= DateTime.Today).OrderBy(t => t.Due).Select(t => Fup.Item(store, t)).ToList(), Http.QInt(ctx, "pageNumber"), Http.QInt(ctx, "pageSize", 20)));
            });
            app.MapGet(F + "expired", (HttpContext ctx) =>
            {
                var patient = patientOf(ctx);
                lock (store.Sync)
                    return Http.Json(Http.Slice(MyTasks(store, patient).Where(t => !Fup.Done(t) && t.Due < DateTime.Today).OrderBy(t => t.Due).Select(t => Fup.Item(store, t)).ToList(), Http.QInt(ctx, "pageNumber"), Http.QInt(ctx, "pageSize", 20)));
            });
            app.MapGet(F + "instance/started/list", (HttpContext ctx) =>
            {
                var patient = patientOf(ctx);
                lock (store.Sync)
                    return Http.Json(MyCases(store, patient).Where(c => store.Plans.ContainsKey(c.Case.Id) && Fup.PlanStatus(store.Plans[c.Case.Id]) == FollowupStatus.Started).Select(c => Fup.View(store, c, patient.Id)).ToList());
            });
            app.MapGet(F + "instance/confirm/list", (HttpContext ctx) =>
            {
                var patient = patientOf(ctx);
                lock (store.Sync)
                    return Http.Json(MyCases(store, patient).Where(c => store.Plans.ContainsKey(c.Case.Id) && Fup.PlanStatus(store.Plans[c.Case.Id]) == FollowupStatus.Released).Select(c => Fup.View(store, c, patient.Id)).ToList());
            });
            // confirmStatus 1 accepts the plan (it starts at once), anything else refuses it.
            app.MapPost(F + "instance/confirm", (HttpContext ctx) =>
            {
                var patient = patientOf(ctx);
                var record = Fup.PatientCase(store, patient, Http.QId(ctx, "followupInstanceId"));
                var plan = Fup.Plan(store, record.Case.Id);
                var accept = Http.QLong(ctx, "confirmStatus") == 1;
                lock (store.Sync)
                {
                    if (accept)
                    {
                        plan.Status = FollowupStatus.Started;
                        if (plan.StartDate > DateTime.Today)
                            plan.StartDate = DateTime.Today;
                    }
                    store.AddNotice(plan.DoctorId, "随访确认", patient.Name + (accept ? "确认了" : "拒绝了") + "随访计划", patient.Name);
                }
                if (!accept)
                    Fup.EndPlan(store, record.Case.Id, FollowupStatus.Terminated, 0, Http.Q(ctx, "confirmComment"));
                return Http.Text(accept ? "已确认" : "已拒绝");
            });
            app.MapGet(F + "emergencies", (HttpContext ctx) =>
            {
                var patient = patientOf(ctx);
                lock (store.Sync)
                    return Http.Json(MyTasks(store, patient).Where(t => t.Type == (int)FollowupItemType.Emergency).Select(t => t.Content ?? t.Title).Distinct().ToList());
            });
            app.MapGet(F + "instance/archive", (HttpContext ctx) =>
            {
                var record = Fup.PatientCase(store, patientOf(ctx), Http.QId(ctx, "caseId"));
                lock (store.Sync)
                    return Http.Json(store.Tasks.Where(t => t.CaseId == record.Case.Id).GroupBy(t => t.Title).Select(g => new FollowupItemStatistics
                    {
                        ItemTitle = g.Key,
                        ItemDisplay = g.Key,
                        ItemCategory = Fup.TypeName(g.First().Type),
                        ItemCategoryEn = ((FollowupItemType)Math.Max(1, Math.Min(7, g.First().Type))).ToString(),
                        ItemCount = g.Count(Fup.Done),
                        PictureCount = g.Sum(t => t.Pictures.Count)
                    }).ToList());
            });
            app.MapGet(F + "invites", (HttpContext ctx) =>
            {
                var patient = patientOf(ctx);
                lock (store.Sync)
                    return Http.Json(store.Cases.Where(c => c.Case.Status == TeamPatientStatus.Invited && (c.Case.PatientId == patient.Id || c.Case.PatientMobile == patient.Mobile))
                        .Select(c => Invitation(store, store.FindTeam(c.Case.TeamId))).Where(t => t != null).ToList());
            });
            app.MapGet(F + "team", (HttpContext ctx) =>
            {
                patientOf(ctx);
                var team = ByCode(store, Http.QLong(ctx, "teamCode"));
                return Http.Json(Invitation(store, team));
            });
            app.MapPost(F + "confirm", (HttpContext ctx) =>
            {
                var patient = patientOf(ctx);
                var team = ByCode(store, Http.QLong(ctx, "teamCode"));
                var accept = Http.QInt(ctx, "status") == (int)TeamPatientStatus.Joined || Http.QInt(ctx, "status") == 1;
                lock (store.Sync)
                {
                    var record = store.Cases.FirstOrDefault(c => c.Case.TeamId == team.Team.Id && c.Case.Status == TeamPatientStatus.Invited && (c.Case.PatientId == patient.Id || c.Case.PatientMobile == patient.Mobile));
                    if (record == null)
                        throw Http.Fail("没有该团队的邀请");
                    record.Case.PatientId = patient.Id;
                    record.Case.Status = accept ? TeamPatientStatus.Joined : TeamPatientStatus.Rejected;
                    store.ExtraOf(record.Case.Id).PatientComment = Http.Q(ctx, "comment");
                    store.ExtraOf(record.Case.Id).StatusTime = DateTime.Now;
                    store.AddNotice(record.CreatorId, "团队邀请", patient.Name + (accept ? "接受了" : "拒绝了") + "您的邀请", patient.Name);
                }
                return Http.Text(accept ? "已加入团队" : "已拒绝");
            });
            app.MapPost(F + "apply", (HttpContext ctx) =>
            {
                var patient = patientOf(ctx);
                var team = ByCode(store, Http.QLong(ctx, "teamCode"));
                lock (store.Sync)
                {
                    if (store.Cases.Any(c => c.Case.TeamId == team.Team.Id && c.Case.PatientId == patient.Id && (c.Case.Status == TeamPatientStatus.Applying || c.Case.Status == TeamPatientStatus.Joined)))
                        throw Http.Fail("您已申请或已在该团队中");
                    var c = new Case
                    {
                        Id = store.NextId(),
                        TeamId = team.Team.Id,
                        PatientId = patient.Id,
                        PatientName = patient.Name,
                        PatientMobile = patient.Mobile,
                        PatientSex = patient.Profile.Sex,
                        PatientBirthday = patient.Profile.Birthday,
                        AttendanceStatus = (AttendanceStatus)Math.Max(0, Math.Min(2, Http.QInt(ctx, "stage"))),
                        AdmissionNumber = Fup.Clean(Http.Q(ctx, "admissionNumber")),
                        BedNumber = Fup.Clean(Http.Q(ctx, "bedNunmber")),
                        OperationDate = Fup.QDate(ctx, "operationDate"),
                        FirstDiagnosis = Fup.Clean(Http.Q(ctx, "firstDiagnosis")),
                        OperationNames = Fup.Clean(Http.Q(ctx, "operations")),
                        Status = TeamPatientStatus.Applying
                    };
                    c.TeamPatientId = c.Id;
                    store.Cases.Add(new CaseRecord { Case = c, CreatorId = team.LeaderId });
                    store.ExtraOf(c.Id).PatientComment = Http.Q(ctx, "comment");
                    store.AddNotice(team.LeaderId, "患者申请", patient.Name + "申请加入" + team.Team.Name, patient.Name);
                    store.Push(team.LeaderId, NoticeType.PatientApply);
                }
                return Http.Text("申请已提交");
            });
            app.MapGet(F + "dynamic/list", (HttpContext ctx) =>
            {
                var list = Dynamics(store, patientOf(ctx));
                return Http.Json(Http.Page(list, Http.QInt(ctx, "pageNum", Http.QInt(ctx, "pageNumber")), Http.QInt(ctx, "pageSize", 20)));
            });
            app.MapGet(F + "dynamic/new/count", (HttpContext ctx) =>
            {
                var patient = patientOf(ctx);
                lock (store.Sync)
                    return Http.Text(store.Notices.Count(n => n.AccountId == patient.Id && !n.Notice.IsRead).ToString());
            });
        }

        static List<CaseRecord> MyCases(Store store, Account patient)
        {
            lock (store.Sync)
                return store.Cases.Where(c => c.Case.PatientId == patient.Id && (c.Case.Status == null || c.Case.Status == TeamPatientStatus.Joined)).OrderByDescending(c => c.Created).ToList();
        }

        static List<TaskRecord> MyTasks(Store store, Account patient)
        {
            var ids = MyCases(store, patient).Select(c => c.Case.Id).ToList();
            lock (store.Sync)
                return store.Tasks.Where(t => ids.Contains(t.CaseId)).ToList();
        }

        /// <summary>A case the patient made for themself, with the standard plan of its disease.</summary>
        static long StartOwn(Store store, Account patient, Case c)
        {
            if (string.IsNullOrEmpty(c.TemplateCode))
            {
                var diagnosis = store.Reference.Diagnoses.FirstOrDefault(d => d.Id.ToString() == c.FirstDiagnosisCode || d.Name == c.FirstDiagnosis);
                c.TemplateCode = diagnosis == null ? null : diagnosis.TemplateCode;
            }
            if (string.IsNullOrEmpty(c.TemplateCode))
                throw Http.Fail("请选择疾病类型");
            var category = store.Reference.TemplateCategories.FirstOrDefault(t => t.Code == c.TemplateCode);
            List<TemplateItem> items;
            if (category == null || !store.Reference.TemplateItems.TryGetValue(category.Code, out items))
                throw Http.Fail("没有该疾病的随访模板");
            var record = new CaseRecord { Case = c, CreatorId = patient.Id };
            lock (store.Sync)
                store.Cases.Add(record);
            var template = JsonConvert.SerializeObject(new { templateCode = category.Code, name = category.Name, items });
            Fup.Assign(store, record, patient, (c.OperationDate ?? DateTime.Today).Date, template, store.NextId());
            return c.Id;
        }

        /// <summary>One month of the case's tasks ("period" yyyy-MM, the current month when empty).</summary>
        static PatientFollowupTask Month(Store store, CaseRecord record, string period, Func<TaskRecord, bool> filter, string path)
        {
            DateTime month;
            if (string.IsNullOrWhiteSpace(period) || !DateTime.TryParseExact(period.Trim() + "-01", "yyyy-MM-dd", null, System.Globalization.DateTimeStyles.None, out month))
                month = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1);
            lock (store.Sync)
            {
                var all = store.Tasks.Where(t => t.CaseId == record.Case.Id && filter(t)).ToList();
                var inMonth = WithQuestions(store, record, all.Where(t => t.Due.Year == month.Year && t.Due.Month == month.Month).OrderBy(t => t.Due).Select(Fup.Task).ToList());
                var prev = all.Where(t => t.Due < month).Select(t => (DateTime?)t.Due).Max();
                var next = all.Where(t => t.Due >= month.AddMonths(1)).Select(t => (DateTime?)t.Due).Min();
                Func<DateTime?, string> url = d => d.HasValue ? path + "?caseId=" + record.Case.Id + "&period=" + d.Value.ToString("yyyy-MM") : null;
                return new PatientFollowupTask
                {
                    Month = month.ToString("yyyy-MM"),
                    CurrentMonth = DateTime.Today.ToString("yyyy-MM"),
                    IsCurrent = month.Year == DateTime.Today.Year && month.Month == DateTime.Today.Month,
                    PreUrl = url(prev),
                    NextUrl = url(next),
                    Tasks = inMonth
                };
            }
        }

        /// <summary>The tasks of a case, a questionnaire's with its questions.</summary>
        static List<FollowupTask> WithQuestions(Store store, CaseRecord record, List<FollowupTask> tasks)
        {
            foreach (var task in tasks.Where(t => (int)t.FollowupItemType == Surveys.QuestionnaireType))
                task.Content = store.Tasks.First(t => t.Id == task.TaskId).Questions ?? Surveys.Questionnaire(store, record.Case.Id);
            return tasks;
        }

        static void Comment(Store store, Account patient, TaskRecord t, string comment, List<Attachment> files)
        {
            if (string.IsNullOrWhiteSpace(comment) && (files == null || files.Count == 0))
                throw Http.Fail("请输入留言内容");
            lock (store.Sync)
            {
                foreach (var f in files ?? new List<Attachment>())
                    t.Pictures.Add(new Picture { PictureId = f.Id, Url = f.Url, Created = DateTime.Now, UserId = patient.Id, Category = Fup.TypeName(t.Type) });
                if (!string.IsNullOrWhiteSpace(comment))
                    store.FeedbackFor(t.Id).Notes.Add(new FeedbackNote { AccountId = patient.Id, Kind = UserType.Patient, Comment = comment.Trim() });
                var c = store.FindCase(t.CaseId);
                var team = c == null ? null : store.FindTeam(c.Case.TeamId);
                if (team != null)
                    foreach (var m in team.Members.Where(m => m.Status == TeamDoctorStatus.Joined))
                        store.AddDynamic(m.AccountId, new PatientDynamic { PatientName = c.Case.PatientName, PatientPhoto = patient.Profile.Photo, FollowupItemId = t.Id, Message = patient.Name + "留言: " + comment, BusinessId = t.Id, NoticeType = NoticeType.PatientComment, RouteName = "FupTask/" + t.Id, RouteType = Mirolor.XCore.IM.IMApplicationType.View });
            }
        }

        static JToken Original(TaskRecord t)
        {
            if (!string.IsNullOrWhiteSpace(t.FeedbackContent))
            {
                try { return JToken.Parse(t.FeedbackContent); }
                catch (JsonException) { return t.FeedbackContent; }
            }
            return JObject.FromObject(new PatientFeedbackContent { Category = Fup.TypeName(t.Type), Display = t.Title, HasItems = false, Items = new List<PatientFeedbackQuestion>() });
        }

        static List<Picture> AddPictures(Store store, Account patient, CaseRecord record, long itemId, string category, List<Attachment> files)
        {
            lock (store.Sync)
            {
                var t = store.Tasks.FirstOrDefault(x => x.Id == itemId && x.CaseId == record.Case.Id);
                if (t == null)
                {
                    t = new TaskRecord { Id = store.NextId(), CaseId = record.Case.Id, Type = (int)FollowupItemType.Examination, Title = Fup.Clean(category) ?? "图片", Due = DateTime.Today, Custom = true, Status = FollowupItemStatus.CreatedByPatient };
                    store.Tasks.Add(t);
                }
                var pictures = files.Select(f => new Picture { PictureId = f.Id, Url = f.Url, Created = DateTime.Now, UserId = patient.Id, Category = Fup.Clean(category) ?? Fup.TypeName(t.Type) }).ToList();
                t.Pictures.AddRange(pictures);
                return pictures;
            }
        }

        static IEnumerable<Picture> Pictures(Store store, CaseRecord record)
        {
            return store.Tasks.Where(t => t.CaseId == record.Case.Id).SelectMany(t => t.Pictures).OrderByDescending(p => p.Created).ToList();
        }

        /// <summary>The patient's dynamics: the doctors' replies and the plan events (notices).</summary>
        static List<FollowupDynamic> Dynamics(Store store, Account patient)
        {
            lock (store.Sync)
            {
                var cases = MyCases(store, patient);
                var result = new List<FollowupDynamic>();
                foreach (var c in cases)
                    foreach (var t in store.Tasks.Where(t => t.CaseId == c.Case.Id))
                        foreach (var n in Fup.Notes(store, t.Id).Where(n => n.Kind == UserType.Doctor))
                        {
                            var doctor = store.FindAccount(n.AccountId);
                            result.Add(new FollowupDynamic
                            {
                                Id = t.Id,
                                CaseId = c.Case.Id,
                                FollowupItemId = t.Id,
                                BuilderId = n.AccountId,
                                BuilderName = doctor == null ? null : doctor.Name,
                                BuilderPhoto = doctor == null ? null : doctor.Profile.Photo,
                                PatientId = patient.Id,
                                PatientName = c.Case.PatientName,
                                PatientPhoto = patient.Profile.Photo,
                                FirstDiagnosis = c.Case.FirstDiagnosis,
                                OperationNames = c.Case.OperationNames,
                                OperationDate = c.Case.OperationDate ?? default(DateTime),
                                PatientSex = c.Case.PatientSex,
                                PatientAge = c.Case.PatientAge,
                                PostOperationDate = Fup.PostOpText(c.Case.OperationDate),
                                IsRecent = n.Time > DateTime.Now.AddDays(-7)
                            });
                        }
                return result.OrderByDescending(d => d.Id).ToList();
            }
        }

        static TeamRecord ByCode(Store store, long code)
        {
            lock (store.Sync)
            {
                var team = store.Teams.FirstOrDefault(t => t.Team.Code == code);
                if (team == null)
                    throw Http.Fail("团队不存在");
                return team;
            }
        }

        static TeamInvitation Invitation(Store store, TeamRecord t)
        {
            if (t == null)
                return null;
            var leader = store.FindAccount(t.LeaderId);
            return new TeamInvitation { TeamId = t.Team.Id, TeamCode = t.Team.Code.ToString(), TeamName = t.Team.Name, HospitalName = t.Team.HospitalNameDisplay, DepartmentName = t.Team.SectionNameDisplay, LeaderName = leader == null ? null : leader.Name, LeaderPhoto = leader == null ? null : leader.Profile.Photo };
        }
    }
}
