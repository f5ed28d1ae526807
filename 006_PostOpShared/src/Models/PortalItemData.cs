/*
 * Carries one portal entry as read from JSON: a doctor, follow-up tasks, recovery progress, a
 * case, a chat group and status values. Each setter ignores an assignment equal to the current
 * value and otherwise stores it and raises PropertyChanged with the property's name. No property
 * is derived from another, so each setter changes only its own field.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace PostOp.Shared.Models
{
    public class PortalItemData : System.ComponentModel.INotifyPropertyChanged
    {
        [JsonProperty("doctor")]
        public Doctor Doctor
        {
            get { return doctor; }
            set
            {
                // Doctor, Case and ChatGroup are compared with ==, which is reference equality
                // unless those types overload it. In that case an equivalent but distinct object
                // still raises a change.
                if (doctor == value)
                {
                    return;
                }

                doctor = value;
                OnPropertyChanged(nameof(Doctor));
            }
        }

        /// <summary>
        /// The JSON key is the singular task while the property is Tasks, so renaming either side
        /// needs care.
        /// </summary>
        [JsonProperty("task")]
        public List<FollowupTask> Tasks
        {
            get { return tasks; }
            set
            {
                // This is a reference comparison: adding to or removing from the current list
                // raises no Tasks notification.
                if (tasks == value)
                {
                    return;
                }

                tasks = value;

                OnPropertyChanged(nameof(Tasks));
            }
        }

        [JsonProperty("recoveryPercent")]
        public float RecoveryPercent
        {
            get { return recoveryPercent; }
            set 
            {
                // This is an exact float comparison. Assigning 0.5 over 0.5 is skipped, but NaN
                // never equals itself, so assigning NaN always raises the event.
                if (recoveryPercent == value)
                {
                    return;
                }

                recoveryPercent = value;
                OnPropertyChanged(nameof(RecoveryPercent));
            }
        }

        [JsonProperty("recoveryDisplay")]
        public string RecoveryDisplay
        {
            get { return recoveryDisplay; }
            set 
            {
                if (string.Equals(recoveryDisplay, value))
                {
                    return;
                }

                recoveryDisplay = value;
                OnPropertyChanged(nameof(RecoveryDisplay));
            }
        }

        [JsonProperty("toFillNumber")]
        public int ToFillNumber
        {
            get { return toFillNumber; }
            set 
            {
                if (toFillNumber == value)
                {
                    return;
                }

                toFillNumber = value;
                OnPropertyChanged(nameof(ToFillNumber));
            }
        }

        /// <summary>
        /// The property is exposed as Case under the JSON key case but stored in the field
        /// patientCase.
        /// </summary>
        [JsonProperty("case")]
        public Case Case
        {
            get { return patientCase; }
            set 
            {
                if (patientCase == value)
                {
                    return;
                }

                patientCase = value;
                OnPropertyChanged(nameof(Case));
            }
        }

        [JsonProperty("recoveryLevel")]
        public RecoveryLevel Level
        {
            get { return level; }
            set
            {
                if (level == value)
                {
                    return;
                }

                level = value;
                OnPropertyChanged(nameof(Level));
            }
        }

        /// <summary>
        /// The value is read from the JSON key flag, not status.
        /// </summary>
        [JsonProperty("flag")]
        public PortalItemDataStatus Status
        {
            get { return status; }
            set
            {
                if (status == value)
                {
                    return;
                }

                status = value;

                OnPropertyChanged(nameof(Status));
            }
        }

        [JsonProperty("teamPatientId")]
        public int TeamPatientId
        {
            get { return teamPatientId; }
            set
            {
                if (teamPatientId == value)
                {
                    return;
                }

                teamPatientId = value;

                OnPropertyChanged(nameof(TeamPatientId));
            }
        }

        [JsonProperty("chatGroup")]
        public ChatGroup ChatGroup
        {
            get { return chatGroup; } 
            set 
            {
                if (chatGroup == value)
                {
                    return;
                }

                chatGroup = value;

                OnPropertyChanged(nameof(ChatGroup));
            }
        }

        [field: System.NonSerialized]
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// The handler is copied into a local so that it cannot become null between the check and
        /// the call if the last subscriber leaves.
        /// </summary>
        public virtual void OnPropertyChanged(string propertyName)
        {
            var pc = PropertyChanged;

            if (pc != null)
            {
                pc(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }

        private Doctor doctor;
        private List<FollowupTask> tasks;
        private float recoveryPercent;
        private string recoveryDisplay;
        private int toFillNumber;
        private Case patientCase;
        private RecoveryLevel level;
        private PortalItemDataStatus status;
        private int teamPatientId;
        private ChatGroup chatGroup;
    }
}
