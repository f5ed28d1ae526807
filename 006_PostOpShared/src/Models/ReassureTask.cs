/*
 * Describes one reassure task (its event type, description, number and done flag) as a model
 * serialized to JSON.
 */
using System;
using Newtonsoft.Json;
using PostOp.Shared.Helpers;

namespace PostOp.Shared.Models
{
	public class ReassureTask
    {
		public ReassureTask()
		{
		}

		[JsonProperty(PropertyName = "reassureEventType")]
		public ReassureEventType Type { get; set; }

		[JsonProperty(PropertyName = "description")]
		public string Description { get; set; }

		[JsonProperty(PropertyName = "reassureNumber")]
		public int ReassureNumber { get; set; }

		[JsonProperty(PropertyName = "isDone")]
		public bool IsDone { get; set; }

		/// <summary>
		/// Goes through UnixDateTimeConverter under the key "created"; it is nullable, so a task
		/// can carry no creation time.
		/// </summary>
		[JsonProperty(PropertyName = "created")]
		[JsonConverter(typeof(UnixDateTimeConverter))]
		public DateTime? CreatedDate { get; set; }
    }
}
