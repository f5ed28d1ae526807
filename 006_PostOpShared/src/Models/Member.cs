using Newtonsoft.Json;

namespace PostOp.Shared.Models
{
    /// <summary>
    /// The chat member profile of the signed-in user: the IM account the app logs in with.
    /// </summary>
    public class Member
    {
        [JsonProperty("voipAccount")]
        public string VoipAccount { get; set; }

        [JsonProperty("voipPwd")]
        public string VoipPwd { get; set; }

        [JsonProperty("subAccountSid")]
        public string SubAccountSid { get; set; }

        [JsonProperty("subToken")]
        public string SubToken { get; set; }
    }
}
