/*
 * Plain JSON record of a count, a department category id and a name, without change notification.
 */
using Newtonsoft.Json;

namespace PostOp.Shared.Models
{
	public class OperationItem
	{
		public OperationItem()
		{
		}


		[JsonProperty("count")]
		public int Count { get; set; }

		[JsonProperty("departCategoryId")]
		public int DepartCategoryId { get; set; }

		[JsonProperty("name")]
		public string Name { get; set; }

	}
}
