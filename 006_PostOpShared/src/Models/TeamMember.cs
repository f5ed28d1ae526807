/*
 * Pairs a Team with a Doctor list, bound to the team and doctors JSON keys.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace PostOp.Shared.Models
{
    public class TeamMember
    {
        [JsonProperty("doctors")]
        public List<Doctor> Doctors { get; set; }

        [JsonProperty("team")]
        public Team Team { set; get; }
    }
}
