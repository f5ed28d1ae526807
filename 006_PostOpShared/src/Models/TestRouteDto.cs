namespace PostOp.Shared.Models
{
	using System;
	using Newtonsoft.Json;
	using Mirolor.XCore.IM;

	public class TestRouteDto
	{
		public TestRouteDto()
		{
		}

		/// <summary>
		/// Uses the shared IM type enum, so values must stay in step with it.
		/// </summary>
		[JsonProperty(PropertyName = "type")]
		public IMApplicationType Type { get; set; }

		[JsonProperty(PropertyName = "routeName")]
		public string RouteName { get; set; }

		/// <summary>
		/// The test's name: the last part of its route, the title its survey opens with.
		/// </summary>
		[JsonIgnore]
		public string Name
		{
			get { return RouteName == null ? null : RouteName.Substring(RouteName.LastIndexOf('/') + 1); }
		}

		[JsonProperty(PropertyName = "image")]
		public string Image { get; set; }
	}
}
