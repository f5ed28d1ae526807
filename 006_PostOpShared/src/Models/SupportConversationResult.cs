using Newtonsoft.Json;

namespace PostOp.Shared.Models
{
    /// <summary>
    /// The answer to starting a support conversation: the conversation, or no data and the
    /// server's message saying why.
    /// </summary>
    public class SupportConversationResult
    {
        [JsonProperty("data")]
        public MessageData Data { get; set; }

        [JsonProperty("message")]
        public string Message { get; set; }
    }
}
