/*
 * Holds one department's case statistics as JSON-mapped data: the department name plus separate
 * diagnosis and treatment lists of OperationItem entries.
 */
using Newtonsoft.Json;
using System.Collections.Generic;

namespace PostOp.Shared.Models
{
    public class CaseStatistics
    {
        public CaseStatistics()
        {
        }

        [JsonProperty("department")]
        public string Department { get; set; }

        [JsonProperty("diagnosis")]
        public List<OperationItem> Diagnosis { get; set; }

        [JsonProperty("treat")]
        public List<OperationItem> Treat { get; set; }
    }
}
