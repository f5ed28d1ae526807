using Newtonsoft.Json;

namespace PostOp.Shared.Models
{
	// model class to hold FollowupItemStatistics info fetched from server side
	public class FollowupItemStatistics
	{
		/*
		 * Constructor
		 */
		public FollowupItemStatistics()
		{
		}

		/*
		 * Properties
		 */
		// followup item title
		[JsonProperty("itemTitle")] 
		public string ItemTitle { get; set; }

		// item display title  (e.g. 3 days ago)
		[JsonProperty("itemDisplay")] 
		public string ItemDisplay { get; set; }

		// item category
		[JsonProperty("itemCategory")] 
		public string ItemCategory { get; set; }

		// item category in English
		[JsonProperty("itemCategoryEn")] 
		public string ItemCategoryEn { get; set; }

		// item count
		[JsonProperty("itemCount")] 
		public long ItemCount { get; set; }

		// picture count
		[JsonProperty("pictureCount")] 
		public long? PictureCount { get; set; }
	}
}
