using Newtonsoft.Json;

namespace PostOp.Shared.Models
{
	// model class to hold Hospital info fetched from server side
	public class Hospital
	{
		/*
		 * Constructor
		 */
		public Hospital()
		{
		}

		/*
		 * Properties
		 */
		// database id
		[JsonProperty("id")] 
		public int Id { get; set; }

		// name of hospital
		[JsonProperty("hospitalName")] 
		public string Name { get; set; }

		// hospital level
		[JsonProperty("hospitalLevel")] 
		public string Level { get; set; }

		// hospital region
		[JsonProperty("region")] 
		public string Region { get; set; }


		/// <summary>
		/// Lets a list or picker show the hospital name as the item's text; returns null when Name
		/// is unset.
		/// </summary>
		public override string ToString ()
		{
			return this.Name;
		}
	}
}
