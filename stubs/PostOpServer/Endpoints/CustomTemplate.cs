// Part of the PostOpServer stand-in: /services/tpl/ calls of the follow-up template editor
// (standard templates for a case or a diagnosis, the doctors' own templates, a category's
// standard items, custom category items, medicines and scales).
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using PostOp.Shared.Models;
using PostOp.Shared.ViewModels.Doctors;

namespace PostOpServer.Endpoints
{
    /// <summary>
    /// Answers the follow-up template editor's /services/tpl/ calls from the in-memory store.
    /// Standard templates come from store.TemplateReference, matched by diagnosis id and else by
    /// template category code. A doctor's own templates and category items live in store lists
    /// changed under store.Sync, and only the owner may edit or delete a template. Fill checks a
    /// template's name, standard sysId and JSON detail before saving. Tasks turns saved categories
    /// into day-numbered tasks through Reminders, Days and Length: a cycle of start "1,week",
    /// interval "2,week" and duration "1,month" gives days 7, 21 and 35. Questionnaire items due on
    /// the same day merge into one 病情反馈 task.
    /// </summary>
    public static class CustomTemplateEndpoints
    {
        const string P = "/services/tpl/";

        public static void Map(WebApplication app, Store store)
        {
            // ---- standard templates ---------------------------------------------------------

            // The standard templates that suit a case (its first diagnosis, else its template
            // category), with the case's operation date.
            app.MapGet(P + "standard/instance", (HttpContext ctx) =>
            {
                var doctor = DoctorBaseEndpoints.Doctor(ctx, store);
                var caseId = Http.QId(ctx, "caseId");
                var record = store.CasesOf(doctor.Id).FirstOrDefault(c => c.Case.Id == caseId);
                if (record == null)
                    throw Http.Fail("病例不存在");
                long diagnosisId;
                long.TryParse(record.Case.FirstDiagnosisCode, out diagnosisId);
                var operationDate = record.Case.OperationDate.HasValue ? record.Case.OperationDate.Value.ToString("yyyy-MM-dd") : null;
                return Http.Json(Match(store, diagnosisId, CaseTemplateCode(store, record))
                    .Select(t => Answer(t, operationDate)).ToList());
            });

            // The standard templates a custom template can be made from, for a diagnosis.
            app.MapGet(P + "standard/custom", (HttpContext ctx) =>
            {
                DoctorBaseEndpoints.Doctor(ctx, store);
                var diagnosisId = Http.QId(ctx, "diagnosisId");
                DiagnosisItem diagnosis;
                lock (store.Sync)
                    diagnosis = store.Reference.Diagnoses.Concat(store.AddedDiagnoses).FirstOrDefault(d => d.Id == diagnosisId);
                if (diagnosis == null)
                    throw Http.Fail("诊断不存在");
                return Http.Json(Match(store, diagnosisId, diagnosis.TemplateCode).Select(t => Answer(t, null)).ToList());
            });

            // One category of a template's standard template, with the doctor's own items of that
            // category after the standard ones.
            app.MapGet(P + "standard/category", (HttpContext ctx) =>
            {
                var doctor = DoctorBaseEndpoints.Doctor(ctx, store);
                var standard = StandardOf(store, doctor, Http.QId(ctx, "templateId"));
                var category = Http.Q(ctx, "category");
                if (string.IsNullOrEmpty(category))
                    throw Http.Fail("缺少参数 category");
                var token = standard.Categories.FirstOrDefault(c => (string)c["category"] == category);
                var item = token == null
                    ? new CategoryItem { Category = category }
                    : token.ToObject<CategoryItem>();
                var items = item.Items == null ? new List<TaskItem>() : item.Items.ToList();
                lock (store.Sync)
                    items.AddRange(store.CustomCategoryItems
                        .Where(c => c.OwnerId == doctor.Id && c.Category == category)
                        .Select(c => JsonConvert.DeserializeObject<TaskItem>(c.Item)));
                item.Items = new System.Collections.ObjectModel.ObservableCollection<TaskItem>(items);
                return Http.Json(item);
            });

            // ---- the doctors' own templates -------------------------------------------------

            // The doctor's templates to use for a patient.
            app.MapGet(P + "custom/instance", (HttpContext ctx) =>
                Http.Json(Own(store, DoctorBaseEndpoints.Doctor(ctx, store)).Select(t => Answer(store, t)).ToList()));

            // The doctor's templates to edit.
            app.MapGet(P + "custom/custom", (HttpContext ctx) =>
                Http.Json(Own(store, DoctorBaseEndpoints.Doctor(ctx, store)).Select(t => Answer(store, t)).ToList()));

            app.MapPost(P + "custom", async (HttpContext ctx) =>
            {
                var doctor = DoctorBaseEndpoints.Doctor(ctx, store);
                var record = new CustomTemplateRecord { Id = store.NextId(), OwnerId = doctor.Id };
                Fill(store, record, ctx, await Http.BodyText(ctx));
                lock (store.Sync)
                    store.CustomTemplates.Add(record);
                return Http.Text(record.Id.ToString());
            });

            app.MapPut(P + "custom", async (HttpContext ctx) =>
            {
                var doctor = DoctorBaseEndpoints.Doctor(ctx, store);
                var record = FindOwn(store, doctor, Http.QId(ctx, "templateId"));
                var body = await Http.BodyText(ctx);
                lock (store.Sync)
                    Fill(store, record, ctx, body);
                return Http.Text(record.Id.ToString());
            });

            app.MapDelete(P + "custom", (HttpContext ctx) =>
            {
                var doctor = DoctorBaseEndpoints.Doctor(ctx, store);
                var record = FindOwn(store, doctor, Http.QId(ctx, "templateId"));
                lock (store.Sync)
                    store.CustomTemplates.Remove(record);
                return Http.Text("删除成功");
            });

            // A task item the doctor keeps under a category; standard/category and (for
            // medicines) medicine give it back.
            app.MapPost(P + "custom/category", async (HttpContext ctx) =>
            {
                var doctor = DoctorBaseEndpoints.Doctor(ctx, store);
                var category = (Http.Q(ctx, "category") ?? string.Empty).Trim();
                var title = (Http.Q(ctx, "title") ?? string.Empty).Trim();
                if (category.Length == 0)
                    throw Http.Fail("缺少参数 category");
                if (title.Length == 0)
                    throw Http.Fail("请输入项目名称");
                var body = await Http.BodyText(ctx);
                TaskItem item;
                try
                {
                    item = string.IsNullOrWhiteSpace(body) ? new TaskItem() : JsonConvert.DeserializeObject<TaskItem>(body);
                }
                catch (JsonException e)
                {
                    throw Http.Fail("请求内容格式错误: " + e.Message);
                }
                var record = new CustomCategoryRecord { Id = store.NextId(), OwnerId = doctor.Id, Category = category, Title = title };
                item.Id = record.Id.ToString();
                item.Title = title;
                record.Item = JsonConvert.SerializeObject(item, Http.JsonSettings);
                lock (store.Sync)
                {
                    if (store.CustomCategoryItems.Any(c => c.OwnerId == doctor.Id && c.Category == category && c.Title == title))
                        throw Http.Fail("该项目已存在");
                    store.CustomCategoryItems.Add(record);
                }
                return Http.Text(record.Id.ToString());
            });

            // ---- medicines and scales -------------------------------------------------------

            // The medicine groups of the template's department and the doctor's own medicines
            // (group "自定义").
            app.MapGet(P + "medicine", (HttpContext ctx) =>
            {
                var doctor = DoctorBaseEndpoints.Doctor(ctx, store);
                var standard = StandardOf(store, doctor, Http.QId(ctx, "templateId"));
                var data = store.TemplateReference;
                List<Medicine> groups;
                if (!data.Medicines.TryGetValue(standard.TemplateCode ?? string.Empty, out groups))
                    groups = new List<Medicine>();
                var medicines = groups.Select(g => new Medicine { Category = g.Category, Items = g.Items.ToList() }).ToList();
                var known = medicines.SelectMany(m => m.Items).ToList();
                medicines.Add(new Medicine
                {
                    Category = Medicine.CustomCategoryName,
                    Items = CustomMedicines(store, doctor).Where(n => !known.Contains(n)).ToList()
                });
                return Http.Json(new Medication { Medicines = medicines, Usage = data.MedicationUsage });
            });

            app.MapGet(P + "scale", (HttpContext ctx) =>
            {
                DoctorBaseEndpoints.Doctor(ctx, store);
                var id = Http.QId(ctx, "id").ToString();
                var scale = store.TemplateReference.Scales.FirstOrDefault(s => s.Id == id);
                if (scale == null)
                    throw Http.Fail("量表不存在");
                return Http.Json(scale);
            });

            // Every scale, without its questions (scale gives them).
            app.MapGet(P + "scale/list", (HttpContext ctx) =>
            {
                DoctorBaseEndpoints.Doctor(ctx, store);
                return Http.Json(store.TemplateReference.Scales
                    .Select(s => new Scale { Id = s.Id, Name = s.Name, Title = s.Title, Category = s.Category }).ToList());
            });
        }

        /// <summary>
        /// A standard template or the doctor's own as the content of the plan it makes (the
        /// template with its categories), or null when the id is neither.
        /// </summary>
        public static string Content(Store store, Account doctor, long id)
        {
            var standard = store.TemplateReference.FindStandard(id);
            if (standard != null)
                return JsonConvert.SerializeObject(Answer(standard, null), Http.JsonSettings);
            CustomTemplateRecord own;
            lock (store.Sync)
                own = store.CustomTemplates.FirstOrDefault(t => t.Id == id && t.OwnerId == doctor.Id);
            return own == null ? null : JsonConvert.SerializeObject(Answer(store, own), Http.JsonSettings);
        }

        static readonly Dictionary<string, int> TaskTypes = new Dictionary<string, int>
        {
            { "doctorAdvice", 1 }, { "emergency", 2 }, { "medical", 3 }, { "examination", 5 }, { "questionnaire", 6 }, { "scale", 7 }
        };

        /// <summary>
        /// The tasks of a template's categories: each item on each day its reminders (else its
        /// category's) name, counted from the plan's start; an item without reminders on day 0.
        /// </summary>
        public static List<TemplateItem> Tasks(JArray categories)
        {
            var tasks = new List<TemplateItem>();
            foreach (var category in categories.OfType<JObject>())
            {
                int type;
                if (!TaskTypes.TryGetValue((string)category["category"] ?? string.Empty, out type))
                    type = 1;
                foreach (var item in (category["items"] as JArray ?? new JArray()).OfType<JObject>())
                    foreach (var day in Days(Reminders(item) ?? Reminders(category)))
                        tasks.Add(new TemplateItem { Type = type, Title = (string)item["title"], Content = (string)item["display"], Day = day,
                            Questions = type == Surveys.QuestionnaireType ? new List<PatientFeedbackQuestion> { item.ToObject<PatientFeedbackQuestion>() } : null });
            }
            // A questionnaire's questions are one 病情反馈 on each day they are due, as a standard plan's.
            return tasks.Where(t => t.Questions == null).Concat(tasks.Where(t => t.Questions != null).GroupBy(t => t.Day)
                .Select(g => new TemplateItem { Type = Surveys.QuestionnaireType, Title = "病情反馈", Day = g.Key, Questions = g.SelectMany(t => t.Questions).ToList() })).ToList();
        }

        static JArray Reminders(JObject item)
        {
            foreach (var name in new[] { "reminders", "sysReminders" })
            {
                var list = item[name] as JArray;
                if (list != null && list.Count > 0)
                    return list;
            }
            return null;
        }

        /// <summary>
        /// The days of reminders: a "once" reminder's days and months (30 days each), a cycle's
        /// start and each interval after it for its duration (a year when lifelong).
        /// </summary>
        static List<int> Days(JArray reminders)
        {
            if (reminders == null)
                return new List<int> { 0 };
            var days = new List<int>();
            foreach (var r in reminders.OfType<JObject>())
            {
                if ((string)r["type"] == "cycle")
                {
                    var step = Math.Max(1, Length((string)r["interval"]));
                    var length = (string)r["duration"] == "-1" ? 365 : Length((string)r["duration"]);
                    var start = Length((string)r["start"]);
                    for (var d = start; d <= start + length && days.Count < 100; d += step)
                        days.Add(d);
                    continue;
                }
                days.AddRange((r["day"] as JArray ?? new JArray()).Select(d => (int)d));
                days.AddRange((r["month"] as JArray ?? new JArray()).Select(m => (int)m * 30));
            }
            return days.Count == 0 ? new List<int> { 0 } : days.Distinct().OrderBy(d => d).ToList();
        }

        /// <summary>Days of a "number,unit" text (unit day, week, month or year); 0 for other text.</summary>
        static int Length(string text)
        {
            var parts = (text ?? string.Empty).Split(',');
            int n;
            if (parts.Length != 2 || !int.TryParse(parts[0], out n))
                return 0;
            switch (parts[1])
            {
                case "week": return n * 7;
                case "month": return n * 30;
                case "year": return n * 365;
                case "day": return n;
                default: return 0;
            }
        }

        /// <summary>
        /// The standard templates made for the diagnosis; when none are, those of the template
        /// category.
        /// </summary>
        static List<StandardTemplate> Match(Store store, long diagnosisId, string templateCode)
        {
            var all = store.TemplateReference.StandardTemplates;
            var byDiagnosis = all.Where(t => t.DiagnosisIds.Contains(diagnosisId)).ToList();
            if (byDiagnosis.Count > 0)
                return byDiagnosis;
            return all.Where(t => !string.IsNullOrEmpty(templateCode) && t.TemplateCode == templateCode).ToList();
        }

        /// <summary>The case's template category code, else that of its creator's department.</summary>
        static string CaseTemplateCode(Store store, CaseRecord record)
        {
            if (!string.IsNullOrEmpty(record.Case.TemplateCode))
                return record.Case.TemplateCode;
            var creator = store.FindAccount(record.CreatorId);
            var department = creator == null || creator.Doctor == null ? null : creator.Doctor.DepartmentCode;
            var category = store.Reference.TemplateCategories.FirstOrDefault(t => t.DepartmentCode == department);
            return category == null ? null : category.Code;
        }

        /// <summary>
        /// The standard template of a template id: a standard template, or the one the doctor's
        /// own template was made from.
        /// </summary>
        static StandardTemplate StandardOf(Store store, Account doctor, long templateId)
        {
            var data = store.TemplateReference;
            var standard = data.FindStandard(templateId);
            if (standard != null)
                return standard;
            CustomTemplateRecord own;
            lock (store.Sync)
                own = store.CustomTemplates.FirstOrDefault(t => t.Id == templateId && t.OwnerId == doctor.Id);
            standard = own == null ? null : data.FindStandard(own.SysId);
            if (standard == null)
                throw Http.Fail("模板不存在");
            return standard;
        }

        static List<CustomTemplateRecord> Own(Store store, Account doctor)
        {
            lock (store.Sync)
                return store.CustomTemplates.Where(t => t.OwnerId == doctor.Id).OrderByDescending(t => t.Updated).ToList();
        }

        static CustomTemplateRecord FindOwn(Store store, Account doctor, long id)
        {
            lock (store.Sync)
            {
                var record = store.CustomTemplates.FirstOrDefault(t => t.Id == id);
                if (record == null)
                    throw Http.Fail("模板不存在");
                if (record.OwnerId != doctor.Id)
                    throw Http.Fail("只能修改自己的模板");
                return record;
            }
        }

        static void Fill(Store store, CustomTemplateRecord record, HttpContext ctx, string detail)
        {
            var name = Http.Q(ctx, "templateName");
            if (string.IsNullOrWhiteSpace(name))
                throw Http.Fail("请输入模板名称");
            var sysId = Http.QLong(ctx, "sysId");
            if (store.TemplateReference.FindStandard(sysId) == null)
                throw Http.Fail("标准模板不存在");
            if (string.IsNullOrWhiteSpace(detail))
                throw Http.Fail("模板内容为空");
            try
            {
                JToken.Parse(detail);
            }
            catch (JsonException e)
            {
                throw Http.Fail("模板内容格式错误: " + e.Message);
            }
            record.Name = name.Trim();
            record.Comment = Http.Q(ctx, "comment");
            record.SysId = sysId;
            record.Detail = detail;
            record.Updated = DateTime.Now;
        }

        static FollowupTemplateAnswer Answer(StandardTemplate t, string operationDate)
        {
            return new FollowupTemplateAnswer
            {
                Id = t.Id,
                OperationDate = operationDate,
                Name = t.Name,
                SysId = t.Id,
                TemplateCode = t.TemplateCode,
                Categories = t.Categories
            };
        }

        static FollowupTemplateAnswer Answer(Store store, CustomTemplateRecord t)
        {
            var standard = store.TemplateReference.FindStandard(t.SysId);
            return new FollowupTemplateAnswer
            {
                Id = t.Id,
                Name = t.Name,
                Comment = t.Comment,
                SysId = t.SysId,
                TemplateCode = standard == null ? null : standard.TemplateCode,
                Categories = Categories(t.Detail)
            };
        }

        /// <summary>
        /// The categories of a saved detail: the list itself, or its "categories"; a category
        /// saved with no reminders of its own gives none, so its standard ones (sysReminders) apply.
        /// </summary>
        static JToken Categories(string detail)
        {
            var token = JToken.Parse(detail);
            var categories = token.Type == JTokenType.Object ? token["categories"] : token;
            foreach (var category in (categories as JArray ?? new JArray()).OfType<JObject>())
                if (category["reminders"] is JArray reminders && reminders.Count == 0)
                    category.Remove("reminders");
            return categories;
        }

        /// <summary>
        /// The medicines the doctor added: medical items saved under custom/category and the
        /// "自定义" medicines of the doctor's own templates.
        /// </summary>
        static List<string> CustomMedicines(Store store, Account doctor)
        {
            lock (store.Sync)
            {
                var names = store.CustomCategoryItems.Where(c => c.OwnerId == doctor.Id && c.Category == "medical").Select(c => c.Title).ToList();
                foreach (var t in store.CustomTemplates.Where(t => t.OwnerId == doctor.Id))
                    names.AddRange(JToken.Parse(t.Detail).SelectTokens("$..[?(@.category == '" + Medicine.CustomCategoryName + "')].title")
                        .Select(n => (string)n).Where(n => !string.IsNullOrEmpty(n)));
                return names.Distinct().ToList();
            }
        }
    }
}
