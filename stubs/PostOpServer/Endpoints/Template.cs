// Part of the PostOpServer stand-in: /services/tpl/ (disease and operation lists, standard
// templates, the doctors' own templates, case drafts, diagnoses and operations to pick).
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;
using Newtonsoft.Json;
using PostOp.Shared.Models;

namespace PostOpServer.Endpoints
{
    public static class TemplateEndpoints
    {
        const string P = "/services/tpl/";

        public static void Map(WebApplication app, Store store)
        {
            // The disease tree of a department or of a case's template category.
            app.MapGet(P + "disease", (HttpContext ctx) =>
            {
                Http.User(ctx, store);
                BaseData tree;
                if (!store.Reference.Diseases.TryGetValue(Category(ctx, store).Code, out tree))
                    throw Http.Fail("没有该科室的疾病数据");
                return Http.Json(tree);
            });

            // The operation (and pathology) items for the first diagnosis.
            app.MapGet(P + "operation", (HttpContext ctx) =>
            {
                Http.User(ctx, store);
                return Http.Json(new BaseDataList { Items = Operations(store, Category(ctx, store).Code, Http.Q(ctx, "firstDiagnosis")) });
            });

            app.MapGet(P + "standard", (HttpContext ctx) =>
            {
                Http.User(ctx, store);
                return Http.Text(Standard(store, Category(ctx, store), null));
            });

            app.MapGet(P + "template/disease", (HttpContext ctx) =>
            {
                Http.User(ctx, store);
                var code = Http.Q(ctx, "templateCode");
                var category = string.IsNullOrEmpty(code) ? Category(ctx, store) : store.Reference.TemplateCategories.FirstOrDefault(c => c.Code == code);
                if (category == null)
                    throw Http.Fail("模板不存在");
                var fields = new Dictionary<string, string>();
                foreach (var name in new[] { "caseId", "firstDiagnosis", "firstDiagnosisCode", "otherDiagnosisCodes", "operationNames", "operationCodes", "otherParas" })
                    fields[name] = Http.Q(ctx, name);
                return Http.Text(Standard(store, category, fields));
            });

            // ---- the doctors' templates ------------------------------------------------------

            app.MapPost(P + "template", async (HttpContext ctx) =>
            {
                var doctor = DoctorBaseEndpoints.Doctor(ctx, store);
                var record = new TemplateRecord { Id = store.NextId(), OwnerId = doctor.Id };
                Fill(store, record, ctx, await Http.BodyText(ctx));
                lock (store.Sync)
                    store.Templates.Add(record);
                return Http.Text(record.Id.ToString());
            });

            app.MapPut(P + "template", async (HttpContext ctx) =>
            {
                var doctor = DoctorBaseEndpoints.Doctor(ctx, store);
                var record = Own(store, doctor, Http.QId(ctx, "templateId"));
                var body = await Http.BodyText(ctx);
                lock (store.Sync)
                    Fill(store, record, ctx, body);
                return Http.Text(record.Id.ToString());
            });

            app.MapDelete(P + "template", (HttpContext ctx) =>
            {
                var doctor = DoctorBaseEndpoints.Doctor(ctx, store);
                var record = Own(store, doctor, Http.QId(ctx, "templateId"));
                lock (store.Sync)
                    store.Templates.Remove(record);
                return Http.Text("删除成功");
            });

            app.MapGet(P + "template", (HttpContext ctx) =>
            {
                var account = Http.User(ctx, store);
                var id = Http.QId(ctx, "templateId");
                // A standard template or a doctor's own (tpl/custom) reads as the plan it makes.
                var content = account.Kind == UserType.Doctor ? CustomTemplateEndpoints.Content(store, account, id) : null;
                if (content != null)
                    return Http.Text(content);
                lock (store.Sync)
                {
                    var record = store.Templates.FirstOrDefault(t => t.Id == id && (t.OwnerId == account.Id || t.IsPublic));
                    // A patient reads the template of a plan of theirs as the plan holds it.
                    var plan = record != null ? null : store.Plans.Values.FirstOrDefault(p => p.TemplateId == id && store.Cases.Any(c => c.Case.Id == p.CaseId && c.Case.PatientId == account.Id));
                    if (record == null && plan == null)
                        throw Http.Fail("模板不存在");
                    return Http.Text(record != null ? record.Content : plan.Template);
                }
            });

            // The doctor's own templates and the public ones of others.
            app.MapGet(P + "template/list", (HttpContext ctx) =>
            {
                var doctor = DoctorBaseEndpoints.Doctor(ctx, store);
                lock (store.Sync)
                    return Http.Json(store.Templates.Where(t => t.OwnerId == doctor.Id || t.IsPublic)
                        .OrderByDescending(t => t.Updated).Select(t => Dto(store, t)).ToList());
            });

            // ---- case drafts ----------------------------------------------------------------

            app.MapPost(P + "draft", (HttpContext ctx) =>
            {
                var doctor = DoctorBaseEndpoints.Doctor(ctx, store);
                var template = Http.Q(ctx, "template");
                if (string.IsNullOrEmpty(template))
                    throw Http.Fail("病历内容为空");
                var draft = new DraftRecord
                {
                    Id = store.NextId(),
                    OwnerId = doctor.Id,
                    PatientId = Http.QLong(ctx, "patientId"),
                    StartDate = Http.Q(ctx, "startDate"),
                    Template = template
                };
                lock (store.Sync)
                    store.Drafts.Add(draft);
                return Http.Text(draft.Id.ToString());
            });

            app.MapGet(P + "draft", (HttpContext ctx) => Http.Text(Draft(store, DoctorBaseEndpoints.Doctor(ctx, store), Http.QId(ctx, "draftId")).Template));

            app.MapDelete(P + "draft", (HttpContext ctx) =>
            {
                var draft = Draft(store, DoctorBaseEndpoints.Doctor(ctx, store), Http.QId(ctx, "draftId"));
                lock (store.Sync)
                    store.Drafts.Remove(draft);
                return Http.Text("删除成功");
            });

            app.MapPost(P + "draft/publish", (HttpContext ctx) =>
            {
                var draft = Draft(store, DoctorBaseEndpoints.Doctor(ctx, store), Http.QId(ctx, "draftId"));
                lock (store.Sync)
                {
                    if (draft.Published)
                        throw Http.Fail("病历已发布");
                    draft.Published = true;
                }
                return Http.Text("发布成功");
            });

            // ---- diagnoses and operations to pick --------------------------------------------

            app.MapGet(P + "bodyParts", () => Http.Json(store.Reference.BodyParts));

            app.MapGet(P + "diagnosis/offence", () =>
                Http.Json(Diagnoses(store).Where(d => d.Offence).Select(d => new Diagnosis { Id = d.Id, Name = d.Name }).ToList()));

            app.MapGet(P + "operation/offence", (HttpContext ctx) =>
            {
                var diagnosis = Diagnoses(store).FirstOrDefault(d => d.Id == Http.QId(ctx, "diagnosisId"));
                if (diagnosis == null)
                    throw Http.Fail("诊断不存在");
                return Http.Json(OperationsData(store).Where(o => diagnosis.OperationIds.Contains(o.Id)).Select(o => new Operation { Id = o.Id, Name = o.Name }).ToList());
            });

            app.MapGet(P + "diagnosis/search", (HttpContext ctx) =>
            {
                var key = (Http.Q(ctx, "key") ?? string.Empty).Trim();
                var list = Diagnoses(store).Where(d => d.Name.Contains(key)).Select(d => new Diagnosis { Id = d.Id, Name = d.Name });
                return Http.Json(Http.Page(list, Http.QInt(ctx, "pageNumber"), Http.QInt(ctx, "pageSize", 20)));
            });

            app.MapGet(P + "operation/search", (HttpContext ctx) =>
            {
                var key = (Http.Q(ctx, "key") ?? string.Empty).Trim();
                var list = OperationsData(store).Where(o => o.Name.Contains(key)).Select(o => new Operation { Id = o.Id, Name = o.Name });
                return Http.Json(Http.Page(list, Http.QInt(ctx, "pageNumber"), Http.QInt(ctx, "pageSize", 20)));
            });

            app.MapPost(P + "diagnosis", (HttpContext ctx) =>
            {
                DoctorBaseEndpoints.Doctor(ctx, store);
                var name = (Http.Q(ctx, "diagnosisName") ?? string.Empty).Trim();
                if (name.Length == 0)
                    throw Http.Fail("请输入诊断名称");
                var existing = Diagnoses(store).FirstOrDefault(d => d.Name == name);
                if (existing != null)
                    return Http.Json(new Diagnosis { Id = existing.Id, Name = existing.Name });
                var item = new DiagnosisItem { Id = store.NextId(), Name = name, BodyPartId = Http.QLong(ctx, "bodyPartId") };
                lock (store.Sync)
                    store.AddedDiagnoses.Add(item);
                return Http.Json(new Diagnosis { Id = item.Id, Name = item.Name });
            });

            app.MapPost(P + "operation", (HttpContext ctx) =>
            {
                DoctorBaseEndpoints.Doctor(ctx, store);
                var name = (Http.Q(ctx, "operationName") ?? string.Empty).Trim();
                if (name.Length == 0)
                    throw Http.Fail("请输入手术名称");
                var existing = OperationsData(store).FirstOrDefault(o => o.Name == name);
                if (existing != null)
                    return Http.Json(new Operation { Id = existing.Id, Name = existing.Name });
                var item = new OperationItemData { Id = store.NextId(), Name = name };
                lock (store.Sync)
                    store.AddedOperations.Add(item);
                return Http.Json(new Operation { Id = item.Id, Name = item.Name });
            });

            // The items that go with a diagnosis: its disease above its details (the case's row
            // lists the details under the disease, the lowest id), the TNM staging of a cancer the
            // staging lists; and the operation items of operations.
            app.MapGet(P + "diagnosis/association", (HttpContext ctx) =>
            {
                var diagnosis = Diagnoses(store).FirstOrDefault(d => d.Id == Http.QId(ctx, "diagnosisId"));
                if (diagnosis == null)
                    throw Http.Fail("诊断不存在");
                BaseData tree;
                var items = diagnosis.TemplateCode != null && store.Reference.Diseases.TryGetValue(diagnosis.TemplateCode, out tree)
                    ? tree.Items.Where(i => i.Code == diagnosis.DiseaseCode).ToList() : new List<BaseData>();
                items = items.Select(i => i.Items == null || i.Items.Count == 0 ? i
                    : new BaseData { Id = diagnosis.Id.ToString(), Code = i.Code, Title = i.Title, Level = i.Level - 1, HasItems = true, Items = new List<BaseData> { i } }).ToList();
                var tnm = store.Reference.Tnm;
                Stages stages;
                var disease = items.FirstOrDefault();
                if (tnm != null && disease != null && tnm.Stages.TryGetValue(disease.Title, out stages))
                    items.Add(new BaseData
                    {
                        Id = tnm.Id, Code = tnm.Code, Title = tnm.Title, Level = tnm.Level, Widget = tnm.Widget, WidgetDisplay = tnm.WidgetDisplay,
                        ItemsCategory = tnm.ItemsCategory, Stages = new Dictionary<string, Stages> { { disease.Title, stages } }
                    });
                return Http.Json(items);
            });

            app.MapGet(P + "operation/association", (HttpContext ctx) =>
            {
                var ids = (Http.Q(ctx, "operationIds") ?? string.Empty).Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries).ToList();
                var names = OperationsData(store).Where(o => ids.Contains(o.Id.ToString())).Select(o => o.Name).ToList();
                var items = store.Reference.Operations.Values.SelectMany(v => v.Values).SelectMany(l => l)
                    .SelectMany(g => g.Items ?? new List<BaseData>()).Where(i => names.Contains(i.Title)).ToList();
                return Http.Json(items);
            });
        }

        /// <summary>The template category of the request's case (its template code) or department.</summary>
        static TemplateCategory Category(HttpContext ctx, Store store)
        {
            string code = null;
            var caseId = Http.Q(ctx, "caseId");
            if (!string.IsNullOrEmpty(caseId) && Http.QLong(ctx, "caseId") > 0)
            {
                var id = Http.QLong(ctx, "caseId");
                lock (store.Sync)
                {
                    var c = store.Cases.FirstOrDefault(r => r.Case.Id == id);
                    if (c == null)
                        throw Http.Fail("病例不存在");
                    code = c.Case.TemplateCode;
                    if (string.IsNullOrEmpty(code))
                    {
                        var creator = store.FindAccount(c.CreatorId);
                        var dept = creator == null || creator.Doctor == null ? null : creator.Doctor.DepartmentCode;
                        var byDept = store.Reference.TemplateCategories.FirstOrDefault(t => t.DepartmentCode == dept);
                        code = byDept == null ? null : byDept.Code;
                    }
                }
            }
            else
            {
                var department = Http.Q(ctx, "departmentCode");
                var byDept = store.Reference.TemplateCategories.FirstOrDefault(t => t.DepartmentCode == department || t.Code == department);
                code = byDept == null ? null : byDept.Code;
            }
            var category = store.Reference.TemplateCategories.FirstOrDefault(t => t.Code == code);
            if (category == null)
                throw Http.Fail("没有该科室的模板");
            return category;
        }

        static List<BaseData> Operations(Store store, string categoryCode, string firstDiagnosis)
        {
            Dictionary<string, List<BaseData>> byDiagnosis;
            if (!store.Reference.Operations.TryGetValue(categoryCode, out byDiagnosis))
                return new List<BaseData>();
            List<BaseData> list;
            if (!string.IsNullOrEmpty(firstDiagnosis) && byDiagnosis.TryGetValue(firstDiagnosis, out list))
                return list;
            return byDiagnosis.TryGetValue("*", out list) ? list : new List<BaseData>();
        }

        /// <summary>
        /// The standard template of a category as JSON text: its items, and the case's diagnosis
        /// fields when given.
        /// </summary>
        static string Standard(Store store, TemplateCategory category, Dictionary<string, string> fields)
        {
            List<TemplateItem> items;
            store.Reference.TemplateItems.TryGetValue(category.Code, out items);
            var template = new Dictionary<string, object>
            {
                { "templateCode", category.Code },
                { "name", category.Name },
                { "departmentCode", category.DepartmentCode },
                { "items", items ?? new List<TemplateItem>() }
            };
            if (fields != null)
                foreach (var f in fields.Where(f => f.Value != null))
                    template[f.Key] = f.Value;
            return JsonConvert.SerializeObject(template);
        }

        static void Fill(Store store, TemplateRecord record, HttpContext ctx, string body)
        {
            var name = Http.Q(ctx, "templateName");
            if (string.IsNullOrWhiteSpace(name))
                throw Http.Fail("请输入模板名称");
            if (string.IsNullOrWhiteSpace(body))
                throw Http.Fail("模板内容为空");
            record.Name = name.Trim();
            record.DepartmentCode = Http.Q(ctx, "departmentCode");
            record.Comment = Http.Q(ctx, "comment");
            record.IsPublic = Http.QBool(ctx, "isPublic");
            record.Content = body;
            record.Updated = DateTime.Now;
        }

        static TemplateRecord Own(Store store, Account doctor, long id)
        {
            lock (store.Sync)
            {
                var record = store.Templates.FirstOrDefault(t => t.Id == id);
                if (record == null)
                    throw Http.Fail("模板不存在");
                if (record.OwnerId != doctor.Id)
                    throw Http.Fail("只能修改自己的模板");
                return record;
            }
        }

        static FupTemplateDto Dto(Store store, TemplateRecord t)
        {
            var department = store.Reference.FindDepartment(t.DepartmentCode);
            var team = store.FindTeam(t.TeamId);
            return new FupTemplateDto
            {
                Id = t.Id,
                Name = t.Name,
                Comment = t.Comment,
                TeamId = t.TeamId,
                TeamName = team == null ? null : team.Team.Name,
                DepartmentCode = t.DepartmentCode,
                DepartmentName = department == null ? null : department.Title,
                IsPublic = t.IsPublic
            };
        }

        static DraftRecord Draft(Store store, Account doctor, long id)
        {
            lock (store.Sync)
            {
                var draft = store.Drafts.FirstOrDefault(d => d.Id == id && d.OwnerId == doctor.Id);
                if (draft == null)
                    throw Http.Fail("草稿不存在");
                return draft;
            }
        }

        static List<DiagnosisItem> Diagnoses(Store store)
        {
            lock (store.Sync)
                return store.Reference.Diagnoses.Concat(store.AddedDiagnoses).ToList();
        }

        static List<OperationItemData> OperationsData(Store store)
        {
            lock (store.Sync)
                return store.Reference.OperationItems.Concat(store.AddedOperations).ToList();
        }
    }
}
