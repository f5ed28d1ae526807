/*
 * Plain data classes for the follow-up screens: a patient case, one month of follow-up tasks, a
 * single task with its questions and guide, check-in counters, and a team to apply to. Most
 * properties outside PatientCase carry a Newtonsoft.Json JsonProperty attribute that ties them to
 * a camelCase key. Because the key string, not the C# name, sets the wire format, renaming a
 * property is harmless, while editing an attribute's string changes what is read and written.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace PostOp.Shared.Models
{
    /// <summary>
    /// Carries no JsonProperty attributes, so Newtonsoft.Json reads and writes it under the
    /// property names exactly as written, in PascalCase.
    /// </summary>
    public class PatientCase
    {
        public PatientCase()
        {

        }
        public int Id { get; set; }
        public int PatientId { get; set; }
        public string UserName { get; set; }
        public string FirstDiagnosis { get; set; }
        public string OperationNames { get; set; }
        public FollowupStatus Status { get; set; }

        public string Display { get; set; }
    }

    /// <summary>
    /// One month of the follow-up schedule with its task list; Month and CurrentMonth are plain
    /// strings, not dates, so comparing them is a text comparison.
    /// </summary>
    public class PatientFollowupTask
    {
        public PatientFollowupTask()
        {

        }

        [JsonProperty("preUrl")]
        public string PreUrl
        {
            get; set;
        }

        [JsonProperty("nextUrl")]
        public string NextUrl { get; set; }

        [JsonProperty("isCurrent")]
        public bool IsCurrent { get; set; }

        [JsonProperty("month")]
        public string Month { get; set; }

        [JsonProperty("currentMonth")]
        public string CurrentMonth { get; set; } 
      
        [JsonProperty("tasks")]
        public List<FollowupTask> Tasks { get; set; }
    }
    public class FollowupTask
    {
        public FollowupTask()
        {

        }

        [JsonProperty("taskId")]
        public long TaskId { get; set; }

        [JsonProperty("category")]
        public string Category { get; set; }

        /// <summary>
        /// The JSON key is categoryType while the C# name is FollowupItemType;
        /// FollowupItemDetailViewModel copies this value into CategoryIndex of its placeholder
        /// detail.
        /// </summary>
        [JsonProperty("categoryType")]
        public FollowupItemType FollowupItemType { get; set; }

        [JsonProperty("title")]
        public string Title { get; set; }

        [JsonProperty("weight")]
        public int Weight { get; set; }

        /// <summary>
        /// Bound to the JSON key created, not isCreated.
        /// </summary>
        [JsonProperty("created")]
        public bool IsCreated { get; set; }

        [JsonProperty("dateDisplay")]
        public string DateDisplay { get; set; }

        [JsonProperty("content")]
        public List<PatientFeedbackQuestion> Content { get; set; }

        /// <summary>
        /// Has no JsonProperty attribute, so it travels under the key IsPatientCustom as written.
        /// </summary>
        public bool IsPatientCustom { get; set; }

        /// <summary>
        /// The JSON key is the plural guides, but it maps to a single FollowupGuide object, whose
        /// reference the view model copies into its placeholder detail.
        /// </summary>
        [JsonProperty("guides")]
        public FollowupGuide FollowupGuide{ get; set; }

    }

    public class CheckIn
    {
        public CheckIn()
        {

        }

        [JsonProperty("isFirstCheckIn")]
        public bool IsFirstCheckIn { get; set; }
       
        [JsonProperty("reassureCount")]
        public int ReassureCount { get; set; }
       
        [JsonProperty("tomorrowReassureCount")]
        public int TomorrowReassureCount { get; set; }
        
        [JsonProperty("reassureTotalCount")]
        public int ReassureTotalCount { get; set; }
      
        [JsonProperty("reassureRanking")]
        public int ReassureRanking { get; set; }
    }



    public class ApplyTeam
    {
        public ApplyTeam()
        { }

        [JsonProperty("teamId")]
        public long TeamId { get; set; }

        [JsonProperty("teamCode")]
        public long TeamCode { get; set; }

        [JsonProperty("hospitalName")]
        public string HospitalName { get; set; }

        [JsonProperty("departmentName")]
        public string DepartmentName { get; set; }

        [JsonProperty("teamName")]
        public string TeamName { get; set; }

        [JsonProperty("leaderName")]
        public string LeaderName { get; set; }

        [JsonProperty("leaderPhoto")]
        public string LeaderPhoto { get; set; }
    }
}
