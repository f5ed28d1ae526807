/*
 * Every method forwards its arguments unchanged, in the same order, to the matching member of the
 * shared WebService.Instance and hands back that member's Task without awaiting it. The class
 * holds no fields and does no checking, conversion or caching, so any validation, paging rules and
 * error handling rest with WebService. None of the methods is marked async. A synchronous
 * exception thrown by a WebService member therefore surfaces at the call site, and a faulted Task
 * surfaces only when the caller awaits it. No order of calls is enforced here.
 */
using System.Threading.Tasks;
using PostOp.Shared.Models;
using PostOp.Shared.Services;
using System.Collections.Generic;

namespace PostOp.Core.Services
{
    /// <summary>
    /// 医生随访服务实现
    /// </summary>
    public class DoctorFollowupService:IDoctorFollowupService
    {
        /// <summary>
        /// The constructor sets nothing up. Every instance reaches the same WebService.Instance, so
        /// creating several instances changes no behaviour.
        /// </summary>
        public DoctorFollowupService()
        {
        }

        /// <summary>
        /// Forwards all eleven values to AddFollowUpTemplate positionally, and the returned string
        /// is passed through as is. Several parameters share the string type, so swapping two of
        /// them at the call site compiles and goes to the service swapped.
        /// </summary>
        public Task<string> AddFollowUpTemplateAsync(int teamId, string patientName, string mobile, string admissionNumber, 
        string operationNames, string diseasNames, string operationDate, string template, string pathologyNames, long sex, string birthday)
        {
            return WebService.Instance.AddFollowUpTemplate(teamId, patientName, mobile, admissionNumber, 
            operationNames, diseasNames, operationDate, template, pathologyNames, sex, birthday);
        }

        /// <summary>
        /// Takes the same fields as the eleven-argument add overload plus insId first, and forwards
        /// all twelve in that order to UpdateFollowUpTemplate.
        /// </summary>
        public Task<string> UpdateFollowUpTemplateAsync(int insId, int teamId, string patientName, string mobile, string admissionNumber, string operationNames, 
        string diseasNames, string operationDate, string template, string pathologyNames, long sex, string birthday)
        {
            return WebService.Instance.UpdateFollowUpTemplate(insId, teamId, patientName, mobile, 
            admissionNumber, operationNames, diseasNames, operationDate, template, pathologyNames, sex, birthday);
        }

        /// <summary>
        /// This overload has no feedback filter. pageNumber and pageSize are forwarded without
        /// range checks, so zero or negative values reach WebService as given.
        /// </summary>
        public Task<List<FollowupItem>> GetDoneFollowupItemListAsync(int category, int pageNumber, int pageSize)
        {
            return WebService.Instance.GetDoneFollowupItemList(category, pageNumber, pageSize);
        }

        /// <summary>
        /// Forwards feedbackLevel as the second argument. A call with four ints binds here and a
        /// call with three binds to the overload above, so adding or dropping an argument silently
        /// switches which service call runs.
        /// </summary>
        public Task<List<FollowupItem>> GetDoneFollowupItemListAsync(int category,
            int feedbackLevel, int pageNumber, int pageSize)
        {
            return WebService.Instance.GetDoneFollowupItemList(category, feedbackLevel, pageNumber, pageSize);
        }

        public Task<List<FollowupItem>> GetTodoFollowupItemListAsync(int category, int pageNumber, int pageSize)
        {
            return WebService.Instance.GetTodoFollowupItemList(category, pageNumber, pageSize);
        }

        /// <summary>
        /// Differs from the three-int overload only by the bool isExpired in second place. Passing
        /// true or false selects this overload and forwards the flag unchanged.
        /// </summary>
        public Task<List<FollowupItem>> GetTodoFollowupItemListAsync(int category, bool isExpired,
            int pageNumber, int pageSize)
        {
            return WebService.Instance.GetTodoFollowupItemList(category, isExpired, pageNumber, pageSize);
        }
        
        /// <summary>
        /// The result is typed as Case even though the lookup key is a follow-up instance id.
        /// </summary>
        public Task<Case> GetFollowupInstanceSummaryByIdAsync(long followupInstanceId)
        {
            return WebService.Instance.GetFollowupInstanceSummaryById(followupInstanceId);
        }

        public Task<Case> GetTeamPatientByIdAsync(long caseId)
        {
            return WebService.Instance.GetTeamPatientById(caseId);
        }

        /// <summary>
        /// A caller that omits pathologyNames sends an empty string rather than null, because the
        /// default is applied at the call site and forwarded as is.
        /// </summary>
        public Task<string> GetFollowupTemplateAsync(int teamId, string operationNames, string diseaseNames,string pathologyNames="")
        {
            return WebService.Instance.GetFollowupTemplate(teamId,operationNames,diseaseNames,pathologyNames);
        }

        /// <summary>
        /// terminateType is a long passed straight through. No set of allowed values is checked
        /// here.
        /// </summary>
        public Task<string> TerminateFollowupAsync(long followupInstanceId, long terminateType, string terminateComment)
        {
            return WebService.Instance.TerminateFollowup(followupInstanceId, terminateType, terminateComment);
        }

        public Task<string> GetPreviewTemplateAsync(long followupInstanceId)
        {
            return WebService.Instance.GetPreviewTemplate(followupInstanceId);
        }

        /// <summary>
        /// Both preview methods take only the instance id, and each forwards it to its own
        /// WebService member.
        /// </summary>
        public Task<string> GetRealPreviewTemplateAsync(long followupInstanceId)
        {
            return WebService.Instance.GetRealPreviewTemplate(followupInstanceId);
        }

        /// <summary>
        /// Whether the instance is actually unconfirmed is not checked here. The id goes to the
        /// service as given.
        /// </summary>
        public Task<string> DeleteUnConfirmedFollowupAsync(long followupInstanceId)
        {
            return WebService.Instance.DeleteUnConfirmedFollowup(followupInstanceId);
        }

        /// <summary>
        /// Besides the instance id, forwards patientName, operationDate and admissionNumber as
        /// plain strings. No date format is enforced before the call.
        /// </summary>
        public Task<string> StartFollowupAsync(long followupInstanceId, string patientName, string operationDate,
            string admissionNumber)
        {
            return WebService.Instance.StartFollowup(followupInstanceId, patientName, operationDate, admissionNumber);
        }

        /// <summary>
        /// This method and the statistics methods after it take no arguments. Each returns the List
        /// of PatientsStatistics from its WebService counterpart.
        /// </summary>
        public Task<List<PatientsStatistics>> GetInstanceCountForFollowupStatusAsync()
        {
            return WebService.Instance.GetInstanceCountForFollowupStatus();
        }
        
        public Task<List<PatientsStatistics>> GetCountForPostOpPageAsync()
        {
            return WebService.Instance.GetCountForPostOpPage();
        }

        public Task<List<PatientsStatistics>> GetInstanceCountByDiseaseAsync()
        {
            return WebService.Instance.GetInstanceCountByDisease();
        }

        public Task<List<PatientsStatistics>> GetInstanceCountByOperationAsync()
        {
            return WebService.Instance.GetInstanceCountByOperation();
        }

        public Task<List<PatientsStatistics>> GetInstanceCountByPostOpDateAsync()
        {
            return WebService.Instance.GetInstanceCountByPostOpDate();
        }



        /// <summary>
        /// Paged with pageNum and pageSize forwarded unchanged. The result is a plain List, so no
        /// total count comes back through this signature.
        /// </summary>
        public Task<List<Case>> GetUnhandledFollowupItemGroupListAsync(int pageNum, int pageSize)
        {
            return WebService.Instance.GetUnhandledFollowupItemGroupList(pageNum, pageSize);
        }

        public Task<List<Case>> GetExpiredFollowupItemGroupListAsync(int pageNum, int pageSize)
        {
            return WebService.Instance.GetExpiredFollowupItemGroupList(pageNum, pageSize);
        }

        /// <summary>
        /// The week-based group lists take no paging arguments, so each call returns whatever full
        /// list its WebService member yields.
        /// </summary>
        public Task<List<Case>> GetLaskWeekFollowupItemGroupListAsync()
        {
            return WebService.Instance.GetLaskWeekFollowupItemGroupList();
        }

        public Task<List<Case>> GetLaskWeekDoneFollowupItemGroupListAsync()
        {
            return WebService.Instance.GetLaskWeekDoneFollowupItemGroupList();
        }

        public Task<List<Case>> GetThisWeekFollowupItemGroupListAsync()
        {
            return WebService.Instance.GetThisWeekFollowupItemGroupList();
        }

        public Task<List<Case>> GetThisWeekDoneFollowupItemGroupListAsync()
        {
            return WebService.Instance.GetThisWeekDoneFollowupItemGroupList();
        }

        public Task<List<Case>> GetNextWeekFollowupItemGroupListAsync()
        {
            return WebService.Instance.GetNextWeekFollowupItemGroupList();
        }

        public Task<List<Case>> GetInstanceFavoriteListAsync(int pageNum, int pageSize)
        {
            return WebService.Instance.GetInstanceFavoriteList(pageNum, pageSize);
        }

        /// <summary>
        /// Unlike the List-returning methods, the created, started and ended lists return
        /// PageableDto of Case, which wraps the page contents.
        /// </summary>
        public Task<PageableDto<Case>> GetInstanceCreatedListAsync(int pageNum, int pageSize)
        {
            return WebService.Instance.GetInstanceCreatedList(pageNum, pageSize);
        }

        public Task<PageableDto<Case>> GetInstanceStartedListAsync(int pageNum, int pageSize)
        {
            return WebService.Instance.GetInstanceStartedList(pageNum, pageSize);
        }

        public Task<PageableDto<Case>> GetInstanceEndedListAsync(int pageNum, int pageSize)
        {
            return WebService.Instance.GetInstanceEndedList(pageNum, pageSize);
        }

        /// <summary>
        /// The url string is forwarded unchanged together with the paging values. Nothing here
        /// builds, checks or escapes it.
        /// </summary>
        public Task<PageableDto<Case>> GetTeamPatientsByUrlAsync(string url, int pageNum, int pageSize)
        {
            return WebService.Instance.GetTeamPatientsByUrl(url, pageNum, pageSize);
        }

        public Task<List<FollowupDynamic>> GetFavoriteFollowupDynamicAsync(int pageNum, int pageSize)
        {
            return WebService.Instance.GetFavoriteFollowupDynamic(pageNum, pageSize);
        }

        public Task<List<FollowupDynamic>> GetFollowupDynamicAsync(int pageNum, int pageSize)
        {
            return WebService.Instance.GetFollowupDynamic(pageNum, pageSize);
        }

        public Task<List<FollowupDynamic>> GetDynamicByInstanceAsync(long followupInstanceId, int pageNum 
        ,int pageSize)
        {
            return WebService.Instance.GetDynamicByInstance(followupInstanceId, pageNum, pageSize);
        }

        /// <summary>
        /// One method covers both directions: isFavorite true or false is forwarded as given.
        /// </summary>
        public Task<string> SetFavoriteAsync(long followupInstanceId, bool isFavorite)
        {
            return WebService.Instance.SetFavorite(followupInstanceId, isFavorite);
        }

        public Task<DoctorInfoStatistics> GetCurrentDoctorStatisticsAsync()
        {
            return WebService.Instance.GetCurrentDoctorStatistics();
        }

        public Task<List<FollowupDynamic>> GetFollowupDynamicDtoAsync(int pageNum, int pageSize)
        {
            return WebService.Instance.GetFollowupDynamicDto(pageNum, pageSize);
        }

        public Task<List<PatientsStatistics>> GetPortalStatisticAsync()
        {
            return WebService.Instance.GetPortalStatistic();
        }

        public Task<List<PatientsStatistics>> GetMedicalStatisticAsync()
        {
            return WebService.Instance.GetMedicalStatistic();
        }

        /// <summary>
        /// Despite lacking the Async suffix, this still returns a Task and must be awaited. teamId
        /// comes first and mobile second.
        /// </summary>
        public Task<Case> GetPatient(long teamId, string mobile)
        {
            return WebService.Instance.GetPatient(teamId, mobile);
        }
        
        public Task<Case> ConfirmPatientAsync(long patientId, int status, string comment)
        {
            return WebService.Instance.ConfirmPatient(patientId, status, comment);
        }

        /// <summary>
        /// tagIds is a single long here and is forwarded unchanged.
        /// </summary>
        public Task<string> UpdatePatientTagsAsync(long patientId, long tagIds)
        {
            return WebService.Instance.UpdatePatientTags(patientId, tagIds);
        }

        public Task<List<Tag>> GetTagsAsync()
        {
            return WebService.Instance.GetTags();
        }

        /// <summary>
        /// Forwards id, startDate and template. startDate is a string, so no date parsing happens
        /// before the call.
        /// </summary>
        public Task<string> AddInstanceAsync(long id, string startDate, string template)
        {
            return WebService.Instance.AddInstance(id, startDate, template);
        }

        public Task<string> ModifyInstanceAsync(long caseId, string category, string template)
        {
            return WebService.Instance.ModifyInstance(caseId, category, template);
        }

        /// <summary>
        /// The comment string accompanies the deletion and is forwarded without checks for null or
        /// empty.
        /// </summary>
        public Task<string> DeleteInstanceAsync(long fupInstanceId, string comment)
        {
            return WebService.Instance.DeleteInstance(fupInstanceId, comment);
        }

        public Task<string> GetInstanceAsync(long instanceId)
        {
            return WebService.Instance.GetInstance(instanceId);
        }

        /// <summary>
        /// Like GetPatient, this returns a Task despite having no Async suffix.
        /// </summary>
        public Task<string> GetDraft(long caseId)
        {
            return WebService.Instance.GetDraft(caseId);
        }
        public Task<string> GetInstanceCategoryByFupItemIdAsync(long fupItemId)
        {
            return WebService.Instance.GetInstanceCategoryByFupItemId(fupItemId);
        }
        
        public Task<Case> GetInstanceByPatientIdAsync(long patientId)
        {
            return WebService.Instance.GetInstanceByPatientId(patientId);
        }

        public Task<List<PatientsStatistics>> GetPatientStatisticListByUrlAsync(string url)
        {
            return WebService.Instance.GetPatientStatisticListByUrl(url);
        }

        /// <summary>
        /// The url is forwarded as is, and the tasks come back as a List of Case.
        /// </summary>
        public Task<List<Case>> GetTaskListByUrlAsync(string url, int pageNum, int pageSize)
        {
            return WebService.Instance.GetTaskListByUrl(url, pageNum, pageSize);
        }

        public Task<Case> AddTeamPatientAsync(long teamId, string patientName, string mobile, int sex, string birthday)
        {
            return WebService.Instance.AddTeamPatient(teamId, patientName, mobile, sex, birthday);
        }

        /// <summary>
        /// When idNumber is omitted, an empty string is forwarded. Callers that need to send null
        /// must pass it explicitly.
        /// </summary>
        public Task<Case> ModifyTeamPatientAsync(long teamPatientId, string patientName,
            string mobile, int sex, string birthday, string idNumber = "")
        {
            return WebService.Instance.ModifyTeamPatient(teamPatientId, patientName, mobile, sex, birthday, idNumber);
        }

        public Task<string> DeleteTeamPatientAsync(long teamPatientId, string comment)
        {
            return WebService.Instance.DeleteTeamPatient(teamPatientId, comment);
        }

        /// <summary>
        /// Sixteen arguments go to AddCase positionally. Apart from caseId, all of them are
        /// strings, so the compiler cannot catch two adjacent values swapped, for example
        /// admissionDate and dischargeDate.
        /// </summary>
        public Task<Case> AddCaseAsync(long caseId, string tagIds, string departmentCode, 
        string admissionNumber, string bedNumber, string firstDiagnosis, string firstDiagnosisCode,string fictitiousName, 
            string diseaseNames, string operations, string operationCodes, string otherParas, string admissionDate,
            string dischargeDate, string operationDate, string caseComment)
        {
            return WebService.Instance.AddCase(caseId, tagIds, departmentCode, admissionNumber, bedNumber, 
            firstDiagnosis, firstDiagnosisCode,fictitiousName, diseaseNames, operations, operationCodes, otherParas, admissionDate, 
            dischargeDate, operationDate, caseComment);
        }

        /// <summary>
        /// Mirrors AddCaseAsync with the same sixteen parameters in the same order, forwarded to
        /// ModifyCase.
        /// </summary>
        public Task<Case> ModifyCaseAsync(long caseId, string tagIds, string departmentCode,
            string admissionNumber, string bedNumber, string firstDiagnosis,string firstDiagnosisCode,string fictitiousName,
            string diseaseNames, string operations, string operationCodes, string otherParas,
            string admissionDate, string dischargeDate, string operationDate, string caseComment)
        {
            return WebService.Instance.ModifyCase(caseId, tagIds, departmentCode, admissionNumber, bedNumber,firstDiagnosis,
            firstDiagnosisCode, fictitiousName,diseaseNames, operations, operationCodes, otherParas, admissionDate, 
            dischargeDate, operationDate, caseComment);
        }

        /// <summary>
        /// The id parameter is named teamPatientId, and that value is sent to DeleteCase as given.
        /// </summary>
        public Task<string> DeleteCaseAsync(long teamPatientId, string comment)
        {
            return WebService.Instance.DeleteCase(teamPatientId, comment);
        }

        /// <summary>
        /// Argument order is mobile then teamId, the reverse of GetPatient, and the call is
        /// forwarded in that same order.
        /// </summary>
        public Task<PatientDuplicationCheck> CheckPatientInTeam(string mobile, long teamId)
        {
            return WebService.Instance.CheckPatientInTeam(mobile, teamId);
        }

        /// <summary>
        /// key is forwarded unchanged. An empty or null key reaches the service as is.
        /// </summary>
        public Task<PageableDto<Case>> SearchPatientListAsync(string key, int pageNumber, int pageSize)
        {
            return WebService.Instance.SearchPatientList(key, pageNumber, pageSize);
        }


        public Task<PageableDto<FollowupDynamic>> GetFollowupDynamicListAsync(int pageNumber, int pageSize)
        {
            return WebService.Instance.GetFollowupDynamicList(pageNumber, pageSize);
        }

        /// <summary>
        /// This overload takes an int caseId, so a long id needs an explicit cast to bind here.
        /// With three arguments it cannot be confused with the eleven-argument overload.
        /// </summary>
        public Task<string> AddFollowUpTemplateAsync(int caseId, string startDate, string template)
        {
            return WebService.Instance.AddFollowUpTemplate(caseId, startDate, template);
        }

        public Task<string> UpdateFollowUpTemplateAsync(int caseId, string template)
        {
            return WebService.Instance.UpdateFollowUpTemplate(caseId, template);
        }

        /// <summary>
        /// Same argument shape as the three-argument AddFollowUpTemplateAsync, but it forwards to
        /// AddDraft instead.
        /// </summary>
        public Task<string> AddDraftAsync(int caseId, string startDate, string template)
        {
            return WebService.Instance.AddDraft(caseId, startDate, template);
        }

        /// <summary>
        /// Takes no arguments and returns the AppUpdateInformation that CheckAppUpdate yields.
        /// </summary>
        public Task<AppUpdateInformation> CheckAppUpdateAsync()
        {
            return WebService.Instance.CheckAppUpdate();
        }
    }
}
