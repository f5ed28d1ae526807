// Part of the PostOpServer stand-in: the patient's surveys. A case's questionnaire (病情反馈) and
// scales (量表) come from the standard templates of its template category (templatedata.json); a
// saved survey's answers are what the task detail shows.
using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using PostOp.Shared.Models;
using PostOp.Shared.ViewModels.Doctors;

namespace PostOpServer
{
    public static class Surveys
    {
        /// <summary>Task types of a questionnaire and of a scale.</summary>
        public const int QuestionnaireType = 6;
        public const int ScaleType = 7;

        /// <summary>The case's template category: its own, else the one its plan was made from.</summary>
        static string TemplateCodeOf(Store store, long caseId)
        {
            var record = store.FindCase(caseId);
            if (record != null && !string.IsNullOrEmpty(record.Case.TemplateCode))
                return record.Case.TemplateCode;
            PlanRecord plan;
            lock (store.Sync)
                if (!store.Plans.TryGetValue(caseId, out plan))
                    return null;
            try
            {
                var template = JToken.Parse(plan.Template ?? string.Empty) as JObject;
                return template == null ? null : (string)template["templateCode"];
            }
            catch (JsonException)
            {
                return null;
            }
        }

        static IEnumerable<JObject> Categories(Store store, long caseId, string category)
        {
            var code = TemplateCodeOf(store, caseId);
            return store.TemplateReference.StandardTemplates.Where(t => t.TemplateCode == code)
                .SelectMany(t => t.Categories.OfType<JObject>()).Where(c => (string)c["category"] == category);
        }

        /// <summary>The questions of the case's questionnaire (empty when its template has none).</summary>
        public static List<PatientFeedbackQuestion> Questionnaire(Store store, long caseId)
        {
            var category = Categories(store, caseId, "questionnaire").FirstOrDefault();
            return category == null ? new List<PatientFeedbackQuestion>() : category["items"].ToObject<List<PatientFeedbackQuestion>>();
        }

        /// <summary>The scales the standard templates of the case's category use.</summary>
        public static List<Scale> ScalesOf(Store store, long caseId)
        {
            var ids = Categories(store, caseId, "scale").SelectMany(c => c["items"].Select(i => (string)i["sysId"])).Distinct().ToList();
            return store.TemplateReference.Scales.Where(s => ids.Contains(s.Id)).ToList();
        }

        public static List<PatientFeedbackQuestion> Questions(Scale scale)
        {
            return JArray.FromObject(scale.Items).ToObject<List<PatientFeedbackQuestion>>();
        }

        /// <summary>
        /// A saved survey's answers, one per question: the answers chosen (or the text written)
        /// and the worst level among them. A feedback that is no survey has none.
        /// </summary>
        public static List<AnswerItem> Answers(string content)
        {
            PatientFeedbackContent survey;
            try
            {
                survey = string.IsNullOrWhiteSpace(content) ? null : JsonConvert.DeserializeObject<PatientFeedbackContent>(content);
            }
            catch (JsonException)
            {
                survey = null;
            }
            if (survey == null || survey.Items == null)
                return new List<AnswerItem>();
            var order = new[] { "green", "yellow", "red" };
            return survey.Items.Select(q =>
            {
                var chosen = (q.Items ?? new List<PatientFeedbackAnswer>()).Where(a => a.Chosen).ToList();
                return new AnswerItem
                {
                    Id = q.Id,
                    Title = q.Title,
                    Display = q.Widget == "input" ? q.Answer : string.Join(",", chosen.Select(a => a.Title)),
                    Level = chosen.Select(a => a.Level).OrderByDescending(l => Array.IndexOf(order, l)).FirstOrDefault(),
                    Chosen = true
                };
            }).ToList();
        }
    }
}
