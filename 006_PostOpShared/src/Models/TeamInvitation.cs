/*
 * Carries a team's invitation details as flat strings plus an id, mapped from camelCase JSON keys
 * by Newtonsoft.Json.
 */
using Newtonsoft.Json;

namespace PostOp.Shared.Models
{
	public class TeamInvitation
	{
		public TeamInvitation ()
		{
		}

		/// <summary>
		/// This id is an int, so a JSON number outside the Int32 range makes deserialization throw.
		/// </summary>
		[JsonProperty ("teamId")]
		public int TeamId { get; set; }

		[JsonProperty ("hospitalName")]
		public string HospitalName { get; set; }

		[JsonProperty ("teamCode")]
		public string TeamCode { get; set; }

		[JsonProperty ("departmentName")]
		public string DepartmentName { get; set; }

		[JsonProperty ("teamName")]
		public string TeamName { get; set; }

		[JsonProperty ("leaderName")]
		public string LeaderName { get; set; }
            
		[JsonProperty ("leaderPhoto")]
		public string LeaderPhoto { get; set; }
	}
}
