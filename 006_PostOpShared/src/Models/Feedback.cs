/*
 * Holds one follow-up feedback record for reading and writing JSON with Newtonsoft.Json, where
 * each JsonProperty attribute binds a camelCase key to a property. Only RemindDate and JudgeTime
 * go through UnixDateTimeConverter, and the other dates stay raw strings that are never parsed
 * here. The record nests lists of Picture, FeedbackItem and FeedbackComment objects.
 */
using System;
using Newtonsoft.Json;
using System.Collections.Generic;
using PostOp.Shared.Helpers;

namespace PostOp.Shared.Models
{
	public class Feedback
	{
		public Feedback ()
		{
		}

		[JsonProperty ("followupInstanceId")]
		public long FollowupInstanceId { get; set; }

		/// <summary>
		/// Without a StringEnumConverter, Newtonsoft writes this enum as its number, and on reading
		/// it accepts either the number or the member name.
		/// </summary>
		[JsonProperty ("itemStatus")]
		public FollowupItemStatus Status { get; set; }

		[JsonProperty ("followupCategory")]
		public string FollowupItemCategory { get; set; }

		[JsonProperty ("followupItem")]
		public string FollowupItem { get; set; }

		/// <summary>
		/// These date fields are kept as text, so their format is whatever the JSON carries.
		/// </summary>
		[JsonProperty ("postOperationDate")]
		public string PostOperationDate { get; set; }

		/// <summary>
		/// 提醒日期
		/// </summary>
		[JsonProperty ("remindDate")]
		[JsonConverter (typeof (UnixDateTimeConverter))]
		public DateTime RemindDate { get; set; }

		/// <summary>
		/// 开始时间
		/// </summary>
		[JsonProperty ( "startDate" )]
		public string StartDateTime { get; set; }
		/// <summary>
		/// 结束时间
		/// </summary>
		[JsonProperty ( "endDate" )]
		public string EndDateTime { get; set; }

		/// <summary>
		/// 反馈日期
		/// </summary>
		[JsonProperty ("feedbackDate")]
		public string FeedbackDateTime { get; set; }

		/// <summary>
		/// This is nullable, so a missing key or a JSON null leaves it null rather than 0.
		/// </summary>
		[JsonProperty ("feedbackLevel")]
		public long? FeedbackLevel { get; set; }

		/// <summary>
		/// No constructor sets any of the lists, so each one stays null when its key is absent.
		/// </summary>
		[JsonProperty ("pictures")]
		public List<Picture> Pictures { get; set; }

		[JsonProperty ("feedbackUserId")]
		public long? FeedBackUserId { get; set; }

		[JsonProperty ("feedbackUserName")]
		public string FeedBackUserName { get; set; }

		[JsonProperty ("judgeDoctorId")]
		public long? JudgeDoctorId { get; set; }
		[JsonProperty ("judgeDoctorName")]
		public string JudgeDoctorName { get; set; }
		/// <summary>
		/// This DateTime is not nullable, so a missing key leaves it as default(DateTime).
		/// </summary>
		[JsonProperty ("judgeTime")]
		[JsonConverter (typeof (UnixDateTimeConverter))]
		public DateTime JudgeTime { get; set; }

		[JsonProperty ("judgeComment")]
		public string JudgeComment { get; set; }

		/// <summary>
		/// A missing key leaves this false.
		/// </summary>
		[JsonProperty ("isFirstJudgeComment")]
		public bool IsFirstJudgeComment { get; set; }
		/// <summary>
		/// 具体反馈项
		/// </summary>
		[JsonProperty ("feedbackItems")]
		public List<FeedbackItem> FeedbackItems { get; set; }

		/// <summary>
		/// 医生评论列表
		/// </summary>
		[JsonProperty ("comments")]
		public List<FeedbackComment> Comments { get; set; }
	}
}
