/*
 * Builds and sends the requests for the doctor follow-up web API. Each public method turns its
 * arguments into a relative path, an HTTP verb and a list of "name=value" strings. It passes them
 * to CreateRequest, CreateRequestWithBody or one of the file-request builders that
 * DoctorBaseWebService supplies, then returns the task from ExecuteWithToken, typed to the
 * expected response. Structured payloads go in the request body, either as JSON from JsonConvert
 * or as template text from the caller. None of the methods reads or writes a field of its own and
 * each call builds a fresh request, so they can be called in any order. Many operations come in
 * pairs that hit the same endpoint: long and int overloads, or a direct call and a Task.Run
 * wrapper.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Newtonsoft.Json;
using PostOp.Shared;
using PostOp.Shared.Models;
using PostOp.Core.Services;
using Mirolor.XCore.Web;
using PostOp.Shared.ViewModels.Doctors;

namespace PostOp.Core
{
    public partial class DoctorFollowupService : DoctorBaseWebService, IDoctorFollowupService
    {
        /// <summary>
        /// Overrides the base member that asks for this service's fixed path string. Only the
        /// string is supplied here; DoctorBaseWebService decides how it is used together with the
        /// relative paths passed to CreateRequest below.
        /// </summary>
        protected override string MethodPath
        {
            get { return "/services/v2/dr/fup"; }
        }

        /// <summary>
        /// 根据手机号获取病例列表
        /// </summary>
        /// <param name="mobile"></param>
        /// <returns></returns>
        public Task<List<Case>> GetCaseListByMobile(string mobile)
        {
            // The mobile number is appended as it is. Because C# string concatenation treats null
            // as empty, a null mobile sends a bare "mobile=". GetCaseListByMobileAsync sends the
            // same request.
            var request = CreateRequest("/case/list/byMobile", Method.GET, "mobile=" + mobile);
            return ExecuteWithToken<List<Case>>(request);
        }

        /// <summary>
        /// This long-id overload also carries vital signs. Unlike the int overload further down, it
        /// puts the JSON of generalPhysicalSigns in the request body, while the scalar fields stay
        /// as name=value parameters.
        /// </summary>
        public Task<HandlingRecord> CreateHandling(long caseId, string tagIds, string attachmentIds,
            string comment, string reportDate, bool isPatientVisible, List<GeneralPhysicalSigns> generalPhysicalSigns)
        {
            // The bool is appended through its default ToString, so it reads "True" or "False"
            // with a capital letter. A null tagIds, attachmentIds, comment or reportDate sends its
            // key with an empty value; the key is never dropped.
            var request = CreateRequest("/handling", Method.POST, "caseId=" + caseId,
                "tagIds=" + tagIds, "attachmentIds=" + attachmentIds,
                "recordComment=" + comment, "reportDate=" + reportDate, "isPatientVisible=" + isPatientVisible);
            // Body is set after CreateRequest returns and before ExecuteWithToken is handed the
            // request. Newtonsoft serializes a null list as the text null and an empty list as [].
            request.Body = JsonConvert.SerializeObject(generalPhysicalSigns);
            return ExecuteWithToken<HandlingRecord>(request);
        }

        /// <summary>
        /// Same payload shape as CreateHandling(long, ...), but it targets an existing record by
        /// recordId and sends PUT to the same /handling path.
        /// </summary>
        public Task<HandlingRecord> UpdateHandling(long recordId, string tagIds,string attachmentIds,
            string comment, string reportDate, bool isPatientVisible, List<GeneralPhysicalSigns> generalPhysicalSigns)
        {
            var request = CreateRequest("/handling", Method.PUT, "recordId=" + recordId,
                "tagIds=" + tagIds, "attachmentIds=" + attachmentIds,
                "recordComment=" + comment, "reportDate=" + reportDate, "isPatientVisible=" + isPatientVisible);
            request.Body = JsonConvert.SerializeObject(generalPhysicalSigns);
            return ExecuteWithToken<HandlingRecord>(request);
        }

        /// <summary>
        /// Replaces only the attachment list of a record, through the /handling/attachment
        /// sub-path. A caller passing an int recordId binds to the int overload further down
        /// instead, which sends the same request.
        /// </summary>
        public Task<HandlingRecord> UpdateHandling(long recordId, string attachmentIds)
        {
            var request = CreateRequest("/handling/attachment", Method.PUT, "recordId=" + recordId,
                "attachmentIds=" + attachmentIds);
            return ExecuteWithToken<HandlingRecord>(request);
        }

        /// <summary>
        /// An int recordId binds to GetHandling(int) further down, and a long binds here; both send
        /// the same GET /handling.
        /// </summary>
        public Task<HandlingRecord> GetHandling(long recordId)
        {
            var request = CreateRequest("/handling", Method.GET, "recordId=" + recordId);
            return ExecuteWithToken<HandlingRecord>(request);
        }

        /// <summary>
        /// The reply is returned as a plain string. DeleteHandlingAsync(int) below sends the same
        /// DELETE.
        /// </summary>
        public Task<string> DeleteHandlingAsync(long recordId)
        {
            var request = CreateRequest("/handling", Method.DELETE, "recordId=" + recordId);
            return ExecuteWithToken<string>(request);
        }
        public Task<string> PublishInstance(long caseId, long templateId, string template)
        {
            // The template string goes to CreateRequestWithBody as the body, with caseId and
            // templateId as parameters. It is not run through JsonConvert, so the caller supplies
            // the final text.
            var request = CreateRequestWithBody("/instance/publish", Method.POST, template, "caseId=" + caseId, "templateId=" + templateId);
            return ExecuteWithToken<string>(request);
        }

        public Task<List<string>> GetPhraseListAsync()
        {
            // Sends the same GET /case/getItemList as GetShortPhrasesAsync; both read a plain list
            // of strings.
            var request = CreateRequest("/case/getItemList", Method.GET);
            return ExecuteWithToken<List<string>>(request);
        }

        public Task<Case> GetCase(long caseId)
        {
            // Long-id form of GetCaseAsync(int); both send GET /case with caseId.
            var request = CreateRequest("/case", Method.GET, "caseId=" + caseId);
            return ExecuteWithToken<Case>(request);
        }

        public Task<List<Case>> GetCaseListByMobileAsync(string mobile)
        {
            var request = CreateRequest("/case/list/byMobile", Method.GET, "mobile=" + mobile);
            return ExecuteWithToken<List<Case>>(request);
        }

        public Task<FollowupTaskDetail> GetTaskDetailAsync(long taskId)
        {
            var request = CreateRequest("/feedback/detail", Method.GET, "taskId=" + taskId);
            return ExecuteWithToken<FollowupTaskDetail>(request);
        }

        public Task<Message> AddMessageAsync(long taskId, string message)
        {
            // The message text is sent as a name=value parameter, not as a body.
            var request = CreateRequest("/feedback/comment", Method.POST, "taskId=" + taskId, "message=" + message);
            return ExecuteWithToken<Message>(request);
        }

        public Task<string> AddFeedbackAsync(long taskId, string tagIds, string comment, string[] path)
        {
            // path.ToList() runs before any request is built. A null array therefore throws
            // ArgumentNullException straight from this call, not as a faulted task. An empty array
            // gives an empty file list, with only the three form fields.
            var request = CreateFileRequestWithForm("/feedback/add", path.ToList(), "taskId=" + taskId, "tagIds=" + tagIds, "comment=" + comment);
            return ExecuteWithToken<string>(request);
        }

        public Task<Dictionary<string, List<PatientsStatistics>>> GetTeamCaseConditionListAsync(long teamId,
            AttendanceStatus? attendanceStatus, bool isFup)
        {
            // Parameters are gathered in a list so that attendanceStatus can be left out
            // completely when it has no value, rather than sent empty.
            var paraList = new List<string>();
            paraList.Add("teamId=" + teamId);
            // The enum is cast to int, so the server gets the member's numeric value, not its
            // name. Renumbering AttendanceStatus changes what is sent.
            if (attendanceStatus.HasValue)
                paraList.Add("attendanceStatus=" + (int) (attendanceStatus.Value));
            // isFup is always sent, as "True" or "False".
            paraList.Add("isFup=" + isFup);

            var request = CreateRequest("/case/statistics/all", Method.GET, paraList.ToArray());
            return ExecuteWithToken<Dictionary<string, List<PatientsStatistics>>>(request);
        }

        public Task<Dictionary<string, long>> GetTotalAndToadyStatisticsAsync(long teamId,
            AttendanceStatus? attendanceStatus, bool isFup, string firstDiagnosis, string operationNames, string circle, string tagIds)
        {
            var paraList = new List<string>();
            paraList.Add("teamId=" + teamId);
            if (attendanceStatus.HasValue)
                paraList.Add("attendanceStatus=" + (int) (attendanceStatus.Value));
            paraList.Add("isFup=" + isFup);

            // Unlike attendanceStatus, these four filters are appended even when null or empty, so
            // every key is always present. For example, a null circle sends "circle=".
            paraList.Add("firstDiagnosis=" + firstDiagnosis);
            paraList.Add("operationNames=" + operationNames);
            paraList.Add("circle=" + circle);
            paraList.Add("tagIds=" + tagIds);
            var request = CreateRequest("/case/allAndToday", Method.GET, paraList.ToArray());
            return ExecuteWithToken<Dictionary<string, long>>(request);
        }

        public Task<PageableDto<Case>> SearchCaseListAsync(long teamId,
            AttendanceStatus? attendanceStatus, bool isFup, string firstDiagnosis, string operationNames,
            string circle, string tagIds, int pageNumber, int pageSize)
        {
            // Builds the same filter list, in the same order, as GetTotalAndToadyStatisticsAsync,
            // then adds paging. A total and a page can therefore be requested with matching
            // filters.
            var paraList = new List<string>();
            paraList.Add("teamId=" + teamId);
            if (attendanceStatus.HasValue)
                paraList.Add("attendanceStatus=" + (int) (attendanceStatus.Value));
            paraList.Add("isFup=" + isFup);

            paraList.Add("firstDiagnosis=" + firstDiagnosis);
            paraList.Add("operationNames=" + operationNames);
            paraList.Add("circle=" + circle);
            paraList.Add("tagIds=" + tagIds);
            // Paging values are passed as given; nothing here keeps pageNumber or pageSize
            // positive.
            paraList.Add("pageNumber=" + pageNumber);
            paraList.Add("pageSize=" + pageSize);

            var request = CreateRequest("/case/list/searchAll", Method.GET, paraList.ToArray());
            return ExecuteWithToken<PageableDto<Case>>(request);
        }

        public Task<Case> AddCaseAsync(Case @case)
        {
            // Each optional date becomes an empty string when null. Otherwise it becomes a
            // four-digit year, two-digit month and two-digit day joined by hyphens, and any time
            // of day is dropped.
            var sBirthDay = string.Empty;
            if (@case.PatientBirthday != null)
                sBirthDay = string.Format("{0:yyyy-MM-dd}", @case.PatientBirthday.Value);
            var strClinicDate = string.Empty;
            if (@case.ClinicDate != null)
                strClinicDate = string.Format("{0:yyyy-MM-dd}", @case.ClinicDate.Value);
            var strAdmissionDate = string.Empty;
            if (@case.AdmissionDate != null)
                strAdmissionDate = string.Format("{0:yyyy-MM-dd}", @case.AdmissionDate.Value);
            var strDischargeDate = string.Empty;
            if (@case.DischargeDate != null)
                strDischargeDate = string.Format("{0:yyyy-MM-dd}", @case.DischargeDate.Value);
            var strOperationDate = string.Empty;
            if (@case.OperationDate != null)
                strOperationDate = string.Format("{0:yyyy-MM-dd}", @case.OperationDate.Value);
            var strTags = string.Empty;
            // Tags become their ids joined by commas. Tags with ids 3 and 7 give "3,7"; an empty
            // list and a null list both leave the value empty.
            if (@case.Tags != null)
                strTags = string.Join(",", @case.Tags.Select(t => t.Id.ToString()).ToList());
            // A missing PatientId is sent as "0" rather than empty, so the patientId key always
            // carries a number.
            var patientId = "0";
            if (@case.PatientId != null)
                patientId = @case.PatientId.ToString();
            // Enum fields (sex, attendanceStatus) go out as int values and IsOperation as True or
            // False. Any string property that is null ends up as an empty value after its = sign.
            // ModifyCaseAsync repeats this list, so a key added here usually needs adding there
            // too.
            var request = CreateRequest("/case/add", Method.POST,
                "patientId=" + patientId,
                "teamId=" + @case.TeamId,
                "patientName=" + @case.PatientName,
                "phone=" + @case.PatientMobile,
                "sex=" + ((int) @case.PatientSex).ToString(),
                "birthday=" + sBirthDay,
                "nation=" + @case.Nation,
                "marriage=" + @case.Marriage,
                "vocation=" + @case.Vocation,
                "work=" + @case.WorkUnit,
                "address=" + @case.Address,
                "emergencyContact=" + @case.EmergencyContact,
                "emergencyMobile=" + @case.EmergencyMobile,
                "hisRemark=" + @case.HisRemark,
                "tagIds=" + strTags,
                "admissionNumber=" + @case.AdmissionNumber,
                "bedNumber=" + @case.BedNumber,
                "firstDiagnosis=" + @case.FirstDiagnosis,
                "firstDiagnosisCode=" + @case.FirstDiagnosisCode,
                "otherDiagnosis=" + @case.OtherDiagnosis,
                "otherDiagnosisCodes=" + @case.OtherDiagnosisCodes,
                "operationNames=" + @case.OperationNames,
                "operationCodes=" + @case.OperationCode,
                "otherParas=" + @case.OtherParas,
                "templateCode=" + @case.TemplateCode,
                "fictitiousName=" + @case.FictitiousName,
                "admissionDate=" + strAdmissionDate,
                "dischargeDate=" + strDischargeDate,
                "operationDate=" + strOperationDate,
                "clinicDate=" + strClinicDate,
                "patientNum=" + @case.PatientNum,
                "idNum=" + @case.IdNum,
                "comment=" + @case.CaseComment,
                "attendanceStatus=" + (int) @case.AttendanceStatus,
                "isOperation=" + @case.IsOperation);
            return ExecuteWithToken<Case>(request);
        }

        public Task<Case> ModifyCaseAsync(Case @case)
        {
            // Same conversion as AddCaseAsync(Case): null dates and tags become empty strings, and
            // a missing PatientId becomes "0".
            var sBirthDay = string.Empty;
            if (@case.PatientBirthday != null)
                sBirthDay = string.Format("{0:yyyy-MM-dd}", @case.PatientBirthday.Value);
            var strClinicDate = string.Empty;
            if (@case.ClinicDate != null)
                strClinicDate = string.Format("{0:yyyy-MM-dd}", @case.ClinicDate.Value);
            var strAdmissionDate = string.Empty;
            if (@case.AdmissionDate != null)
                strAdmissionDate = string.Format("{0:yyyy-MM-dd}", @case.AdmissionDate.Value);
            var strDischargeDate = string.Empty;
            if (@case.DischargeDate != null)
                strDischargeDate = string.Format("{0:yyyy-MM-dd}", @case.DischargeDate.Value);
            var strOperationDate = string.Empty;
            if (@case.OperationDate != null)
                strOperationDate = string.Format("{0:yyyy-MM-dd}", @case.OperationDate.Value);
            var strTags = string.Empty;
            if (@case.Tags != null)
                strTags = string.Join(",", @case.Tags.Select(t => t.Id.ToString()).ToList());
            var patientId = "0";
            if (@case.PatientId != null)
                patientId = @case.PatientId.ToString();
            // The only extra parameter is caseId, taken from @case.Id. It goes first; every other
            // key and its order match AddCaseAsync(Case), sent with PUT to /case/modify.
            var request = CreateRequest("/case/modify", Method.PUT,
                "caseId=" + @case.Id,
                "patientId=" + patientId,
                "teamId=" + @case.TeamId,
                "patientName=" + @case.PatientName,
                "phone=" + @case.PatientMobile,
                "sex=" + ((int) @case.PatientSex).ToString(),
                "birthday=" + sBirthDay,
                "nation=" + @case.Nation,
                "marriage=" + @case.Marriage,
                "vocation=" + @case.Vocation,
                "work=" + @case.WorkUnit,
                "address=" + @case.Address,
                "emergencyContact=" + @case.EmergencyContact,
                "emergencyMobile=" + @case.EmergencyMobile,
                "hisRemark=" + @case.HisRemark,
                "tagIds=" + strTags,
                "admissionNumber=" + @case.AdmissionNumber,
                "bedNumber=" + @case.BedNumber,
                "firstDiagnosis=" + @case.FirstDiagnosis,
                "firstDiagnosisCode=" + @case.FirstDiagnosisCode,
                "otherDiagnosis=" + @case.OtherDiagnosis,
                "otherDiagnosisCodes=" + @case.OtherDiagnosisCodes,
                "operationNames=" + @case.OperationNames,
                "operationCodes=" + @case.OperationCode,
                "otherParas=" + @case.OtherParas,
                "templateCode=" + @case.TemplateCode,
                "fictitiousName=" + @case.FictitiousName,
                "admissionDate=" + strAdmissionDate,
                "dischargeDate=" + strDischargeDate,
                "operationDate=" + strOperationDate,
                "clinicDate=" + strClinicDate,
                "patientNum=" + @case.PatientNum,
                "idNum=" + @case.IdNum,
                "comment=" + @case.CaseComment,
                "attendanceStatus=" + (int) @case.AttendanceStatus,
                "isOperation=" + @case.IsOperation);
            return ExecuteWithToken<Case>(request);
        }

        public Task<List<Tag>> GetTagListAsync()
        {
            // With no arguments, no teamId or tagType filter is sent.
            var request = CreateRequest("/tags", Method.GET);
            return ExecuteWithToken<List<Tag>>(request);
        }

        public Task<List<Tag>> GetTagListAsync(long teamId, TagType type)
        {
            // TagType is sent as its int value, like the other enums in this class.
            var request = CreateRequest("/tags", Method.GET, "teamId=" + teamId, "tagType=" + (int) type);
            return ExecuteWithToken<List<Tag>>(request);
        }

        public Task<Case> SetCaseTagsAsync(long caseId, IList<Tag> tags)
        {
            // Tag ids are joined by commas straight from their Id values, and isEnable is always
            // "1". An empty list sends "tagIds="; a null list makes Select throw
            // ArgumentNullException before any request is made.
            var request = CreateRequest("/case/tags", Method.POST, "caseId=" + caseId, "tagIds=" + string.Join(",", tags.Select(c => c.Id)), "isEnable=" + 1);
            return ExecuteWithToken<Case>(request);
        }

        public Task<FollowupTemplate> GetInstanceTemplate(long caseId)
        {
            // Same GET /instance as GetInstanceAsync(int), but the reply is deserialized to
            // FollowupTemplate instead of returned as a raw string.
            var request = CreateRequest("/instance", Method.GET, "caseId=" + caseId);
            return ExecuteWithToken<FollowupTemplate>(request);
        }

        public Task<string> ModifyInstanceAsync(long caseId, long templateId, string template)
        {
            // PUT counterpart of PublishInstance, on /instance/modify; the template text is the
            // body, unchanged.
            var request = CreateRequestWithBody("/instance/modify", Method.PUT, template, "caseId=" + caseId, "templateId=" + templateId);
            return ExecuteWithToken<string>(request);
        }

        public Task<Tag> AddHandlingTagAsync(long teamId,TagType type,string tagName)
        {
            // Posts to /tag with a TagType. AddTagAsync sends the same three keys from plain ints,
            // while AddHandlingTagAsync(int, string) uses the separate /handling/tag path and
            // sends no tag type.
            var request = CreateRequest("/tag", Method.POST, "teamId=" + teamId,
                "tagType=" + (int) type, "tagName=" + tagName);
            return ExecuteWithToken<Tag>(request);
        }

        public Task<Tag> UpdateHandlingTagAsync(long tagId, string tagName)
        {
            // A long tagId binds here and renames through /tag. An int tagId binds to
            // UpdateHandlingTagAsync(int, string) below, which uses /handling/tag. The declared
            // type of the argument therefore decides the endpoint.
            var request = CreateRequest("/tag", Method.PUT, "tagId=" + tagId,
                "tagName=" + tagName);
            return ExecuteWithToken<Tag>(request);
        }

        public Task<string> DeleteHandlingTagsAsync(string tagIds)
        {
            // tagIds is a comma-separated string built by the caller; it is not split or checked
            // here.
            var request = CreateRequest("/tags", Method.DELETE, "tagIds=" + tagIds);
            return ExecuteWithToken<string>(request);
        }

        public Task<List<Shared.Models.GeneralPhysicalSigns>> GetGeneralPhysicalSignsListAsync()
        {
            var request = CreateRequest("/generalPhysicalSigns", Method.GET);
            return ExecuteWithToken<List<GeneralPhysicalSigns>>(request);
        }
        #region 医生常用短语
        /// <summary>
        /// 医生常用短语
        /// </summary>
        /// <returns></returns>
        public Task<List<string>> GetShortPhrasesAsync()
        {
            // Same request as GetPhraseListAsync.
            var request = CreateRequest("/case/getItemList", Method.GET);
            return ExecuteWithToken<List<string>>(request);
        }
        #endregion

        #region 添加医嘱标签
        public Task<Tag> AddTagAsync(int tagType, int teamId, string tagName)
        {
            // Same POST /tag and keys as AddHandlingTagAsync(long, TagType, string), but tagType
            // arrives as a raw int, so the caller supplies the number directly.
            var request = CreateRequest("/tag", Method.POST, "tagType=" + tagType, "teamId=" + teamId, "tagName=" + tagName);
            return ExecuteWithToken<Tag>(request);
        }
        #endregion

        /// <summary>
        /// 获取病例历史统计数据
        /// </summary>
        /// <returns></returns>
        public Task<CaseStatistics> GetCaseStatisticsHistryAsync()
        {
            // Reads from the same /case/statistics/history path that PutCaseStatisticsHistryAsync
            // writes to with PUT.
            var request = CreateRequest("/case/statistics/history", Method.GET);
            return ExecuteWithToken<CaseStatistics>(request);
        }

        /// <summary>
        /// 新发病例通知
        /// </summary>
        /// <param name="departCategoryId"></param>
        /// <param name="count">新病例数</param>
        /// <returns></returns>
        public Task<CaseStatistics> PutCaseStatisticsHistryAsync(long departCategoryId, long count)
        {
            // Both values are sent as given, with no range check.
            var request = CreateRequest("/case/statistics/history", Method.PUT, "departCategoryId=" + departCategoryId, "count=" + count);
            return ExecuteWithToken<CaseStatistics>(request);
        }

        /// <summary>
        /// 获取病例
        /// </summary>
        /// <param name="caseId"></param>
        /// <returns></returns>
        public Task<Case> GetCaseAsync(int caseId)
        {
            // Int overload of GetCase; both send GET /case.
            var request = CreateRequest("/case", Method.GET, "caseId=" + caseId);
            return ExecuteWithToken<Case>(request);
        }

        /// <summary>
        /// 获取当月、前一个月和前三个月的病例统计数据
        /// </summary>
        /// <param name="doctorId"></param>
        /// <returns></returns>
        public Task<TopFiveStatistics> GetCurrentDoctorStatisticsAsync(int doctorId)
        {
            var request = CreateRequest("/top5/statistics", Method.GET, "doctorId=" + doctorId);
            return ExecuteWithToken<TopFiveStatistics>(request);
        }

        /// <summary>
        /// 转组
        /// </summary>
        /// <param name="caseId"></param>
        /// <param name="teamId"></param>
        /// <returns></returns>
        public Task<string> TransferTeamAsync(long caseId, long teamId)
        {
            // The single caseId is sent under the plural key caseIds, the key TransferCaseAsync
            // fills with a comma list. No teamGroupIds parameter is sent here.
            var request = CreateRequest("/case/transfer", Method.POST, "caseIds=" + caseId, "teamId=" + teamId);
            return ExecuteWithToken<string>(request);
        }

        public Task<Case> GetCaseByTeamIdAndPatientId(long teamId, long patientId)
        {
            var request = CreateRequest("/topCase", Method.GET, "teamId=" + teamId, "patientId=" + patientId);
            return ExecuteWithToken<Case>(request);
        }

        /// <summary>
        /// 添加病例
        /// </summary>
        /// <param name="case"></param>
        /// <param name="isInvite">true为邀请，false不是邀请</param>
        /// <returns></returns>
        public Task<Case> AddCaseAsync(Case @case, bool isInvite)
        {
            // Posts to /case, not /case/add, and sends fewer fields than AddCaseAsync(Case). It
            // has no nation, marriage, vocation, work, address, emergency contact, hisRemark,
            // otherDiagnosis, patientNum or idNum keys, but adds groupIds and isInvite.
            var strBirthday = string.Empty;
            if (@case.PatientBirthday != null)
                strBirthday = string.Format("{0:yyyy-MM-dd}", @case.PatientBirthday.Value);
            var strClinicDate = string.Empty;
            if (@case.ClinicDate != null)
                strClinicDate = string.Format("{0:yyyy-MM-dd}", @case.ClinicDate.Value);
            var strAdmissionDate = string.Empty;
            if (@case.AdmissionDate != null)
                strAdmissionDate = string.Format("{0:yyyy-MM-dd}", @case.AdmissionDate.Value);
            var strDischargeDate = string.Empty;
            if (@case.DischargeDate != null)
                strDischargeDate = string.Format("{0:yyyy-MM-dd}", @case.DischargeDate.Value);
            var strOperationDate = string.Empty;
            if (@case.OperationDate != null)
                strOperationDate = string.Format("{0:yyyy-MM-dd}", @case.OperationDate.Value);
            // Team group ids and tag ids are joined the same way. Ids 2 and 5 give "2,5", and a
            // null collection leaves the value empty.
            var strGroupIds = string.Empty;
            var strTags = string.Empty;
            if (@case.TeamGroups != null)
                strGroupIds = string.Join<string>(",", @case.TeamGroups.Select(g => g.Id.ToString()).ToList());
            if (@case.Tags != null)
                strTags = string.Join(",", @case.Tags.Select(t => t.Id.ToString()).ToList());
            var sPatientId = "0";
            // Uses HasValue where the one-argument overload compares with null; both send "0" when
            // there is no patient id.
            if (@case.PatientId.HasValue)
                sPatientId = @case.PatientId.ToString();
            // isInvite is written out as lowercase "true" or "false". The other bools in this
            // class use the default ToString and read "True" or "False".
            var request = CreateRequest("/case", Method.POST,
                "isOperation=" + @case.IsOperation,
                "attendanceStatus=" + (int) @case.AttendanceStatus,
                "isInvite=" + (isInvite ? "true" : "false"),
                "patientId=" + sPatientId,
                "teamId=" + @case.TeamId.ToString(),
                "groupIds=" + strGroupIds,
                "patientName=" + @case.PatientName,
                "phone=" + @case.PatientMobile,
                "sex=" + ((int) (@case.PatientSex)).ToString(),
                "birthday=" + strBirthday,
                "tagIds=" + strTags,
                "admissionNumber=" + (@case.AdmissionNumber),
                "bedNumber=" + (@case.BedNumber),
                "templateCode=" + (@case.TemplateCode),
                "firstDiagnosis=" + (@case.FirstDiagnosis),
                "firstDiagnosisCode=" + (@case.FirstDiagnosisCode),
                "fictitiousName=" + (@case.FictitiousName),
                "otherDiagnosisCodes=" + (@case.OtherDiseaseCodes),
                "operationNames=" + (@case.OperationNames),
                "operationCodes=" + (@case.OperationCode),
                "otherParas=" + (@case.OtherParas),
                "clinicDate=" + strClinicDate,
                "admissionDate=" + strAdmissionDate,
                "dischargeDate=" + strDischargeDate,
                "operationDate=" + strOperationDate,
                "comment=" + (@case.CaseComment));

            return ExecuteWithToken<Case>(request);
        }

        /// <summary>
        /// 删除病例
        /// </summary>
        /// <param name="caseId"></param>
        /// <returns></returns>
        public Task DeleteCaseAsync(int caseId)
        {
            // This Task.Run overload takes a function that returns Task<string> and unwraps it.
            // The returned Task completes when the server call does, and the request is built on a
            // thread-pool thread. The string result is not visible through the declared Task type.
            return Task.Run(() =>
            {
                var request = CreateRequest("/case", Method.DELETE, "caseId=" + caseId);
                return ExecuteWithToken<string>(request);
            });
        }

        /// <summary>
        /// 病例转组
        /// </summary>
        /// <param name="caseIds"></param>
        /// <param name="teamId"></param>
        /// <param name="teamGroupIds"></param>
        /// <returns></returns>
        public Task TransferCaseAsync(List<int> caseIds, int teamId, List<int> teamGroupIds)
        {
            return Task.Run(() =>
            {
                // Both lists are joined by commas: caseIds [4, 9] give "caseIds=4,9", and an empty
                // teamGroupIds gives "teamGroupIds=". A null list makes string.Join throw inside
                // Task.Run, so the returned task faults; the call itself does not throw.
                var request = CreateRequest("/case/transfer", Method.POST, "caseIds=" + string.Join(",", caseIds),
                    "teamId=" + teamId, "teamGroupIds=" + string.Join(",", teamGroupIds));
                return ExecuteWithToken<string>(request);
            });
        }

        /// <summary>
        /// 特别关注
        /// </summary>
        /// <param name="caseId"></param>
        /// <param name="isEnable"></param>
        /// <returns></returns>
        public Task SetCaseFocusAsync(int caseId, bool isEnable)
        {
            return Task.Run(() =>
            {
                // isEnable is sent as "True" or "False".
                var request = CreateRequest("/case/focus", Method.POST, "caseId=" + caseId, "isEnable=" + isEnable);
                return ExecuteWithToken<string>(request);
            });
        }

        /// <summary>
        /// 病例绑定病人
        /// </summary>
        /// <param name="caseId"></param>
        /// <param name="teamPatientId"></param>
        /// <returns></returns>
        public Task<Case> BindCaseAsync(long caseId, long teamPatientId)
        {
            return Task.Run(() =>
            {
                // Wrapped in Task.Run like the methods around it; the returned Task<Case> is the
                // unwrapped server reply, not a nested task.
                var request = CreateRequest("/case/bind", Method.POST, "caseId=" + caseId, "teamPatientId=" + teamPatientId);
                return ExecuteWithToken<Case>(request);
            });
        }

        /// <summary>
        /// 获取病例统计
        /// </summary>
        /// <returns></returns>
        public Task<List<PatientsStatistics>> GetCaseStatisticsAsync()
        {
            return Task.Run(() =>
            {
                // Uses the singular /case/statistic path, which is separate from the
                // /case/statistics/... paths used elsewhere in this class.
                var request = CreateRequest("/case/statistic", Method.GET);
                return ExecuteWithToken<List<PatientsStatistics>>(request);
            });
        }

        /// <summary>
        /// 获取科室病例统计列表
        /// </summary>
        /// <returns></returns>
        public Task<List<TeamCaseCount>> GetTeamCaseStatisticsAsync()
        {
            return Task.Run(() =>
            {
                var request = CreateRequest("/case/statistic/team", Method.GET);
                return ExecuteWithToken<List<TeamCaseCount>>(request);
            });
        }

        /// <summary>
        /// 科室病例按病情其他就诊状态统计
        /// </summary>
        /// <param name="teamId"></param>
        /// <returns></returns>
        public Task<Dictionary<string, List<PatientsStatistics>>> GetTeamCaseConditionListAsync(long teamId)
        {
            return Task.Run(() =>
            {
                // Same endpoint as the three-argument overload but sends only teamId, so no
                // attendanceStatus or isFup reaches the server.
                var request = CreateRequest("/case/statistics/all", Method.GET, "teamId=" + teamId);
                return ExecuteWithToken<Dictionary<string, List<PatientsStatistics>>>(request);
            });
        }

        /// <summary>
        /// 病例查询
        /// </summary>
        /// <returns></returns>
        public Task<PageableDto<CaseGroup>> SearchCaseListAsync(long teamId,
            string firstDiagnosis, string operationNames, string circle, string tag, int pageNumber, int pageSize)
        {
            return Task.Run(() =>
            {
                // Shares /case/list/searchAll with the other SearchCaseListAsync, with three
                // differences. It sends the tag filter under "tags" instead of "tagIds", it omits
                // attendanceStatus and isFup, and it reads the page as CaseGroup rather than Case.
                var request = CreateRequest("/case/list/searchAll", Method.GET,
                    "teamId=" + teamId,
                    "firstDiagnosis=" + firstDiagnosis,
                    "operationNames=" + operationNames,
                    "circle=" + circle,
                    "tags=" + tag,
                    "pageNumber=" + pageNumber,
                    "pageSize=" + pageSize);
                return ExecuteWithToken<PageableDto<CaseGroup>>(request);
            });
        }

        /// <summary>
        /// 根据就诊状态获取病例列表
        /// </summary>
        /// <param name="teamId"></param>
        /// <param name="attendanceStatus"></param>
        /// <param name="pageNumber"></param>
        /// <param name="pageSize"></param>
        /// <returns></returns>
        public Task<PageableDto<Case>> GetCaseListByAttendanceStatusAsync(long teamId, AttendanceStatus attendanceStatus, int pageNumber, int pageSize)
        {
            return Task.Run(() =>
            {
                // attendanceStatus is required here and is sent as its int value.
                var request = CreateRequest("/case/list/visit", Method.GET, "teamId=" + teamId, "attendanceStatus=" + (int) attendanceStatus, "pageNumber=" + pageNumber, "pageSize=" + pageSize);
                return ExecuteWithToken<PageableDto<Case>>(request);
            });
        }

        /// <summary>
        /// 获取特别关注的病例
        /// </summary>
        /// <param name="pageNumber"></param>
        /// <param name="pageSize"></param>
        /// <returns></returns>
        public Task<PageableDto<Case>> GetCasesFocusedAsync(int pageNumber, int pageSize)
        {
            return Task.Run(() =>
            {
                var request = CreateRequest("/case/list/attention", Method.GET, "pageNumber=" + pageNumber,
                    "pageSize=" + pageSize);
                return ExecuteWithToken<PageableDto<Case>>(request);
            });
        }

        /// <summary>
        /// 病例列表里的关键字查询
        /// </summary>
        /// <param name="key"></param>
        /// <param name="pageNumber"></param>
        /// <param name="pageSize"></param>
        /// <param name="teamId"></param>
        /// <returns></returns>
        public Task<PageableDto<Case>> GetCasesAsync(string key, int pageNumber, int pageSize, string teamId = "")
        {
            return Task.Run(() =>
            {
                // The search key is sent as typed, with paging; a null key sends "key=".
                var request = CreateRequest("/case/list/search", Method.GET, "key=" + key, "pageNumber=" + pageNumber, "pageSize=" + pageSize);
                return ExecuteWithToken<PageableDto<Case>>(request);
            });
        }
        /// <summary>
        /// 获取病例，其中主任模式能获取所属的下级医生的病例列表
        /// </summary>
        /// <param name="url"></param>
        /// <param name="pageNumber"></param>
        /// <param name="pageSize"></param>
        /// <returns></returns>
        public Task<PageableDto<Case>> GetCasesByUrlAsync(string url, int pageNumber, int pageSize)
        {
            // The url may carry its own query string. All the work runs inside Task.Run, so a null
            // url shows up as a faulted task (from IndexOf), not as an immediate throw.
            return Task.Run(() =>
            {
                var path = string.Empty;
                var paraText = string.Empty;
                // IndexOf returns -1 when there is no '?'. In that case the whole url is the path
                // and there are no parameters of its own.
                var ques = url.IndexOf("?");
                if (ques <= -1)
                {
                    path = url;
                    paraText = string.Empty;
                }
                else
                {
                    // The path is everything before the first '?' and the query is everything
                    // after it; any later '?' stays in the query text.
                    path = url.Substring(0, ques);
                    paraText = url.Substring(ques + 1);
                }
                // Splitting on '&' with RemoveEmptyEntries handles empty pieces. For example,
                // "/case/list/x?teamId=3&&a=1&" gives path "/case/list/x" and the parameters
                // "teamId=3" and "a=1"; the doubled and trailing '&' add nothing.
                var para = paraText.Split(new[] {'&'}, StringSplitOptions.RemoveEmptyEntries);
                IHttpRequest request;
                var paraList = new List<string>();
                paraList.AddRange(para);
                // Paging is appended after the url's own parameters. If the url already holds
                // pageNumber or pageSize, both copies go into the list; nothing here removes
                // duplicates.
                paraList.Add("pageNumber=" + pageNumber);
                paraList.Add("pageSize=" + pageSize);
                request = CreateRequest(path, Method.GET, paraList.ToArray());

                return ExecuteWithToken<PageableDto<Case>>(request);
            });
        }
        public Task<BaseData> GetDiseaseAsync(string templateCode)
        {
            // The key is always sent, so a null or empty templateCode sends "templateCode=" with
            // no value.
            var request = CreateRequest("/disease", Method.GET, "templateCode=" + templateCode);
            return ExecuteWithToken<BaseData>(request);
        }
        public Task<BaseDataList> GetOperationAsync(string templateCode, string mainDiseaseCode)
        {
            // The main disease code is sent under the key firstDiagnosis, the same key the case
            // methods use for the diagnosis text.
            var request = CreateRequest("/operation", Method.GET, "templateCode=" + templateCode, "firstDiagnosis=" + mainDiseaseCode);
            return ExecuteWithToken<BaseDataList>(request);
        }
        public Task<List<PatientsStatistics>> GetCaseCategoriesByUrlAsync(string url)
        {
            // Splits the url at the first '?' like GetCasesByUrlAsync, then passes the whole query
            // text to CreateRequest as one string without splitting on '&'. For example,
            // "/a?x=1&y=2" passes the single item "x=1&y=2", and a url with no '?' passes one
            // empty string.
            return Task.Run(() =>
            {
                var path = string.Empty;
                var paraText = string.Empty;
                var ques = url.IndexOf("?");
                if (ques <= -1)
                {
                    path = url;
                    paraText = string.Empty;
                }
                else
                {
                    path = url.Substring(0, ques);
                    paraText = url.Substring(ques + 1);
                }
                var request = CreateRequest(path, Method.GET, paraText);
                return ExecuteWithToken<List<PatientsStatistics>>(request);
            });
        }
        public Task<Tag> AddHandlingTagAsync(int teamId, string tagName)
        {
            // Posts to /handling/tag with no tag type, unlike AddHandlingTagAsync(long, TagType,
            // string), which posts to /tag.
            var request = CreateRequest("/handling/tag", Method.POST, "teamId=" + teamId, "tagName=" + tagName);
            return ExecuteWithToken<Tag>(request);
        }
        public Task<Tag> UpdateHandlingTagAsync(int tagId, string tagName)
        {
            // Selected for an int tagId and uses /handling/tag; the long overload above uses /tag.
            var request = CreateRequest("/handling/tag", Method.PUT, "tagId=" + tagId, "tagName=" + tagName);
            return ExecuteWithToken<Tag>(request);
        }
        public Task<List<Tag>> GetHandlingTagsAsync(int? teamId = null)
        {
            // A null teamId leaves the parameter out entirely. Otherwise teamId.Value is appended,
            // so the plain number is sent.
            if (teamId == null)
            {
                var request = CreateRequest("/handling/tags", Method.GET);
                return ExecuteWithToken<List<Tag>>(request);
            }
            else
            {
                var request = CreateRequest("/handling/tags", Method.GET, "teamId=" + teamId.Value);
                return ExecuteWithToken<List<Tag>>(request);
            }
        }
        public Task<HandlingRecord> CreateHandling(int caseId, string tagIds, string attachmentIds,
            string comment, string reportDate, bool isPatientVisible)
        {
            // This int overload sets no body: only the name=value fields go to POST /handling,
            // with no physical-signs JSON.
            var request = CreateRequest("/handling", Method.POST, "caseId=" + caseId,
                "tagIds=" + tagIds, "attachmentIds=" + attachmentIds,
                "recordComment=" + comment, "reportDate=" + reportDate, "isPatientVisible=" + isPatientVisible);
            return ExecuteWithToken<HandlingRecord>(request);
        }
        public Task<HandlingRecord> UpdateHandling(int recordId, string tagIds, string attachmentIds,
            string comment, string reportDate, bool isPatientVisible)
        {
            // Int counterpart of the long UpdateHandling; like CreateHandling(int, ...), it sends
            // no physical-signs body.
            var request = CreateRequest("/handling", Method.PUT, "recordId=" + recordId,
                "tagIds=" + tagIds, "attachmentIds=" + attachmentIds,
                "recordComment=" + comment, "reportDate=" + reportDate, "isPatientVisible=" + isPatientVisible);
            return ExecuteWithToken<HandlingRecord>(request);
        }
        public Task<HandlingRecord> UpdateHandling(int recordId, string attachmentIds)
        {
            // Same /handling/attachment PUT as the long overload; the argument type only picks
            // which method runs.
            var request = CreateRequest("/handling/attachment", Method.PUT,
                "recordId=" + recordId,
                "attachmentIds=" + attachmentIds);
            return ExecuteWithToken<HandlingRecord>(request);
        }
        public Task<HandlingRecord> GetHandling(int recordId)
        {
            var request = CreateRequest("/handling", Method.GET, "recordId=" + recordId);
            return ExecuteWithToken<HandlingRecord>(request);
        }

        /// <summary>
        /// 删除处理记录
        /// </summary>
        /// <param name="recordId"></param>
        /// <returns></returns>
        public Task<string> DeleteHandlingAsync(int recordId)
        {
            var request = CreateRequest("/handling", Method.DELETE, "recordId=" + recordId);
            return ExecuteWithToken<string>(request);
        }

        public Task<HandlingDynamic> GetHandlingRecordAsync(int caseId, int pageNumber, int pageSize,
            string tagIds = "")
        {
            var paraList = new List<string>
            {
                "caseId=" + caseId, "pageNumber=" + pageNumber, "pageSize=" + pageSize
            };
            // tagIds is added only when non-empty. Both null and "" leave the filter out, unlike
            // the case search methods, which always send their filter keys.
            if (!string.IsNullOrEmpty(tagIds))
                paraList.Add("tagIds=" + tagIds);
            var request = CreateRequest("/handling/list", Method.GET, paraList.ToArray());
            return ExecuteWithToken<HandlingDynamic>(request);
        }

        public Task<TemplatesForSelect> GetTemplatesAsync()
        {
            var request = CreateRequest("/templates", Method.GET);
            return ExecuteWithToken<TemplatesForSelect>(request);
        }

        public Task<string> GetDraftAsync(int caseId)
        {
            // GetDraftAsync and GetDraftsAsync share GET /draft. Sending caseId reads one draft as
            // a string; sending paging reads a page of draft strings.
            var request = CreateRequest("/draft", Method.GET, "caseId=" + caseId);
            return ExecuteWithToken<string>(request);
        }

        public Task<PageableDto<string>> GetDraftsAsync(int pageNumber, int pageSize)
        {
            var request = CreateRequest("/draft", Method.GET, "pageNumber=" + pageNumber, "pageSize=" + pageSize);
            return ExecuteWithToken<PageableDto<string>>(request);
        }

        /// <summary>
        /// 保存草稿
        /// </summary>
        /// <param name="caseId"></param>
        /// <param name="template"></param>
        /// <returns></returns>
        public Task<string> SaveDraftAsync(int caseId, string template)
        {
            var request = CreateRequest("/draft", Method.POST, "caseId=" + caseId);
            // The template becomes the raw body after the request is built. Unlike CreateHandling
            // it is not serialized, so the caller passes the final text.
            request.Body = template;
            return ExecuteWithToken<string>(request);
        }
        public Task<string> DeleteDraftAsync(int caseId)
        {
            var request = CreateRequest("/draft", Method.DELETE, "caseId=" + caseId);
            return ExecuteWithToken<string>(request);
        }
        /// <summary>
        /// 发布草稿
        /// </summary>
        /// <param name="caseId"></param>
        /// <param name="startDate"></param>
        /// <returns></returns>
        public Task<string> PublishDraftAsync(int caseId, DateTime startDate)
        {
            // Only the date part of startDate is sent, as year-month-day with hyphens; any time of
            // day is dropped.
            var request = CreateRequest("/draft/publish", Method.POST, "caseId=" + caseId, "startDate=" + startDate.ToString("yyyy-MM-dd"));
            return ExecuteWithToken<string>(request);
        }

        /// <summary>
        /// 结束随访
        /// </summary>
        /// <param name="caseId"></param>
        /// <param name="terminateType"></param>
        /// <param name="terminateComment"></param>
        /// <returns></returns>
        public Task<string> TerminatedByCaseIdAsync(long caseId, long terminateType, string terminateComment)
        {
            // terminateType is sent as its number and terminateComment as given; a null comment
            // sends an empty value.
            var request = CreateRequest("/terminate", Method.POST, "caseId=" + caseId,
                "terminateType=" + terminateType, "terminateComment=" + terminateComment);
            return ExecuteWithToken<string>(request);
        }
        /// <summary>
        /// 获取已发布的随访量表实例
        /// </summary>
        /// <param name="caseId"></param>
        /// <returns></returns>
        public Task<string> GetInstanceAsync(int caseId)
        {
            // Returns the published instance as a raw string; GetInstanceTemplate(long) sends the
            // same GET but deserializes the reply.
            var request = CreateRequest("/instance", Method.GET, "caseId=" + caseId);
            return ExecuteWithToken<string>(request);
        }
        /// <summary>
        /// 发布随访量表
        /// </summary>
        /// <param name="caseId"></param>
        /// <param name="startDate"></param>
        /// <param name="template"></param>
        /// <returns></returns>
        public Task<string> CreateInstanceAsync(int caseId, DateTime startDate, string template)
        {
            // CreateInstanceAsync and UpdateInstanceAsync differ only in verb, POST or PUT, on
            // /instance. Both send startDate as a date-only string and the template as the raw
            // body.
            var request = CreateRequest("/instance", Method.POST, "caseId=" + caseId, "startDate=" + startDate.ToString("yyyy-MM-dd"));
            request.Body = template;
            return ExecuteWithToken<string>(request);
        }
        public Task<string> UpdateInstanceAsync(int caseId, DateTime startDate, string template)
        {
            var request = CreateRequest("/instance", Method.PUT, "caseId=" + caseId, "startDate=" + startDate.ToString("yyyy-MM-dd"));
            request.Body = template;
            return ExecuteWithToken<string>(request);
        }
        public Task<string> DeleteInstanceAsync(int caseId, string comment)
        {
            // Uses the DELETE verb on the /instance/delete sub-path and sends the comment as a
            // parameter.
            var request = CreateRequest("/instance/delete", Method.DELETE, "caseId=" + caseId, "comment=" + comment);
            return ExecuteWithToken<string>(request);
        }
        /// <summary>
        /// 根据手机号检查是否存在病例
        /// </summary>
        /// <param name="mobile"></param>
        /// <returns></returns>
        public Task<ExistedPatient> CheckPatient(string mobile)
        {
            var request = CreateRequest("/case/history/mobile", Method.GET, "mobile=" + mobile);
            return ExecuteWithToken<ExistedPatient>(request);
        }

        /// <summary>
        /// 无病人病例列表
        /// </summary>
        /// <param name="pageNumber"></param>
        /// <param name="pageSize"></param>
        /// <returns></returns>
        public Task<PageableDto<Case>> GetCasesWithoutPatientAsync(int pageNumber, int pageSize)
        {
            return Task.Run(() =>
            {
                var request = CreateRequest("/case/list/noPatient", Method.GET, "pageNumber=" + pageNumber,
                    "pageSize=" + pageSize);
                return ExecuteWithToken<PageableDto<Case>>(request);
            });
        }
        public Task<List<Case>> GetCasesMatchingAsync(long teamPatientId)
        {
            return Task.Run(() =>
            {
                var request = CreateRequest("/case/like", Method.GET, "teamPatientId=" + teamPatientId);
                return ExecuteWithToken<List<Case>>(request);
            });
        }
        public Task<PageableDto<Case>> GetCaseGroupAsync(string key, int teamGroupId, int pageNumber, int pageSize, int teamId = 0)
        {
            return Task.Run(() =>
            {
                // teamId defaults to 0 and is always sent, so a caller that omits it sends
                // "teamId=0" rather than leaving the key out.
                var request = CreateRequest("/case/group", Method.GET, "key=" + key, "teamId=" + teamId, "teamGroupId=" + teamGroupId, "pageNumber=" + pageNumber, "pageSize=" + pageSize);
                return ExecuteWithToken<PageableDto<Case>>(request);
            });
        }

        public Task<List<FollowupItem>> GetPatientFollowupItemListWithPatientFeedbackAsync(int caseId,
            int? category = null, bool? isPatientFeedback = null)
        {
            var paraList = new List<string>();
            paraList.Add("caseId=" + caseId);
            // category and isPatientFeedback are each sent only when supplied. category goes out
            // as its int value and isPatientFeedback as "True" or "False".
            if (category != null)
                paraList.Add("category=" + (category.Value));
            if (isPatientFeedback != null)
                paraList.Add("isPatientFeedback=" + (isPatientFeedback.Value));
            var request = CreateRequest("/items", Method.GET, paraList.ToArray());
            return ExecuteWithToken<List<FollowupItem>>(request);
        }
        /// <summary>
        /// 获取随访计划列表
        /// </summary>
        /// <param name="caseId"></param>
        /// <returns></returns>
        public Task<List<FollowupPlan>> GetFollowupPlan(long caseId)
        {
            return Task.Run(() =>
            {
                var request = CreateRequest("/plan", Method.GET, "caseId=" + caseId);
                return ExecuteWithToken<List<FollowupPlan>>(request);
            });
        }
        public Task<List<FollowupPlan>> GetFollowupPlanByTemplate(string template)
        {
            return Task.Run(() =>
            {
                // POST to /template/plan with the template as body. GetFollowupPlanByDepartMent
                // uses GET on the same path with templateId and departmentCode, so the verb
                // decides which form is sent.
                var request = CreateRequest("/template/plan", Method.POST);
                request.Body = template;
                return ExecuteWithToken<List<FollowupPlan>>(request);
            });
        }

        public Task<List<FollowupPlan>> GetFollowupPlanByDepartMent(long templateId, string departmentCode)
        {
            return Task.Run(() =>
            {
                var request = CreateRequest("/template/plan", Method.GET, "templateId=" + templateId, "departmentCode=" + departmentCode);
                return ExecuteWithToken<List<FollowupPlan>>(request);
            });
        }
        public Task<List<Picture>> UploadFollowupPictureAsync(string path, int caseId, int itemId, string category)
        {
            return Task.Run(() =>
            {
                // The single file path is wrapped in a one-item list for CreateRequestWithFile.
                var pathList = new List<string>();
                pathList.Add(path);
                var paraList = new List<string>();
                paraList.Add("caseId=" + caseId);

                paraList.Add("category=" + category);
                // itemId is sent only when positive, so 0 or a negative value leaves it out;
                // caseId and category are always sent.
                if (itemId > 0)
                    paraList.Add("itemId=" + itemId);

                var request = CreateRequestWithFile("/upload", pathList, paraList.ToArray());
                // Calls the two-argument form of ExecuteWithToken with 170 as the second argument;
                // the other calls in this class use the one-argument form.
                return ExecuteWithToken<List<Picture>>(request, 170);
            });
        }
        /// <summary>
        /// GetDiseaseGroupList, GetOperationGroupList and GetPostOpDateGroupList share one reply
        /// shape, a dictionary from a string key to CaseGroup lists. They differ only in their
        /// /case/group/... sub-path.
        /// </summary>
        public Task<Dictionary<string, List<CaseGroup>>> GetDiseaseGroupList()
        {
            return Task.Run(() =>
            {
                var request = CreateRequest("/case/group/disease", Method.GET);
                return ExecuteWithToken<Dictionary<string, List<CaseGroup>>>(request);
            });
        }
        public Task<Dictionary<string, List<CaseGroup>>> GetOperationGroupList()
        {
            return Task.Run(() =>
            {
                var request = CreateRequest("/case/group/operation", Method.GET);
                return ExecuteWithToken<Dictionary<string, List<CaseGroup>>>(request);
            });
        }
        public Task<Dictionary<string, List<CaseGroup>>> GetPostOpDateGroupList()
        {
            return Task.Run(() =>
            {
                var request = CreateRequest("/case/group/postOpDate", Method.GET);
                return ExecuteWithToken<Dictionary<string, List<CaseGroup>>>(request);
            });
        }
        public Task<List<CaseGroup>> GetInCompleteGroupList()
        {
            return Task.Run(() =>
            {
                // Returns CaseGroup items but uses the /case/list/incomplete path rather than a
                // /case/group one.
                var request = CreateRequest("/case/list/incomplete", Method.GET);
                return ExecuteWithToken<List<CaseGroup>>(request);
            });
        }
        public Task<CaseGroup> GetCaseGroupByIdAsync(int caseId)
        {
            return Task.Run(() =>
            {
                // The singular /caseGroup path returns one CaseGroup for the given case id.
                var request = CreateRequest("/caseGroup", Method.GET, "caseId=" + caseId);
                return ExecuteWithToken<CaseGroup>(request);
            });
        }
        /// <summary>
        /// 获取任务模板
        /// </summary>
        /// <param name="taskId"></param>
        /// <returns></returns>
        public Task<string> GetTaskTemplate(long taskId)
        {
            return Task.Run(() =>
            {
                // The task template comes back as a raw string, not deserialized.
                var request = CreateRequest("/task/template", Method.GET, "taskId=" + taskId);
                return ExecuteWithToken<string>(request);
            });
        }
        /// <summary>
        /// 任务修改
        /// </summary>
        /// <param name="taskId"></param>
        /// <param name="detail"></param>
        /// <returns></returns>
        public Task<string> ModifyTask(int taskId, string detail)
        {
            return Task.Run(() =>
            {
                // The detail text is the body, passed to CreateRequestWithBody and sent with PUT
                // and taskId. As with the other Task.Run wrappers, the returned task completes
                // with the server's string reply.
                var request = CreateRequestWithBody("/task/modify", Method.PUT, detail, "taskId=" + taskId);
                return ExecuteWithToken<string>(request);
            });
        }
    }
}
