using System;

namespace Mirolor.XCore.IM.Models
{
    /// <summary>
    /// A session to store through IIMStorageService.SetSession: its members (ids joined in one
    /// string), type, thread id and the time it was created.
    /// </summary>
    public class IMStorageData
    {
        public string MemberIds { get; set; }

        public int SessionType { get; set; }

        public long SessionThreadId { get; set; }

        public DateTime? CreatedTime { get; set; }
    }
}
