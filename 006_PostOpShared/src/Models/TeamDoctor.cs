/*
 * Holds one doctor's team membership as read from JSON: the doctor, their status, role and admin
 * flag.
 */
using Newtonsoft.Json;
using System.Windows.Input;

namespace PostOp.Shared.Models
{
    public class TeamDoctor
    {
        public TeamDoctor()
        {
        }

        [JsonProperty("doctor")]
        public Doctor Doctor { get; set; }

        [JsonProperty("teamUserStatus")]
        public TeamDoctorStatus Status { get; set; }

        [JsonProperty("teamRole")]
        public string Role { get; set; }

        [JsonProperty("isAdmin")]
        public bool IsAdmin { get; set; }

        /// <summary>
        /// JsonIgnore keeps the command out of the JSON both ways, so it stays null until code
        /// assigns it.
        /// </summary>
        [JsonIgnore]
        public ICommand ItemSelectedCommand { get; set; }
    }
}
