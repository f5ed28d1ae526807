/*
 * Holds one day's treating counts for a doctor as plain auto-properties filled from JSON. None of
 * them raises a change notification, so bindings are not told about later edits.
 */
using System;
using Newtonsoft.Json;

namespace PostOp.Shared.Models
{
    /// <summary>
    /// A day of the doctor's treating data (clinic, admissions, operations, ...).
    /// </summary>
    public class DoctorTreatingData
    {
        [JsonProperty("id")]
        public long Id { get; set; }

        [JsonProperty("doctorId")]
        public long DoctorId { get; set; }

        /// <summary>
        /// A plain DateTime, read with the serializer's default date handling rather than the Unix
        /// converter the doctor models use. If the key is missing, the property stays at
        /// DateTime.MinValue.
        /// </summary>
        [JsonProperty("recordDate")]
        public DateTime RecordDate { get; set; }

        [JsonProperty("clinicNumber")]
        public long ClinicNumber { get; set; }

        [JsonProperty("admissionNumber")]
        public long AdmissionNumber { get; set; }

        [JsonProperty("operationNumber")]
        public long OperationNumber { get; set; }

        [JsonProperty("dischargedNumber")]
        public long DischargedNumber { get; set; }
    }
}
