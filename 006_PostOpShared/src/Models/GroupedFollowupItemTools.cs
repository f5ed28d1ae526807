/*
 * Splits follow-up items into one titled group per post-operation date category, with groups in
 * the order each category first appears, and gives each group a feedback level.
 */
using System.Collections.Generic;
using System.Linq;

namespace PostOp.Shared.Models
{
	public static class GroupedFollowupItemTools
	{
		public static List<GroupedFollowupItem> GroupByStartMonth(this List<FollowupItem> items) {
			var itemsByCategory =
				items.GroupBy(f => f.PostOperationDateCategory)
				.ToList();
			var result = new List<GroupedFollowupItem>();

			foreach (var theItems in itemsByCategory) {
				var group = new GroupedFollowupItem();
				group.Items.AddRange(theItems);
				group.Title = theItems.Key;

				// use first item's level as the group's level
				if (group.Items.Count > 0) {
					// A group from GroupBy always has at least one item, so this branch runs; a
					// first item with no level gives NoAnswer.
					group.Level = group.Items [0].FeedbackLevel ?? FeedbackLevel.NoAnswer;
				}
				else {
					group.Level = FeedbackLevel.NoAnswer;
				}
				result.Add(group);
			}

			return result;
		}
	}
}
