using Newtonsoft.Json;
using PostOp.Shared.Helpers;

namespace PostOp.Shared.Models
{
    /// <summary>
    /// Bound to the backend's per-patient JSON by the JsonProperty names; renaming a property is
    /// safe, changing a name string breaks binding.
    /// </summary>
    public class PatientInfo
    {
		public PatientInfo()
		{
		}

        // patient info for individual patient viewed by doctor
		[JsonProperty(PropertyName = "patient")]
		public Patient Patient { get; set; }

		[JsonProperty(PropertyName = "doctorCount")]
		public int DoctorCount { get; set; }

		[JsonProperty(PropertyName = "reassureCount")]
		public int ReassureCount { get; set; }

		// counting followup instance that are not done
		[JsonProperty(PropertyName = "fupInstanceCount")]
		public int FollowupCount { get; set; }
    }
}
