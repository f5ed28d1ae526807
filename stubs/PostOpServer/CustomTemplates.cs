// Part of the PostOpServer stand-in: the follow-up templates of the "/services/tpl/" template
// editor (standard templates with their categories, medicines and scales, read at first use from
// templatedata.json beside the server) and what doctors keep of their own (custom templates made
// from a standard one, and custom category items).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using PostOp.Shared.Models;
using PostOp.Shared.ViewModels.Doctors;

namespace PostOpServer
{
    public partial class Store
    {
        TemplateData templateReference;

        /// <summary>Standard follow-up templates, medicines and scales (templatedata.json).</summary>
        public TemplateData TemplateReference
        {
            get
            {
                lock (Sync)
                    return templateReference ?? (templateReference = TemplateData.Load());
            }
        }

        /// <summary>The doctors' own follow-up templates (tpl/custom).</summary>
        public readonly List<CustomTemplateRecord> CustomTemplates = new List<CustomTemplateRecord>();
        /// <summary>Category items the doctors saved for reuse (tpl/custom/category).</summary>
        public readonly List<CustomCategoryRecord> CustomCategoryItems = new List<CustomCategoryRecord>();
    }

    /// <summary>Reference data of the follow-up template editor, read from templatedata.json.</summary>
    public partial class TemplateData
    {
        public const string FileName = "templatedata.json";

        [JsonProperty("standardTemplates")]
        public List<StandardTemplate> StandardTemplates { get; set; } = new List<StandardTemplate>();

        /// <summary>Medicine groups by template category code (GI, ORTHO, ...).</summary>
        [JsonProperty("medicines")]
        public Dictionary<string, List<Medicine>> Medicines { get; set; } = new Dictionary<string, List<Medicine>>();

        [JsonProperty("medicationUsage")]
        public MedicationUsage MedicationUsage { get; set; }

        [JsonProperty("scales")]
        public List<Scale> Scales { get; set; } = new List<Scale>();

        public static TemplateData Load()
        {
            var path = Path.Combine(AppContext.BaseDirectory, FileName);
            if (!File.Exists(path))
                path = Path.Combine(Path.GetDirectoryName(typeof(TemplateData).Assembly.Location), FileName);
            return JsonConvert.DeserializeObject<TemplateData>(File.ReadAllText(path));
        }

        public StandardTemplate FindStandard(long id)
        {
            return StandardTemplates.FirstOrDefault(t => t.Id == id);
        }
    }

    /// <summary>A standard follow-up template: the diagnoses it is made for and its categories.</summary>
    public partial class StandardTemplate
    {
        [JsonProperty("id")]
        public long Id { get; set; }

        [JsonProperty("name")]
        public string Name { get; set; }

        /// <summary>The template category (department) code of referencedata.json.</summary>
        [JsonProperty("templateCode")]
        public string TemplateCode { get; set; }

        [JsonProperty("diagnosisIds")]
        public List<long> DiagnosisIds { get; set; } = new List<long>();

        /// <summary>The categories (CategoryItem JSON) as read, so answers carry them unchanged.</summary>
        [JsonProperty("categories")]
        public JArray Categories { get; set; } = new JArray();
    }

    /// <summary>A doctor's own template, made from a standard one (SysId); Detail is the JSON sent.</summary>
    public partial class CustomTemplateRecord
    {
        public long Id;
        public long OwnerId;
        public long SysId;
        public string Name;
        public string Comment;
        public string Detail;
        public DateTime Updated = DateTime.Now;
    }

    /// <summary>A task item a doctor saved under a category (medical, examination, ...).</summary>
    public partial class CustomCategoryRecord
    {
        public long Id;
        public long OwnerId;
        public string Category;
        public string Title;
        /// <summary>The item as JSON (a TaskItem), its id and title set from the record.</summary>
        public string Item;
        public DateTime Created = DateTime.Now;
    }

    /// <summary>
    /// A template as the template lists answer it: the FollowupTemplate the client reads with its
    /// template category code, and its categories as stored.
    /// </summary>
    public class FollowupTemplateAnswer : FollowupTemplate
    {
        [JsonProperty("templateCode")]
        public string TemplateCode;

        [JsonProperty("categories")]
        public new JToken Categories;
    }
}
