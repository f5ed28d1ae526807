/*
 * Wraps the feedback content found under the JSON key originalContent.
 */
using Newtonsoft.Json;

namespace PostOp.Shared.Models
{
	public class PatientFeedback
	{
		public PatientFeedback()
		{
		}

		[JsonProperty("originalContent")]
		public PatientFeedbackContent OriginalContent{get;set;}
	}
}
