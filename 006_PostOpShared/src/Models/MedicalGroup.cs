/*
 * Holds a group's Doctor list and its Team, written to JSON as "doctors" and "team".
 */
using System.Collections.Generic;
using Newtonsoft.Json;
using AutoMapper;


namespace PostOp.Shared.Models
{
	public class MedicalGroup
    {
		public MedicalGroup() {}

		[JsonProperty(PropertyName = "doctors")]
		public List<Doctor> Doctors { get; set; }

		[JsonProperty(PropertyName = "team")]
		public Team Team { get; set; }
    }
}
