/*
 * Holds one chat message from JSON. The key "message" fills Msg, and messageTime goes through
 * UnixDateTimeConverter into a non-nullable DateTime.
 */
using Newtonsoft.Json;
using System;
using PostOp.Shared.Helpers;
using PostOp.Shared.ViewModels;


namespace PostOp.Shared.Models
{
    public class Message
    {
        public Message()
        {
        }

        [JsonProperty("userType")]
        public UserType UserType { get; set; }

        [JsonProperty("userName")]
        public string UserName { get; set; }

        [JsonProperty("message")]
        public string Msg { get; set; }

        [JsonProperty("messageTime")]
        [JsonConverter(typeof(UnixDateTimeConverter))]
        public DateTime MessageTime { get; set; }
    }

}
