// Part of the PostOpServer stand-in (see Program.cs): the customer-support conversations that a
// patient opens from the chat settings ("联系客服"), one per patient, kept for the process's life.
using System.Collections.Generic;

namespace PostOpServer
{
    public partial class Store
    {
        /// <summary>The support conversation's connection id, by the patient's account id.</summary>
        public readonly Dictionary<long, long> SupportConversations = new Dictionary<long, long>();
    }
}
