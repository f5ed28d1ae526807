/*
 * Maps one picture record from JSON and adds three flags for client use only; Created is nullable,
 * so a missing or null timestamp stays null.
 */
using System;
using Newtonsoft.Json;
using PostOp.Shared.Helpers;

namespace PostOp.Shared.Models
{
    public class Picture
    {
        [JsonProperty("pictureId")]
        public Int64 PictureId { get; set; }

        [JsonProperty("pictureUrl")]
        public string Url { get; set; }

        [JsonProperty("created")]
        [JsonConverter(typeof(UnixDateTimeConverter))]
        public DateTime? Created { get; set; }

        [JsonProperty("userId")]
        public Int64 UserId { set; get; }

        [JsonProperty("category")]
        public string Category { set; get; }

        /// <summary>
        /// Hidden is a public field, not a property; JsonIgnore keeps it and the two flags below
        /// out of the JSON.
        /// </summary>
        [JsonIgnore]
        public bool Hidden = false;

        [JsonIgnore]
        public bool IsSelected { get; set; }

        [JsonIgnore]
        public bool IsAdd { get; set; }
    }
}
