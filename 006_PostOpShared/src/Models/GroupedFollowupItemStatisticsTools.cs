/*
 * Groups statistics into one titled group per item category, keeping each category's items in
 * their input order.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace PostOp.Shared.Models
{
	public static class GroupedFollowupItemStatisticsTools
	{
		public static List<GroupedFollowupItemStatistics> GroupByItemCategory(this List<FollowupItemStatistics> items) {
			var questionsByCategory =
				items.GroupBy(f => f.ItemCategory)
					 .ToList();

			// need a reverse of the grouping class ...
			questionsByCategory.Reverse();

			var result = new List<GroupedFollowupItemStatistics>();

			foreach (var questions in questionsByCategory) {
				var group = new GroupedFollowupItemStatistics();
				group.Items.AddRange(questions);
				group.Title = questions.Key;
				result.Add(group);
			}

			// The final order comes from the group type's own comparison rather than from the
			// reversed grouping order.
			result.Sort();

			return result;
		}
	}
}
