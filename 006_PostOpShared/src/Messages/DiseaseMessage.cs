using System.Collections.Generic;
using PostOp.Shared.Models;

namespace PostOp.Shared.Messages
{
    /// <summary>
    /// Sender key for diagnoses, operations and TNM codes chosen on the disease pages. InitArg is
    /// what a disease page is pushed with; SelectedMessage is what it sends back.
    /// </summary>
    public class DiseaseMessage
    {
        static DiseaseMessage instance;

        DiseaseMessage()
        {
        }

        public static DiseaseMessage Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = new DiseaseMessage();
                }
                return instance;
            }
        }

        /// <summary>
        /// Argument of the disease list and disease search pages.
        /// </summary>
        public class InitArg
        {
            public string Title { get; set; }

            public string ItemCategory { get; set; }

            public string TemplateCode { get; set; }

            public int TeamId { get; set; }

            public bool EnableCustom { get; set; }

            public bool EnableSearch { get; set; }

            public List<BaseData> BaseDatas { get; set; }

            public List<BaseDataDisplay> SelectedList { get; set; }
        }

        /// <summary>
        /// The selection a disease page sends back: the chosen codes comma-separated, the names
        /// typed in by hand, and the data list they were chosen from.
        /// </summary>
        public class SelectedMessage
        {
            public string ItemTitle { get; set; }

            public string ItemCategory { get; set; }

            public string TemplateCode { get; set; }

            public string SelectedCodes { get; set; }

            public string CustomNames { get; set; }

            public List<BaseData> BaseDataList { get; set; }
        }
    }
}
