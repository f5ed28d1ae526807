using System.Collections.Generic;

namespace PostOp.Shared.Models
{
    /// <summary>
    /// One titled group of follow-up items with a feedback level. Items starts as an empty list,
    /// not null.
    /// </summary>
    public class GroupedFollowupItem
    {
        public GroupedFollowupItem()
        {
            Items = new List<FollowupItem>();
        }

        /// <summary>
        /// 门诊回访/住院回访
        /// </summary>
        /// <value>The title.</value>
        public string Title { get; set; }
        /// <summary>
        /// 危急值统计不显示到这里
        /// </summary>
        /// <value>The level.</value>
        public FeedbackLevel Level { get; set; }
        /// <summary>
        /// 门诊或住院回访项目列表
        /// </summary>
        /// <value>The items.</value>
        public List<FollowupItem> Items { get; set; }
    }
}
