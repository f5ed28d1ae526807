/*
 * Declares the doctor-side follow-up operations as asynchronous calls. They cover creating,
 * updating, starting, terminating and deleting follow-up instances and templates, and listing
 * to-do and done follow-up items and grouped cases. They also read statistics and dynamics and
 * manage team patients, cases and tags. Many list calls take a page number and page size and
 * return either a plain List or a PageableDto. Many identifiers and dates travel as strings, and
 * several mutating calls return a string result.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using PostOp.Shared.Models;

namespace PostOp.Shared.Services
{
    public interface IDoctorFollowupService
    {
        /// <summary>
        /// terminateType is a long code and terminateComment is free text; the result comes back as
        /// a string, not a typed object.
        /// </summary>
        Task<string> TerminateFollowupAsync(long followupInstanceId, long terminateType, string terminateComment);

        /// <summary>
        /// Every patient and case detail is a separate argument, with operationDate and birthday as
        /// strings and sex as a long; an overload further down takes only a case id, start date and
        /// template.
        /// </summary>
        Task<string> AddFollowUpTemplateAsync(int teamId, string patientName, string mobile, string admissionNumber, string operationNames, string diseasNames, string operationDate, string template, string pathologyNames, long sex, string birthday);

        /// <summary>
        /// Takes the same argument list as the add call, preceded by insId; a two-argument overload
        /// further down takes a case id and template.
        /// </summary>
        Task<string> UpdateFollowUpTemplateAsync(int insId, int teamId, string patientName, string mobile, string admissionNumber, string operationNames, string diseasNames, string operationDate, string template, string pathologyNames, long sex, string birthday);

        Task<List<FollowupItem>> GetDoneFollowupItemListAsync(int category, int pageNumber, int pageSize);

        /// <summary>
        /// Overload of the call above with an extra feedbackLevel argument between category and
        /// paging.
        /// </summary>
        Task<List<FollowupItem>> GetDoneFollowupItemListAsync(int category, int feedbackLevel, int pageNumber, int pageSize);

        Task<List<FollowupItem>> GetTodoFollowupItemListAsync(int category, int pageNumber, int pageSize);

        /// <summary>
        /// Overload that adds an isExpired flag before the paging arguments.
        /// </summary>
        Task<List<FollowupItem>> GetTodoFollowupItemListAsync(int category, bool isExpired, int pageNumber, int pageSize);

        Task<Case> GetFollowupInstanceSummaryByIdAsync(long followupInstanceId);

        Task<Case> GetTeamPatientByIdAsync(long caseId);

        /// <summary>
        /// pathologyNames defaults to an empty string, so callers may pass only the team, operation
        /// and disease names.
        /// </summary>
        Task<string> GetFollowupTemplateAsync(int teamId, string operationNames, string diseaseNames, string pathologyNames = "");

        Task<string> GetPreviewTemplateAsync(long followupInstanceId);

        Task<string> GetRealPreviewTemplateAsync(long followupInstanceId);

        Task<string> DeleteUnConfirmedFollowupAsync(long followupInstanceId);

        Task<string> StartFollowupAsync(long followupInstanceId, string patientName, string operationDate, string admissionNumber);

        Task<List<PatientsStatistics>> GetInstanceCountForFollowupStatusAsync();

        Task<List<PatientsStatistics>> GetCountForPostOpPageAsync();

        Task<List<PatientsStatistics>> GetInstanceCountByDiseaseAsync();

        Task<List<PatientsStatistics>> GetInstanceCountByOperationAsync();

        Task<List<PatientsStatistics>> GetInstanceCountByPostOpDateAsync();

        Task<List<Case>> GetUnhandledFollowupItemGroupListAsync(int pageNum, int pageSize);

        Task<List<Case>> GetExpiredFollowupItemGroupListAsync(int pageNum, int pageSize);

        /// <summary>
        /// Takes no paging arguments, unlike the unhandled and expired group lists above; the other
        /// week-based lists below are the same.
        /// </summary>
        Task<List<Case>> GetLaskWeekFollowupItemGroupListAsync();

        Task<List<Case>> GetLaskWeekDoneFollowupItemGroupListAsync();

        Task<List<Case>> GetThisWeekFollowupItemGroupListAsync();

        Task<List<Case>> GetThisWeekDoneFollowupItemGroupListAsync();

        Task<List<Case>> GetNextWeekFollowupItemGroupListAsync();

        Task<List<Case>> GetInstanceFavoriteListAsync(int pageNum, int pageSize);

        /// <summary>
        /// These three instance lists return a PageableDto, whereas the favorite list above returns
        /// a plain List.
        /// </summary>
        Task<PageableDto<Case>> GetInstanceCreatedListAsync(int pageNum, int pageSize);

        Task<PageableDto<Case>> GetInstanceStartedListAsync(int pageNum, int pageSize);

        Task<PageableDto<Case>> GetInstanceEndedListAsync(int pageNum, int pageSize);

        /// <summary>
        /// The caller supplies the url along with paging arguments;
        /// GetPatientStatisticListByUrlAsync and GetTaskListByUrlAsync below also take a url.
        /// </summary>
        Task<PageableDto<Case>> GetTeamPatientsByUrlAsync(string url, int pageNum, int pageSize);

        Task<List<FollowupDynamic>> GetFavoriteFollowupDynamicAsync(int pageNum, int pageSize);

        Task<List<FollowupDynamic>> GetFollowupDynamicAsync(int pageNum, int pageSize);

        Task<List<FollowupDynamic>> GetDynamicByInstanceAsync(long followupInstanceId, int pageNum, int pageSize);

        Task<string> SetFavoriteAsync(long followupInstanceId, bool isFavorite);

        Task<DoctorInfoStatistics> GetCurrentDoctorStatisticsAsync();

        Task<List<FollowupDynamic>> GetFollowupDynamicDtoAsync(int pageNum, int pageSize);

        Task<List<PatientsStatistics>> GetPortalStatisticAsync();
        Task<List<PatientsStatistics>> GetMedicalStatisticAsync();

        Task<Case> GetPatient(long teamId, string mobile);

        Task<Case> ConfirmPatientAsync(long patientId, int status, string comment);

        /// <summary>
        /// tagIds here is a single long, while AddCaseAsync and ModifyCaseAsync take tagIds as a
        /// string.
        /// </summary>
        Task<string> UpdatePatientTagsAsync(long patientId, long tagIds);

        Task<List<Tag>> GetTagsAsync();

        Task<string> AddInstanceAsync(long id, string startDate, string template);

        Task<string> ModifyInstanceAsync(long caseId, string category, string template);

        Task<string> DeleteInstanceAsync(long fupInstanceId, string comment);

        Task<string> GetInstanceAsync(long instanceId);

        Task<string> GetDraft(long caseId);

        Task<string> GetInstanceCategoryByFupItemIdAsync(long fupItemId);

        Task<Case> GetInstanceByPatientIdAsync(long patientId);

        Task<List<PatientsStatistics>> GetPatientStatisticListByUrlAsync(string url);

        Task<List<Case>> GetTaskListByUrlAsync(string url, int pageNum, int pageSize);

        Task<Case> AddTeamPatientAsync(long teamId, string patientName, string mobile, int sex, string birthday);

        /// <summary>
        /// idNumber is optional and defaults to an empty string; sex is an int here but a long in
        /// the template calls.
        /// </summary>
        Task<Case> ModifyTeamPatientAsync(long teamPatientId, string patientName, string mobile, int sex, string birthday, string idNumber = "");

        Task<string> DeleteTeamPatientAsync(long teamPatientId, string comment);

        /// <summary>
        /// Takes the same sixteen arguments as ModifyCaseAsync, all but caseId as strings,
        /// including the admission, discharge and operation dates.
        /// </summary>
        Task<Case> AddCaseAsync(long caseId, string tagIds, string departmentCode, string admissionNumber, string bedNumber, string firstDiagnosis, string firstDiagnosisCode, string fictitiousName, string diseaseNames, string operations, string operationCodes, string otherParas, string admissionDate, string dischargeDate, string operationDate, string caseComment);

        Task<Case> ModifyCaseAsync(long caseId, string tagIds, string departmentCode, string admissionNumber, string bedNumber, string firstDiagnosis, string firstDiagnosisCode, string fictitiousName, string diseaseNames, string operations, string operationCodes, string otherParas, string admissionDate, string dischargeDate, string operationDate, string caseComment);

        Task<string> DeleteCaseAsync(long teamPatientId, string comment);

        /// <summary>
        /// The argument order is mobile first, then teamId, which is the reverse of GetPatient.
        /// </summary>
        Task<PatientDuplicationCheck> CheckPatientInTeam(string mobile,long teamId);

        Task<PageableDto<Case>> SearchPatientListAsync(string key, int pageNumber, int pageSize);

        Task<PageableDto<FollowupDynamic>> GetFollowupDynamicListAsync(int pageNumber, int pageSize);
        /// <summary>
        /// Overloads of the template calls at the top of the interface, keyed by an int caseId;
        /// AddDraftAsync has the same shape as this add overload.
        /// </summary>
        Task<string> AddFollowUpTemplateAsync(int caseId, string startDate, string template);
        Task<string> UpdateFollowUpTemplateAsync(int caseId, string template);
        Task<string> AddDraftAsync(int caseId, string startDate, string template);

        /// <summary>
        /// Takes no version argument, unlike the ICommonService3 calls of the same name.
        /// </summary>
        Task<AppUpdateInformation> CheckAppUpdateAsync();
    }
}
