using System.Collections.Generic;
using Newtonsoft.Json;

namespace PostOp.Shared.Models
{
    /// <summary>
    /// The ranking of the ten doctors with the most working time.
    /// </summary>
    public class TopTenWorkingTime
    {
        /// <summary>
        /// Most working time first; each check-in carries the doctor's id and summed minutes.
        /// </summary>
        [JsonProperty("list")]
        public List<DoctorAndCheckIn> List { get; set; }
    }
}
