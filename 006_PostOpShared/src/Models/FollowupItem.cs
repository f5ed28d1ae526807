using System;
using System.Windows.Input;
using Newtonsoft.Json;
using PostOp.Shared.Helpers;

namespace PostOp.Shared.Models
{
	// model class to hold FollowupItem info fetched from server side
	public class FollowupItem
	{
		/// <summary>
		/// Parameterless constructor so Json.NET can create the object before filling properties.
		/// </summary>
		public FollowupItem()
		{
		}

		/*
		 * Properties
		 */

		// database id
		[JsonProperty("id")]
		public int Id { get; set; }

		// feedback status
		[JsonProperty("itemStatus")] 
		public FollowupItemStatus Status { get; set; }

		// feedback time
		[JsonProperty("feedbackTime")] 
		[JsonConverter(typeof(UnixDateTimeConverter))]
		public DateTime? FeedbackTime { get; set; }

		// feedback level
		[JsonProperty("feedbackLevel")]
		public FeedbackLevel? FeedbackLevel { get; set; }

		// unread message (not readed by current user) counter
		[JsonProperty("messageCount")]
		public int MessageCount { get; set; }

		// followup item title
		[JsonProperty("itemTitle")]
		public string ItemTitle { get; set; }	

		// followup item category
		[JsonProperty("itemCategory")]
		public string ItemCategory { get; set; }

		// postoperation date, from operation date of case
		[JsonProperty("postOperationDate")]
		public string PostOperationDate { get; set; }

		// postoperation date catetory (no operation date, time ranges),
		// this category is used for grouping items into their time ranges
		[JsonProperty("postOperationDateCategory")]
		public string PostOperationDateCategory { get; set; }

		// display text like "today", "3 days ago", etc.
		[JsonProperty("itemEventDisplay")]
		public string ItemEventDisplay { get; set; }

		// special command to go to the detail ForumMessage page, for home list items to show their details
		[JsonIgnore]
		public ICommand GotoDetailCommand { get; set; }

		// a combined property of item title and operation date for a more complete title display
		[JsonIgnore]
		public string ItemTitleAndOpDate {
			// Computed on each read, so it follows later changes to ItemTitle or PostOperationDate
			// and is never serialized.
			get {
				// A null or empty date gives the bare title, which may itself be null when the
				// server sends none.
				if (string.IsNullOrEmpty(this.PostOperationDate))
					return this.ItemTitle;

				// Uses full-width parentheses to match the display text, e.g. title "A" with date
				// "B" gives "A（B）".
				return string.Format("{0}（{1}）", this.ItemTitle, this.PostOperationDate);
			}
		}
	}
}
