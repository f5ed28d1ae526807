/*
 * Carries a patient's profile counters, notice text and first-login flag as JSON, under keys that
 * differ from the C# names.
 */
using Newtonsoft.Json;
using AutoMapper;

namespace PostOp.Shared.Models
{
	/// <summary>
	/// Patient's own profile
	/// </summary>
	public class PatientContext
	{
		public PatientContext()
		{}

		/// <summary>
		/// The JSON key "dodoNum" maps to DXWTotal.
		/// </summary>
		[JsonProperty(PropertyName = "dodoNum")]
		public long DXWTotal { get; set; }

		[JsonProperty(PropertyName = "continueDays")]
		public long RunningDays { get; set; }

		// 打卡/dodo 最新内容
		[JsonProperty(PropertyName = "dodoNotice")]
		public string NoticeText { get; set; }

		// 今天是否第一次使用 APP
		[JsonProperty(PropertyName = "todayFirstLogin")]
		public bool IsTodayFirstLogin { get; set; }
	}

}
