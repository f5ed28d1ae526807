/*
 * A titled group of follow-up statistics with a count and item list; its comparer orders groups
 * whose Title contains "检查" before all others.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace PostOp.Shared.Models
{
    public class GroupedFollowupItemStatistics:IComparable<GroupedFollowupItemStatistics>
    {
        public GroupedFollowupItemStatistics()
        {
            Items = new List<FollowupItemStatistics>();
        }
        public string Title { get; set; }
        /// <summary>
        /// 统计数量
        /// </summary>
        /// <value>The count.</value>
        public int Count { get; set; }
        public List<FollowupItemStatistics> Items { get; set; }

        public int CompareTo(GroupedFollowupItemStatistics obj)
        {
            if (Title.Contains("检查"))
			{
				// Two "检查" groups compare equal (0); a "检查" group against any other returns -1, so
				// it sorts first.
				return obj.Title.Contains("检查") ? 0 : -1;
			}
			if (obj.Title.Contains("检查"))
			{
				return 1;
			}
			return 0;
		}
	}
}
