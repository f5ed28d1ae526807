/*
 * Describes one entry of a feedback's list, bound to JSON keys through Newtonsoft.Json attributes
 * and carrying its own level and pictures.
 */
using Newtonsoft.Json;
using System.Collections.Generic;
using PostOp.Shared.Helpers;

namespace PostOp.Shared.Models
{
	public class FeedbackItem
	{
		public FeedbackItem ()
		{
		}

		[JsonProperty ("group")]
		public string Group {
			get;
			set;
		}

		/// <summary>
		/// This uses the FeedbackLevel type, while Feedback stores its own level as a nullable
		/// long.
		/// </summary>
		[JsonProperty ("feedbackLevel")]
		public FeedbackLevel FeedbackLevel {
			get;
			set;
		}

		/// <summary>
		/// 发送的消息
		/// </summary>
		[JsonProperty ("title")]
		public string Title {
			get;
			set;
		}

		[JsonProperty ("pictures")]
		public List<Picture> Pictures {
			get;
			set;
		}
		/// <summary>
		/// 发送的消息的结果
		/// </summary>
		[JsonProperty ("result")]
		public string Result{ get; set; }
	}
}
