/*
 * Pairs a server message with a nested Account whose five fields are all strings, so status and
 * flag values are kept as raw text rather than parsed into numbers or booleans.
 */
using Newtonsoft.Json;

namespace PostOp.Shared.Models
{
    /// <summary>
    /// BW VOIP 登录相应信息（从服务器返回得到）
    /// </summary>
    public partial class SupportInfo
    {
        [JsonProperty("message")]
        public string Message { get; set; }
        [JsonProperty("account")]
        public Account Account { get; set; }
    }

    /// <summary>
    /// Account is a separate top-level class that the account key deserializes into.
    /// </summary>
    public class Account
    {
        [JsonProperty("status")]
        public string Status { get; set; }
        [JsonProperty("subAccountSid")]
        public string SubAccountSid { get; set; }
        [JsonProperty("subToken")]
        public string SubToken { get; set; }
        [JsonProperty("voipAccount")]
        public string VoipAccount { get; set; }
        [JsonProperty("disturbFlag")]
        public string DisturbFlag { get; set; }
    }
}
