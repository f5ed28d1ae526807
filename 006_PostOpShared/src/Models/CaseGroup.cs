/*
 * Holds one case record as read from JSON by Newtonsoft.Json. Each field is exposed through a
 * setter that ignores a value equal to the current one and otherwise stores it and raises
 * PropertyChanged, so bound views refresh only on real changes. The three DateTime properties pass
 * through UnixDateTimeConverter. Tags and IsFavorite share state: a tag with Id 1 marks the case
 * as a favorite. Setting Tags recomputes the flag, and setting IsFavorite adds or removes that tag
 * in the current list. IsFavorite is excluded from JSON, so the favorite state is serialized only
 * as part of Tags.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json;
using PostOp.Shared.Helpers;

namespace PostOp.Shared.Models
{
    public class CaseGroup : System.ComponentModel.INotifyPropertyChanged
    {
        [JsonProperty("tags")]
        public List<Tag> Tags
        {
            get { return tags; }
            set
            {
                // The comparison is by reference. Assigning a different list with the same tags
                // still raises the event and rescans, while editing the current list in place
                // raises nothing.
                if (tags == value)
                {
                    return;
                }

                tags = value;

                OnPropertyChanged(nameof(Tags));

                // The flag is recomputed from scratch for each new list. A null list, or one
                // without a tag of Id 1, leaves it false; for example, tags with Ids 3 and 1 set
                // it true. The setter writes the backing field directly, so no IsFavorite change
                // is raised and the IsFavorite setter's list edits do not run.
                isFavorite = false;

                if (tags != null)
                {
                    foreach (var t in tags)
                    {
                        if (t.Id == 1)
                        {
                            isFavorite = true;
                        }
                    }
                }
            }
        }

        [JsonProperty("id")]
        public int Id
        {
            get { return id; }
            set
            {
                if (id == value)
                {
                    return;
                }

                id = value;

                OnPropertyChanged(nameof(Id));
            }
        }

        [JsonProperty("patientId")]
        public int? PatientId
        {
            get { return patientId; }
            set
            {
                // Equals(object, object) boxes both nullable values. Two nulls compare equal, so
                // assigning null over null raises nothing.
                if (Equals(patientId, value))
                {
                    return;
                }

                patientId = value;

                OnPropertyChanged(nameof(PatientId));
            }
        }

        [JsonProperty("firstDiagnosis")]
        public string FirstDiagnosis
        {
            get { return firstDiagnosis; }
            set
            {
                // The static string.Equals is ordinal and handles null. Null equals null, but null
                // and an empty string differ, so switching between them raises a change.
                if (string.Equals(firstDiagnosis, value))
                {
                    return;
                }

                firstDiagnosis = value;
                OnPropertyChanged(nameof(FirstDiagnosis));
            }
        }

        /// <summary>
        /// OperationDate holds the parsed date, and OperationDateDisplay carries its own string
        /// from the JSON. Neither setter updates the other, so each must be assigned on its own.
        /// </summary>
        [JsonProperty("operationDate")]
        [JsonConverter(typeof(UnixDateTimeConverter))]
        public DateTime? OperationDate
        {
            get { return operationDate; }
            set
            {
                if (Equals(operationDate, value))
                {
                    return;
                }

                operationDate = value;
                OnPropertyChanged(nameof(OperationDate));
            }
        }

        [JsonProperty("operationDateDisplay")]
        public string OperationDateDisplay
        {
            get { return operationDateDisplay; }
            set
            {
                if (string.Equals(operationDateDisplay, value))
                {
                    return;
                }

                operationDateDisplay = value;
                OnPropertyChanged(nameof(OperationDateDisplay));
            }
        }

        [JsonProperty("operationNames")]
        public string OperationNames
        {
            get { return operationNames; }
            set
            {
                if (string.Equals(operationNames, value))
                {
                    return;
                }

                operationNames = value;
                OnPropertyChanged(nameof(OperationNames));
            }
        }

        [JsonProperty("medicalStatus")]
        public int MedicalStatus
        {
            get { return medicalStatus; }
            set
            {
                if (medicalStatus == value)
                {
                    return;
                }

                medicalStatus = value;
                OnPropertyChanged(nameof(MedicalStatus));
            }
        }

        [JsonProperty("createdTime")]
        [JsonConverter(typeof(UnixDateTimeConverter))]
        public DateTime? CreatedTime
        {
            get { return createdTime; }
            set
            {
                if (Equals(createdTime, value))
                {
                    return;
                }

                createdTime = value;
                OnPropertyChanged(nameof(CreatedTime));
            }
        }

        /// <summary>
        /// Like OperationDateDisplay, this is independent text and does not follow later changes to
        /// CreatedTime.
        /// </summary>
        [JsonProperty("createdTimeDisplay")]
        public string CreatedTimeDisplay
        {
            get { return createdTimeDisplay; }
            set
            {
                if (string.Equals(createdTimeDisplay, value))
                {
                    return;
                }

                createdTimeDisplay = value;
                OnPropertyChanged(nameof(CreatedTimeDisplay));
            }
        }

        [JsonProperty("instanceStatus")]
        public FollowupStatus InstanceStatus
        {
            get { return instanceStatus; }
            set
            {
                if (instanceStatus == value)
                {
                    return;
                }

                instanceStatus = value;
                OnPropertyChanged(nameof(InstanceStatus));
            }
        }

        [JsonProperty("userName")]
        public string UserName
        {
            get { return userName; }
            set
            {
                if (string.Equals(userName, value))
                {
                    return;
                }

                userName = value;
                OnPropertyChanged(nameof(UserName));
            }
        }

        [JsonProperty("userPhoto")]
        public string UserPhoto
        {
            get { return userPhoto; }
            set
            {
                if (string.Equals(userPhoto, value))
                {
                    return;
                }

                userPhoto = value;
                OnPropertyChanged(nameof(UserPhoto));
            }
        }

        [JsonProperty("patientName")]
        public string PatientName
        {
            get { return patientName; }
            set
            {
                if (string.Equals(patientName, value))
                {
                    return;
                }

                patientName = value;
                OnPropertyChanged(nameof(PatientName));
            }
        }

        [JsonProperty("patientBirthday")]
        [JsonConverter(typeof(UnixDateTimeConverter))]
        public DateTime? PatientBirthday
        {
            get { return patientBirthday; }
            set
            {
                if (Equals(patientBirthday, value))
                {
                    return;
                }

                patientBirthday = value;
                OnPropertyChanged(nameof(PatientBirthday));
            }
        }

        [JsonProperty("patientSex")]
        public SexType PatientSex
        {
            get { return patientSex; }
            set 
            {
                if (patientSex == value)
                {
                    return;
                }

                patientSex = value;
                OnPropertyChanged(nameof(PatientSex));
            }
        }

        [JsonProperty("patientAge")]
        public int PatientAge
        {
            get { return patientAge; }
            set 
            {
                if (patientAge == value)
                {
                    return;
                }

                patientAge = value;
                OnPropertyChanged(nameof(PatientAge));
            }
        }

        /// <summary>
        /// This value is kept as the received text with no converter, unlike the DateTime
        /// properties above.
        /// </summary>
        [JsonProperty("postOperationDate")]
        public string PostOperationDate
        {
            get { return postOperationDate; }
            set 
            {
                if (string.Equals(postOperationDate, value))
                {
                    return;
                }

                postOperationDate = value;
                OnPropertyChanged(nameof(PostOperationDate));
            }
        }

        /// <summary>
        /// The JSON key is patientPhone even though the property is PatientMobile. Renaming the key
        /// here breaks the mapping from existing JSON.
        /// </summary>
        [JsonProperty("patientPhone")]
        public string PatientMobile
        {
            get { return patientMobile; }
            set
            {
                if (string.Equals(patientMobile, value))
                {
                    return;
                }

                patientMobile = value;
                OnPropertyChanged(nameof(PatientMobile));
            }
        }

        [JsonProperty("teamId")]
        public long TeamId
        {
            get { return teamId; }
            set
            {
                if (teamId == value)
                {
                    return;
                }

                teamId = value;
                OnPropertyChanged(nameof(TeamId));
            }
        }

        [JsonProperty("teamGroups")]
        public List<TeamGroup> TeamGroups
        {
            get { return teamGroups; }
            set 
            {
                // Like Tags, this uses reference comparison, so only assigning a different list
                // object raises the event.
                if (teamGroups == value)
                {
                    return;
                }

                teamGroups = value;

                OnPropertyChanged(nameof(TeamGroups));
            }
        }

        /// <summary>
        /// The serializer skips this property. After deserialization its value comes from the Tags
        /// setter, which runs when the serializer assigns a new list.
        /// </summary>
        [JsonIgnore]
        public bool IsFavorite
        {
            get { return isFavorite; }
            set
            {
                if (isFavorite == value)
                {
                    return;
                }

                isFavorite = value;

                // The event fires before the tag list is edited, so a handler that reads Tags at
                // this point still sees the old contents.
                OnPropertyChanged(nameof(IsFavorite));

                if (tags == null)
                {
                    // A missing list is created so the favorite tag can be added. It is stored in
                    // the field directly, so no Tags change event is raised for it.
                    tags = new List<Tag>();
                }

                // Only the first tag with Id 1 is found. If the list holds two, clearing the flag
                // removes one and the other stays, although the flag reads false.
                var t = tags.FirstOrDefault(t1 => t1.Id == 1);

                if (IsFavorite)
                {
                    if (t == null)
                    {
                        // The list is edited in place, so any code holding the same List reference
                        // sees the change. For example, tags with Ids 4 and 7 plus IsFavorite =
                        // true yields Ids 4, 7 and 1.
                        tags.Add(new Tag{ Id = 1 });
                    }
                }
                else
                {
                    if (t != null)
                    {
                        tags.Remove(t);
                    }
                }
            }
        }

        [JsonProperty("attendanceStatus")]
        public AttendanceStatus AttendanceStatus
        {
            get { return attendanceStatus; }
            set
            {
                if (attendanceStatus == value)
                {
                    return;
                }

                attendanceStatus = value;

                OnPropertyChanged(nameof(AttendanceStatus));
            }
        }

        /// <summary>
        /// The attribute applies to the event's backing delegate field, so subscribers are skipped
        /// by serializers that honor NonSerialized.
        /// </summary>
        [field: NonSerialized]
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// The handler is copied into a local before the null check, so an unsubscribe on another
        /// thread between the check and the call cannot cause a null dereference. The method is
        /// virtual so a subclass can intercept every notification raised by the setters.
        /// </summary>
        public virtual void OnPropertyChanged(string propertyName)
        {
            var pc = PropertyChanged;

            if (pc != null)
            {
                pc(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }

        /// <summary>
        /// Each backing field is written only by its own setter, except tags and isFavorite, which
        /// the Tags and IsFavorite setters also update for each other.
        /// </summary>
        private List<Tag> tags;
        private int id;
        private int? patientId;
        private string firstDiagnosis;
        private DateTime? operationDate;
        private string operationDateDisplay;
        private string operationNames;
        private int medicalStatus;
        private DateTime? createdTime;
        private string createdTimeDisplay;
        private FollowupStatus instanceStatus;
        private string userName;
        private string userPhoto;
        private string patientName;
        private DateTime? patientBirthday;
        private SexType patientSex;
        private int patientAge;
        private string postOperationDate;
        private string patientMobile;
        private long teamId;
        private List<TeamGroup> teamGroups;
        private bool isFavorite;
        private AttendanceStatus attendanceStatus;
    }
}
