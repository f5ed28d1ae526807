/*
 * Holds one handling record. Its Id raises PropertyChanged. The comment, report date, patient
 * visibility, tags and attachments are plain auto-properties, so changing any of them raises no
 * event.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using Newtonsoft.Json;

namespace PostOp.Shared.Models
{
    /// <summary>
    /// A handling (work-log) record of a case.
    /// </summary>
    public class HandlingRecord : INotifyPropertyChanged
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private long _id;

        [JsonProperty("id")]
        public long Id
        {
            get { return _id; }
            set
            {
                if (Equals(_id, value))
                {
                    return;
                }
                _id = value;
                OnPropertyChanged("Id");
            }
        }

        [JsonProperty("recordComment")]
        public string RecordComment { get; set; }

        [JsonProperty("reportDate")]
        public DateTime? ReportDate { get; set; }

        /// <summary>
        /// Stays false when the JSON has no isPatientVisible key.
        /// </summary>
        [JsonProperty("isPatientVisible")]
        public bool IsPatientVisible { get; set; }

        /// <summary>
        /// Both lists stay null unless the JSON supplies them, so readers must check for null
        /// before iterating.
        /// </summary>
        [JsonProperty("tags")]
        public List<Tag> Tags { get; set; }

        [JsonProperty("attachments")]
        public List<Attachment> Attachments { get; set; }

        public event PropertyChangedEventHandler PropertyChanged;

        public virtual void OnPropertyChanged(string propertyName)
        {
            var handler = PropertyChanged;
            if (handler != null)
            {
                handler(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
