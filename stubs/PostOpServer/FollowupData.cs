// Part of the PostOpServer stand-in: the follow-up reference data the real server would hold
// beside referencedata.json (short phrases for replies, general physical signs, examinations),
// read from followupdata.json beside the server.
using System;
using System.Collections.Generic;
using System.IO;
using Newtonsoft.Json;
using PostOp.Shared.Models;

namespace PostOpServer
{
    public partial class FollowupData
    {
        public const string FileName = "followupdata.json";

        static FollowupData loaded;

        [JsonProperty("phrases")]
        public List<string> Phrases { get; set; } = new List<string>();

        [JsonProperty("physicalSigns")]
        public List<GeneralPhysicalSigns> PhysicalSigns { get; set; } = new List<GeneralPhysicalSigns>();

        [JsonProperty("examinations")]
        public List<string> Examinations { get; set; } = new List<string>();

        public static FollowupData Load()
        {
            if (loaded == null)
            {
                var path = Path.Combine(AppContext.BaseDirectory, FileName);
                if (!File.Exists(path))
                    path = Path.Combine(Path.GetDirectoryName(typeof(FollowupData).Assembly.Location), FileName);
                loaded = JsonConvert.DeserializeObject<FollowupData>(File.ReadAllText(path));
            }
            return loaded;
        }
    }
}
