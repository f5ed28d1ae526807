using System;
using System.Diagnostics;
using Newtonsoft.Json;
using PostOp.Shared.Helpers;

namespace PostOp.Shared.Models
{
    /// <summary>
    /// When the group's conversation started; a session stored for the group
    /// (ChatSettingViewModel) takes it as its creation time.
    /// </summary>
    public partial class ChatGroup
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        DateTime? _startTime;
        [JsonProperty("startTime")]
        [JsonConverter(typeof(UnixDateTimeConverter))]
        public DateTime? StartTime
        {
            get { return _startTime; }
            set
            {
                if (_startTime == value)
                    return;

                _startTime = value;
                OnPropertyChanged("StartTime");
            }
        }
    }
}
