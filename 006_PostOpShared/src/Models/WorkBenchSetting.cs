/*
 * Holds four tunable values serialized to JSON under camelCase keys, with the constructor
 * supplying the defaults 60, 300000, 1000 and 1000.
 */
using Newtonsoft.Json;

namespace PostOp.Shared.Models
{
    public class WorkBenchSetting
    {
        public WorkBenchSetting()
        {
            BreakMinTime = 60;
            // Unsigned, so this value cannot be negative.
            ScanTimeSpan = 300000;
            DistanceSpan = 1000;
            MaxDistance = 1000;
        }

        [JsonProperty("breakMinTime")]
        public int BreakMinTime { get; set; }

        [JsonProperty("scanTimeSpan")]
        public uint ScanTimeSpan { get; set; }

        [JsonProperty("distanceSpan")]
        public double DistanceSpan { get; set; }

        [JsonProperty("maxDistance")]
        public double MaxDistance { get; set; }
    }
}
