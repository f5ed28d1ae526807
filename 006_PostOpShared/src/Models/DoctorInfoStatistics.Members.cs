using System.Collections.Generic;
using Newtonsoft.Json;

namespace PostOp.Shared.Models
{
    /// <summary>
    /// The chart data of a doctor's statistics: the per-disease counts the patient's
    /// DoctorExperienceViewModel draws, and the three groups of figures the doctor's own
    /// PersonalStatisticViewModel draws.
    /// </summary>
    public partial class DoctorInfoStatistics
    {
        /// <summary>
        /// The disease names by id (Code = disease id, Name = disease name).
        /// </summary>
        [JsonProperty("patientsDisease")]
        public List<DictItem> PatientsDisease { get; set; }

        [JsonProperty("piePatientsStatistics")]
        public List<PatientsStatistics> PiePatientsStatistics { get; set; }

        [JsonProperty("barPatientsStatistics")]
        public List<PatientsStatistics> BarPatientsStatistics { get; set; }

        [JsonProperty("overnightAndFollowupStatistics")]
        public OvernightAndFollowupStatisticsInfo OvernightAndFollowupStatistics { get; set; }

        [JsonProperty("operationStatistics")]
        public OperationStatisticsInfo OperationStatistics { get; set; }

        [JsonProperty("patientsStatistics")]
        public PatientsStatisticsInfo PatientsStatistics { get; set; }
    }

    /// <summary>
    /// Operation count, the shares of the kinds of operation and the follow-up count.
    /// </summary>
    public class OvernightAndFollowupStatisticsInfo
    {
        public long operationCount { get; set; }
        public double operationsNormalRate { get; set; }
        public double operationsOutsideRate { get; set; }
        public double operationsQuickRate { get; set; }
        public double operationsAgainRate { get; set; }
        public int followupsCount { get; set; }
    }

    /// <summary>
    /// Evaluation (test) figures of the doctor's operations.
    /// </summary>
    public class OperationStatisticsInfo
    {
        public int evaluationPresentationCount { get; set; }
        public double evaluationPresentationRate { get; set; }
    }

    /// <summary>
    /// The number of patients with each kind of decline.
    /// </summary>
    public class PatientsStatisticsInfo
    {
        public int concentrationCount { get; set; }
        public int mentalEmotionCount { get; set; }
        public int muscleMovementCount { get; set; }
        public int sensesPerceptionCount { get; set; }
        public int memoryCount { get; set; }
        public int languageCount { get; set; }
        public int visuospatialCount { get; set; }
    }
}
