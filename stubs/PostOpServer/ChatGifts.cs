// Part of the PostOpServer stand-in (see Program.cs): the gifts a patient sends in a team's chat,
// the IM applications listed in referencedata.json ("imApplications"), paid with the patient's
// reassurance points (one per check-in).
using System;
using System.Collections.Generic;
using System.Linq;
using Mirolor.XCore.IM;
using Newtonsoft.Json;

namespace PostOpServer
{
    public partial class ReferenceData
    {
        [JsonProperty("imApplications")]
        public List<IMApplication> IMApplications { get; set; } = new List<IMApplication>();
    }

    public partial class Store
    {
        public readonly List<GiftRecord> Gifts = new List<GiftRecord>();

        /// <summary>The patient's points not yet spent on gifts.</summary>
        public int PointsLeft(long patientId)
        {
            lock (Sync)
                return CheckIns.Count(c => c.PatientId == patientId) - Gifts.Where(g => g.PatientId == patientId).Sum(g => g.Points);
        }
    }

    public partial class GiftRecord
    {
        public long PatientId;
        public long TeamId;
        public int ApplicationId;
        public int Points;
        public DateTime Time = DateTime.Now;
    }
}
