// Part of the PostOpServer stand-in (see Program.cs): the gifts a patient sends in a team's chat,
// the IM applications listed in referencedata.json ("imApplications"), paid with the patient's
// reassurance points (one for the first login, one per check-in).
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

        /// <summary>The points the patient earned: the first login's and one per check-in.</summary>
        public int Points(long patientId)
        {
            lock (Sync)
                return 1 + CheckIns.Count(c => c.PatientId == patientId);
        }

        /// <summary>The patient's points not yet spent on gifts.</summary>
        public int PointsLeft(long patientId)
        {
            lock (Sync)
                return Points(patientId) - Gifts.Where(g => g.PatientId == patientId).Sum(g => g.Points);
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
