/*
 * Holds one patient application read from or written to JSON, with each property bound to a
 * camelCase key. Both timestamps go through the Helpers UnixDateTimeConverter instead of default
 * date handling. Because they are non-nullable DateTime, a missing key leaves them at
 * DateTime.MinValue.
 */
using System;
using Newtonsoft.Json;
using PostOp.Shared.Helpers;

namespace PostOp.Shared.Models
{
    public class PatientApply
    {
        [JsonProperty("id")]
        public Int64 Id { get; set; }

        [JsonProperty("patientName")]
        public string PatientName { get; set; }

        [JsonProperty("patientMobile")]
        public string PatientMobile { get; set; }

        [JsonProperty("admissionNumber")]
        public string AdmissionNumber { get; set; }

        [JsonProperty("bedNumber")]
        public string BedNumber { get; set; }

        [JsonProperty("patientComment")]
        public string PatientComment { get; set; }

        [JsonProperty("doctorComment")]
        public string DoctorComment { get; set; }

        /// <summary>
        /// No converter is attached here, so whether the status travels as a number or a name
        /// depends on the serializer settings in use.
        /// </summary>
        [JsonProperty("applyStatus")]
        public PatientApplyStatus ApplyStatus { get; set; }

        [JsonProperty("doctorConfirmTime")]
        [JsonConverter(typeof(UnixDateTimeConverter))]
        public DateTime DoctorConfirmTime { set; get; }

        [JsonProperty("created")]
        [JsonConverter(typeof(UnixDateTimeConverter))]
        public DateTime CreatedTime { set; get; }
    }
}
