using Newtonsoft.Json;

namespace PostOp.Shared.Models
{
    /// <summary>
    /// The doctor's work index as the server returns it.
    /// </summary>
    public class DoctorIndex
    {
        [JsonProperty("caseCount")]
        public int CaseCount { get; set; }

        [JsonProperty("followupCount")]
        public int FollowupCount { get; set; }

        [JsonProperty("checkInCount")]
        public int CheckInCount { get; set; }

        [JsonProperty("workTimeCount")]
        public int WorkTimeCount { get; set; }
    }
}
