/*
 * Plain data model for an advertisement read from or written to JSON. Newtonsoft.Json maps the
 * lower camel-case keys onto the properties, and the creation time goes through
 * UnixDateTimeConverter instead of the default date handling.
 */
using System;
using Newtonsoft.Json;
using PostOp.Shared.Helpers;


namespace PostOp.Shared.Models
{
    public class Advertisement
    {
        /// <summary>
        /// The constructor sets nothing, so the strings start null and Duration starts at 0 until
        /// deserialization or the caller fills them.
        /// </summary>
        public Advertisement()
        {
        }

        /// <summary>
        /// 广告名称
        /// </summary>
        [JsonProperty("name")]
        public string Name { get; set; }

        /// <summary>
        /// 广告内容
        /// </summary>
        [JsonProperty("content")]
        public string Content { get; set; }

        /// <summary>
        /// 广告图片url
        /// </summary>
        [JsonProperty("picUrl")]
        public string PicUrl { get; set; }

        /// <summary>
        /// 跳转链接url
        /// </summary>
        [JsonProperty("linkUrl")]
        public string LinkUrl { get; set; }

        /// <summary>
        /// 持续时长
        /// </summary>
        [JsonProperty("duration")]
        public int Duration { get; set; }

        /// <summary>
        /// 创建时间
        /// </summary>
        [JsonProperty("createdTime")]
        [JsonConverter(typeof(UnixDateTimeConverter))]
        public DateTime CreatedTime { get; set; }

    }
}
