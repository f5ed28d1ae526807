// Stand-in for the reference data the product's server holds (regions, hospitals, departments,
// titles, diseases, TNM stages, operations, template categories, FAQ and guide articles, ads, app version),
// read at start from referencedata.json beside the server. The entries use the client's model
// shapes (PostOp.Shared.Models), so endpoints can answer with them as they are.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Newtonsoft.Json;
using PostOp.Shared.Models;

namespace PostOpServer
{
    public partial class ReferenceData
    {
        public const string FileName = "referencedata.json";

        /// <summary>The newest app version per app ("doctor", "patient").</summary>
        [JsonProperty("appVersions")]
        public Dictionary<string, AppVersion> AppVersions { get; set; } = new Dictionary<string, AppVersion>();

        [JsonProperty("regions")]
        public List<Region> Regions { get; set; } = new List<Region>();

        [JsonProperty("hospitals")]
        public List<Hospital> Hospitals { get; set; } = new List<Hospital>();

        /// <summary>Root department; its items are the departments, theirs the sub-departments.</summary>
        [JsonProperty("departments")]
        public Department Departments { get; set; }

        [JsonProperty("titles")]
        public List<DictItem> Titles { get; set; } = new List<DictItem>();

        [JsonProperty("bodyParts")]
        public List<BodyPart> BodyParts { get; set; } = new List<BodyPart>();

        /// <summary>Template categories (disease templates), each for a department.</summary>
        [JsonProperty("templateCategories")]
        public List<TemplateCategory> TemplateCategories { get; set; } = new List<TemplateCategory>();

        /// <summary>Disease tree per template category code.</summary>
        [JsonProperty("diseases")]
        public Dictionary<string, BaseData> Diseases { get; set; } = new Dictionary<string, BaseData>();

        /// <summary>The TNM staging item (widget "tnm"), its T, N and M stages per cancer by name.</summary>
        [JsonProperty("tnm")]
        public BaseData Tnm { get; set; }

        /// <summary>
        /// Operation (and pathology) items per template category code, then per first diagnosis
        /// code; the key "*" holds those for every diagnosis of the category.
        /// </summary>
        [JsonProperty("operations")]
        public Dictionary<string, Dictionary<string, List<BaseData>>> Operations { get; set; } = new Dictionary<string, Dictionary<string, List<BaseData>>>();

        /// <summary>Template items of each category code (the standard follow-up plan).</summary>
        [JsonProperty("templateItems")]
        public Dictionary<string, List<TemplateItem>> TemplateItems { get; set; } = new Dictionary<string, List<TemplateItem>>();

        /// <summary>Diagnoses doctors pick for a case (with their body part and operations).</summary>
        [JsonProperty("diagnoses")]
        public List<DiagnosisItem> Diagnoses { get; set; } = new List<DiagnosisItem>();

        [JsonProperty("operationItems")]
        public List<OperationItemData> OperationItems { get; set; } = new List<OperationItemData>();

        /// <summary>Patient reading articles (FAQ "01", operation guide "02", recovery "03", health "04").</summary>
        [JsonProperty("articles")]
        public List<Article> Articles { get; set; } = new List<Article>();

        /// <summary>Pre-operation education articles doctors send to their patients.</summary>
        [JsonProperty("guides")]
        public List<PreOpEduArticle> Guides { get; set; } = new List<PreOpEduArticle>();

        /// <summary>Ads per app ("doctor", "patient").</summary>
        [JsonProperty("ads")]
        public Dictionary<string, List<Advertisement>> Ads { get; set; } = new Dictionary<string, List<Advertisement>>();

        /// <summary>Patient dynamic categories (follow-up item type number and name).</summary>
        [JsonProperty("dynamicCategories")]
        public Dictionary<int, string> DynamicCategories { get; set; } = new Dictionary<int, string>();

        public static ReferenceData Load()
        {
            var path = Path.Combine(AppContext.BaseDirectory, FileName);
            if (!File.Exists(path))
                path = Path.Combine(Path.GetDirectoryName(typeof(ReferenceData).Assembly.Location), FileName);
            var data = JsonConvert.DeserializeObject<ReferenceData>(File.ReadAllText(path));
            return data;
        }

        public Region FindRegion(string code)
        {
            return Regions.FirstOrDefault(r => r.Code == code);
        }

        /// <summary>The region and every region under it.</summary>
        public List<string> RegionAndBelow(string code)
        {
            var result = new List<string>();
            var queue = new Queue<string>();
            queue.Enqueue(code);
            while (queue.Count > 0)
            {
                var c = queue.Dequeue();
                result.Add(c);
                foreach (var child in Regions.Where(r => r.ParentCode == c))
                    queue.Enqueue(child.Code);
            }
            return result;
        }

        /// <summary>Every department of the tree (not the root), parents before children.</summary>
        public List<Department> AllDepartments()
        {
            var result = new List<Department>();
            var stack = new Stack<Department>();
            if (Departments != null && Departments.Items != null)
                foreach (var d in Enumerable.Reverse(Departments.Items))
                    stack.Push(d);
            while (stack.Count > 0)
            {
                var d = stack.Pop();
                result.Add(d);
                if (d.Items != null)
                    foreach (var c in Enumerable.Reverse(d.Items))
                        stack.Push(c);
            }
            return result;
        }

        public Department FindDepartment(string code)
        {
            return AllDepartments().FirstOrDefault(d => d.Code == code);
        }

        /// <summary>Departments by their top department's name, each listing its sub-departments.</summary>
        public Dictionary<string, List<Department1>> DepartmentGroups()
        {
            var result = new Dictionary<string, List<Department1>>();
            if (Departments != null && Departments.Items != null)
                foreach (var top in Departments.Items)
                    result[top.Title] = (top.Items ?? new List<Department>()).Select(d => new Department1 { Code = d.Code, Name = d.Title }).ToList();
            return result;
        }

        public DictItem FindTitle(string code)
        {
            return Titles.FirstOrDefault(t => t.Code == code);
        }
    }

    public partial class AppVersion
    {
        [JsonProperty("version")]
        public string Version { get; set; }
        [JsonProperty("downloadUrl")]
        public string DownloadUrl { get; set; }
        [JsonProperty("releaseNote")]
        public string ReleaseNote { get; set; }
        /// <summary>Versions below this one must update.</summary>
        [JsonProperty("minVersion")]
        public string MinVersion { get; set; }
    }

    public partial class TemplateCategory
    {
        [JsonProperty("code")]
        public string Code { get; set; }
        [JsonProperty("name")]
        public string Name { get; set; }
        [JsonProperty("departmentCode")]
        public string DepartmentCode { get; set; }
        [JsonProperty("isValid")]
        public bool IsValid { get; set; }
    }

    /// <summary>One item of a standard follow-up plan.</summary>
    public partial class TemplateItem
    {
        [JsonProperty("type")]
        public int Type { get; set; }
        [JsonProperty("title")]
        public string Title { get; set; }
        [JsonProperty("content")]
        public string Content { get; set; }
        /// <summary>Days after the operation.</summary>
        [JsonProperty("day")]
        public int Day { get; set; }
        /// <summary>A questionnaire's questions of the day (a doctor's own template).</summary>
        [JsonIgnore]
        public List<PatientFeedbackQuestion> Questions;
    }

    public partial class DiagnosisItem
    {
        [JsonProperty("id")]
        public long Id { get; set; }
        [JsonProperty("name")]
        public string Name { get; set; }
        [JsonProperty("bodyPartId")]
        public long BodyPartId { get; set; }
        [JsonProperty("templateCode")]
        public string TemplateCode { get; set; }
        [JsonProperty("diseaseCode")]
        public string DiseaseCode { get; set; }
        /// <summary>Shown first (the common ones).</summary>
        [JsonProperty("offence")]
        public bool Offence { get; set; }
        [JsonProperty("operationIds")]
        public List<long> OperationIds { get; set; } = new List<long>();
    }

    public partial class OperationItemData
    {
        [JsonProperty("id")]
        public long Id { get; set; }
        [JsonProperty("name")]
        public string Name { get; set; }
        [JsonProperty("offence")]
        public bool Offence { get; set; }
    }

    /// <summary>A patient reading article: the Guide the client lists, with its category.</summary>
    public partial class Article : Guide
    {
        [JsonProperty("categoryCode")]
        public string CategoryCode { get; set; }
        [JsonProperty("isRecommend")]
        public bool IsRecommend { get; set; }
        [JsonProperty("content")]
        public string Content { get; set; }
        [JsonProperty("departmentCode")]
        public string DepartmentCode { get; set; }
    }
}
