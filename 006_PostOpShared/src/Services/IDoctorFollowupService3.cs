/*
 * Declares the newer case-centred doctor operations as asynchronous calls. They cover reading and
 * changing cases and their grouping, transferring and binding cases, and case statistics. They
 * also cover handling tags and records, drafts and follow-up instances, follow-up plans and
 * picture upload. Paged queries return PageableDto, and the grouped views return dictionaries of
 * lists keyed by string. Unlike IDoctorFollowupService, many calls identify a case by an int
 * caseId, add and modify take whole Case objects, and draft and instance start dates are DateTime
 * values.
 */
using PostOp.Shared.Models;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Newtonsoft.Json;
using Mirolor.XCore;

namespace PostOp.Shared.Services
{
    /// <summary>
    /// Besides single-case calls, it offers status lists (unfollowed, unstarted, in progress,
    /// terminated), lists by disease, operation, post-op date, group and team, and url-driven
    /// lists.
    /// </summary>
    public interface IDoctorFollowupService3
    {
        /// <summary>
        /// 获取病例统计自查询页面
        /// </summary>
        Task<CaseStatistics> GetCaseStatisticsHistryAsync();

        /// <summary>
        /// 设置病例统计自查询页面
        /// </summary>
        Task<CaseStatistics> PutCaseStatisticsHistryAsync(long departCategoryId,long count);

        /// <summary>
        /// 获取病例分组(含按姓名搜索)
        /// </summary>
        /// <param name="key"></param>
        /// <param name="teamGroupId"></param>
        /// <param name="pageNumber"></param>
        /// <param name="pageSize"></param>
        /// <param name="teamId">支持根据组织id查询</param>
        /// <returns></returns>
        Task<PageableDto<Case>> GetCaseGroupAsync(string key, int teamGroupId ,int pageNumber, int pageSize,int teamId=0);

        /// <summary>
        /// Looks up a case by a team id and a patient id, both long, while GetCaseAsync below takes
        /// a single int caseId.
        /// </summary>
        Task<Case> GetCaseByTeamIdAndPatientId(long teamId,long patientId);
        Task<Case> GetCaseAsync(int caseId);


        Task<Case> AddCaseAsync(Case @case,bool isInvite);
        Task<Case> ModifyCaseAsync(Case @case);

        /// <summary>
        /// Returns a bare Task with no result value, so callers learn of failure only through the
        /// task itself.
        /// </summary>
        Task DeleteCaseAsync(int caseId);

        /// <summary>
        /// Takes a list of case ids, a single team id and a list of team group ids in one call.
        /// </summary>
        Task TransferCaseAsync(List<int> caseIds, int teamId, List<int> teamGroupIds);

        /// <summary>
        /// One call serves both directions, chosen by isEnable.
        /// </summary>
        Task SetCaseFocusAsync(int caseId, bool isEnable);
        /// <summary>
        /// Pairs a case id with a team patient id, both long, and returns a Case.
        /// </summary>
        Task<Case> BindCaseAsync(long caseId, long teamPatientId);
        Task<List<PatientsStatistics>> GetCaseStatisticsAsync();
        /// <summary>
        /// Returns per-team counts as TeamCaseCount items; PatientGroupViewModel loads this list
        /// into its ViewModelList.
        /// </summary>
        Task<List<TeamCaseCount>> GetTeamCaseStatisticsAsync();

        /// <summary>
        /// The number of patients of the doctor's teams in each category (Display, Value).
        /// </summary>
        Task<List<PatientsStatistics>> GetTeamPatientCountAsync();

        /// <summary>
        /// Keys are strings, and each one maps to a list of statistics for the given team.
        /// </summary>
        Task<Dictionary<string,List<PatientsStatistics>>> GetTeamCaseConditionListAsync(long teamId);

        /// <summary>
        /// The filters are passed as separate strings, and the page holds CaseGroup items rather
        /// than Case.
        /// </summary>
        Task<PageableDto<CaseGroup>> SearchCaseListAsync(long teamId, string firstDiagnosis, string operationNames, string circle, string tag, int pageNumber, int pageSize);

        /// <summary>
        /// Takes a team id, an AttendanceStatus value and paging arguments.
        /// </summary>
        Task<PageableDto<Case>> GetCaseListByAttendanceStatusAsync(long teamId,AttendanceStatus attendanceStatus,int pageNumber,int pageSize);

        Task<List<PatientsStatistics>> GetDiseasesStatisticsAsync();

        Task<List<PatientsStatistics>> GetOperationsStatisticsAsync();

        Task<List<PatientsStatistics>> GetPostOpDatesStatisticsAsync();

        Task<PageableDto<PatientApply>> GetPatientApplyAsync(int pageNumber, int pageSize);

        Task<PageableDto<Case>> GetCasesFocusedAsync(int pageNumber, int pageSize);

        /// <summary>
        /// teamId is an optional string defaulting to empty, whereas GetCaseGroupAsync takes teamId
        /// as an int defaulting to 0.
        /// </summary>
        Task<PageableDto<Case>> GetCasesAsync(string key, int pageNumber, int pageSize,string teamId="");

        Task<PageableDto<Case>> GetCasesByDiseaseAsync(string diseaseName, int pageNumber, int pageSize);

        Task<PageableDto<Case>> GetCasesByOperationAsync(string operationName, int pageNumber, int pageSize);

        Task<PageableDto<Case>> GetCasesByPostOpDateAsync(string postOpDate, int pageNumber, int pageSize);

        /// <summary>
        /// This call and the next three take only paging arguments; only the method name
        /// distinguishes which cases each one returns.
        /// </summary>
        Task<PageableDto<Case>> GetCasesUnFollowedAsync(int pageNumber, int pageSize);

        Task<PageableDto<Case>> GetCasesUnStartedAsync(int pageNumber, int pageSize);

        Task<PageableDto<Case>> GetCasesInProgressAsync(int pageNumber, int pageSize);

        Task<PageableDto<Case>> GetCasesTerminatedAsync(int pageNumber, int pageSize);

        /// <summary>
        /// Takes the same termination type and comment arguments as TerminateFollowupAsync, but a
        /// case id instead of a follow-up instance id.
        /// </summary>
        Task<string> TerminatedByCaseIdAsync(long caseId, long terminateType, string terminateComment);

        Task<PageableDto<Case>> GetCasesByGroupAsync(int teamGroupId, int pageNumber, int pageSize);

        Task<PageableDto<Case>> GetCasesByTeamAsync(int teamId, int pageNumber, int pageSize);

        /// <summary>
        /// Both lookups take a template code; the operation lookup also takes a main disease code
        /// and returns a BaseDataList rather than a single BaseData.
        /// </summary>
        Task<BaseData> GetDiseaseAsync(string templateCode);

        Task<BaseDataList> GetOperationAsync(string templateCode, string mainDiseaseCode);

        /// <summary>
        /// The caller provides the url; the next call takes a url in the same way and returns
        /// category statistics instead of cases.
        /// </summary>
        Task<PageableDto<Case>> GetCasesByUrlAsync(string url, int pageNumber, int pageSize);

        Task<List<PatientsStatistics>> GetCaseCategoriesByUrlAsync(string url);

        #region 接口变更点
        //新增处置标签
        Task<Tag> AddHandlingTagAsync(int teamId, string tagName);

        //修改处置标签
        Task<Tag> UpdateHandlingTagAsync(int tagId, string tagName);

        //获取处置标签
        Task<List<Tag>> GetHandlingTagsAsync(int? teamId = null);

        //新增处置记录
        Task<HandlingRecord> CreateHandling(int caseId, string tagIds, string attachmentIds, string comment, string reportDate, bool isPatientVisible);

        //修改处置记录
        Task<HandlingRecord> UpdateHandling(int recordId, string tagIds, string attachmentIds, string comment, string reportDate, bool isPatientVisible);

        //修改处置记录 只修改专家建议
        Task<HandlingRecord> UpdateHandling(int recordId,  string attachmentIds);

        //获取处置记录
        Task<HandlingRecord> GetHandling(int recordId);

        //删除处置记录
        Task<string> DeleteHandlingAsync(int recordId);

        //获取处置记录列表
        Task<HandlingDynamic> GetHandlingRecordAsync(int caseId, int pageNumber, int pageSize, string tagIds = "");
        #endregion

        /// <summary>
        /// 获取模板
        /// </summary>
        /// <returns></returns>
        Task<TemplatesForSelect> GetTemplatesAsync();
        /// <summary>
        /// 获取草稿
        /// </summary>
        /// <param name="caseId"></param>
        /// <returns></returns>
        Task<string> GetDraftAsync(int caseId);
        /// <summary>
        /// 获取一批草稿
        /// </summary>
        /// <param name="pageNumber"></param>
        /// <param name="pageSize"></param>
        /// <returns></returns>
        Task<PageableDto<string>> GetDraftsAsync(int pageNumber, int pageSize);
        /// <summary>
        /// 保存草稿
        /// </summary>
        /// <param name="caseId"></param>
        /// <param name="template"></param>
        /// <returns></returns>
        Task<string> SaveDraftAsync(int caseId,string template);
        /// <summary>
        /// 删除草稿
        /// </summary>
        /// <param name="caseId"></param>
        /// <returns></returns>
        Task<string> DeleteDraftAsync(int caseId);
        /// <summary>
        /// 发布草稿
        /// </summary>
        /// <param name="caseId"></param>
        /// <returns></returns>
        Task<string> PublishDraftAsync(int caseId, DateTime startDate);
        /// <summary>
        /// 获取病例随访计划
        /// </summary>
        /// <param name="caseId"></param>
        /// <returns></returns>
        Task<string> GetInstanceAsync(int caseId);
        /// <summary>
        /// 创建一个随访计划
        /// </summary>
        /// <param name="caseId"></param>
        /// <param name="startDate"></param>
        /// <param name="template"></param>
        /// <returns></returns>
        Task<string> CreateInstanceAsync(int caseId, DateTime startDate, string template);
        /// <summary>
        /// 修改随访计划
        /// </summary>
        /// <param name="caseId"></param>
        /// <param name="startDate"></param>
        /// <param name="template"></param>
        /// <returns></returns>
        Task<string> UpdateInstanceAsync(int caseId,DateTime startDate,string template);
        /// <summary>
        /// 删除随访计划
        /// </summary>
        /// <param name="caseId"></param>
        /// <param name="comment"></param>
        /// <returns></returns>
        Task<string> DeleteInstanceAsync(int caseId,string comment);
        /// <summary>
        /// 检查四项信息是否已经存在病例库
        /// </summary>
        /// <param name="mobile"></param>
        /// <returns></returns>
        Task<ExistedPatient> CheckPatient(string mobile);
        /// <summary>
        /// 获取无患者的病例
        /// </summary>
        /// <param name="pageNumber"></param>
        /// <param name="pageSize"></param>
        /// <returns></returns>
        Task<PageableDto<Case>> GetCasesWithoutPatientAsync(int pageNumber,int pageSize);
        /// <summary>
        /// 获取可合并的某病例
        /// </summary>
        /// <param name="teamPatientId"></param>
        /// <returns></returns>
        Task<List<Case>> GetCasesMatchingAsync(long teamPatientId);


        /// <summary>
        /// category and isPatientFeedback are nullable and default to null, so callers may supply
        /// either, both or neither.
        /// </summary>
        Task<List<FollowupItem>> GetPatientFollowupItemListWithPatientFeedbackAsync(int caseId, int? category = null, bool? isPatientFeedback = null);

        /// <summary>
        /// Takes caseId as a long, while many case calls here use int; the two GetFollowupPlanBy
        /// calls below return the same plan type from other inputs.
        /// </summary>
        Task<List<FollowupPlan>> GetFollowupPlan(long caseId);

        /// <summary>
        /// 上传随访照片
        /// </summary>
        /// <param name="path"></param>
        /// <param name="caseId"></param>
        /// <param name="itemId"></param>
        /// <param name="category"></param>
        /// <returns></returns>
        Task<List<Picture>> UploadFollowupPictureAsync(string path, int caseId, int itemId, string category);

        /// <summary>
        /// 获取随访条目
        /// </summary>
        /// <param name="template"></param>
        /// <returns></returns>
        Task<List<FollowupPlan>> GetFollowupPlanByTemplate(string template);
        /// <summary>
        /// Takes a numeric template id together with a department code, instead of the template
        /// string used by GetFollowupPlanByTemplate.
        /// </summary>
        Task<List<FollowupPlan>> GetFollowupPlanByDepartMent(long templateId,string departmentCode);
        /// <summary>
        /// 获取病种分组信息
        /// </summary>
        /// <returns></returns>
        Task<Dictionary<string, List<CaseGroup>>> GetDiseaseGroupList();
        /// <summary>
        /// 获取手术分组
        /// </summary>
        /// <returns></returns>
        Task<Dictionary<string, List<CaseGroup>>> GetOperationGroupList();
        /// <summary>
        /// 获取出院日期分组
        /// </summary>
        /// <returns></returns>
        Task<Dictionary<string, List<CaseGroup>>> GetPostOpDateGroupList();
        /// <summary>
        /// 获取不完整信息分组
        /// </summary>
        /// <returns></returns>
        Task<List<CaseGroup>> GetInCompleteGroupList();
        /// <summary>
        /// 根据病例id获取病例信息接口
        /// </summary>
        /// <param name="caseId"></param>
        /// <returns></returns>
        Task<CaseGroup> GetCaseGroupByIdAsync(int caseId);

        /// <summary>
        /// 获取医生统计（医生）
        /// </summary>
        /// <returns></returns>
        Task<TopFiveStatistics> GetCurrentDoctorStatisticsAsync(int doctorId);

    }
}
