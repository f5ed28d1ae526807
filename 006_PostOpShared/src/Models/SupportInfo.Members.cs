using Newtonsoft.Json;

namespace PostOp.Shared.Models
{
    /// <summary>
    /// The support conversation the patient chats in (its connection id), handed to
    /// SupportChatViewModel.
    /// </summary>
    public partial class SupportInfo
    {
        [JsonProperty("supportId")]
        public int SupportId { get; set; }
    }
}
