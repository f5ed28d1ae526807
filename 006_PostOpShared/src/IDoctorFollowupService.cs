using PostOp.Shared.Models;
using PostOp.Shared.ViewModels.Doctors;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace PostOp.Shared
{
    /// <summary>
    /// 随访服务
    /// </summary>
    public interface IDoctorFollowupService
    {
        /// <summary>
        /// 获取最近就诊记录
        /// </summary>
        /// <param name="mobile">联系电话</param>
        /// <returns></returns>
        Task<List<Case>> GetCaseListByMobile(string mobile);
    
        /// <summary>
        /// 根据电话获取病例列表智能匹配时
        /// </summary>
        /// <param name="teamPatientId"></param>
        /// <returns></returns>
        Task<List<Case>> GetCasesMatchingAsync(long teamPatientId);
      
        /// <summary>
        /// 就诊率
        /// </summary>
        /// <param name="teamId"></param>
        /// <param name="attendanceStatus"></param>
        /// <param name="isFup">是否开启随访</param>
        /// <returns></returns>
        Task<Dictionary<string, List<PatientsStatistics>>> GetTeamCaseConditionListAsync(long teamId, AttendanceStatus? attendanceStatus, bool isFup);

        /// <summary>
        /// 医生端病例状态
        /// </summary>
        /// <param name="teamId"></param>
        /// <param name="attendanceStatus"></param>
        /// <param name="isFup"></param>
        /// <param name="firstDiagnosis"></param>
        /// <param name="operationNames"></param>
        /// <param name="circle"></param>
        /// <param name="tagIds"></param>
        /// <returns></returns>
        Task<Dictionary<string, long>> GetTotalAndToadyStatisticsAsync(long teamId, AttendanceStatus? attendanceStatus, bool isFup, string firstDiagnosis, string operationNames, string circle, string tagIds);
     
        /// <summary>
        /// 根据条件搜索病例
        /// </summary>
        /// <param name="teamId"></param>
        /// <param name="firstDiagnosis"></param>
        /// <param name="operationNames"></param>
        /// <param name="circle"></param>
        /// <param name="tag"></param>
        /// <param name="pageNumber"></param>
        /// <param name="pageSize"></param>
        /// <returns></returns>
        Task<PageableDto<CaseGroup>> SearchCaseListAsync(long teamId, string firstDiagnosis, string operationNames, string circle, string tag, int pageNumber, int pageSize);

        /// <summary>
        /// 根据任务Id获取任务详情
        /// </summary>
        /// <param name="taskId"></param> 
        Task<FollowupTaskDetail> GetTaskDetailAsync(long taskId); 

        /// <summary>
        /// 新增留言
        /// </summary>
        /// <param name="taskId"></param>
        /// <param name="message"></param>
        /// <returns></returns>
        Task<Message> AddMessageAsync(long taskId, string message);

        /// <summary>
        /// 添加反馈
        /// </summary>
        /// <param name="taskId"></param>
        /// <param name="tagIds"></param>
        /// <param name="comment"></param>
        /// <param name="path"></param>
        /// <returns></returns>
        Task<string> AddFeedbackAsync(long taskId, string tagIds, string comment, string[] path);

        /// <summary>
        /// 配置化-医生获取病例列表
        /// </summary>
        /// <param name="teamId"></param>
        /// <param name="attendanceStatus"></param>
        /// <param name="isFup"></param>
        /// <param name="firstDiagnosis"></param>
        /// <param name="operationNames"></param>
        /// <param name="circle"></param>
        /// <param name="tagIds"></param>
        /// <param name="pageNumber"></param>
        /// <param name="pageSize"></param>
        /// <returns></returns>
        Task<PageableDto<Case>> SearchCaseListAsync(long teamId, AttendanceStatus? attendanceStatus, bool isFup, string firstDiagnosis, string operationNames, string circle, string tagIds, int pageNumber, int pageSize);

        /// <summary>
        /// 新建病例
        /// </summary>
        /// <param name="case"></param>
        Task<Case> AddCaseAsync(Case @case);

        /// <summary>
        /// 获取常用短语
        /// </summary>
        /// <returns></returns>
        Task<List<string>> GetPhraseListAsync();

        /// <summary>
        /// 获取 case详细
        /// </summary>
        /// <param name="caseId"></param>
        /// <returns></returns>
        Task<Case> GetCase(long caseId);

        /// <summary>
        /// 更新病例
        /// </summary>
        /// <param name="case"></param>
        Task<Case> ModifyCaseAsync(Case @case);

        /// <summary>
        /// 根据电话获取病例列表
        /// </summary>
        /// <param name="mobile"></param>
        /// <returns></returns>
        Task<List<Case>> GetCaseListByMobileAsync(string mobile);

        /// <summary>
        /// 新建随访实例
        /// </summary>
        /// <param name="caseId"></param>
        /// <param name="templateId"></param>
        /// <param name="template"></param>
        Task<string> PublishInstance(long caseId, long templateId, string template);

        /// <summary>
        /// 获取实例模板
        /// </summary>
        /// <param name="caseId"></param>
        Task<FollowupTemplate> GetInstanceTemplate(long caseId);

        /// <summary>
        /// 获取可选模板
        /// </summary>
        /// <returns></returns>
        Task<TemplatesForSelect> GetTemplatesAsync();
      
        /// <summary>
        /// 修改随访实例
        /// </summary>
        /// <param name="caseId"></param>
        /// <param name="templateId"></param>
        /// <param name="template"></param>
        Task<string> ModifyInstanceAsync(long caseId, long templateId, string template);

        /// <summary>
        /// 创建诊疗记录
        /// </summary>
        /// <param name="caseId"></param>
        /// <param name="tagIds"></param>
        /// <param name="attachmentIds"></param>
        /// <param name="comment"></param>
        /// <param name="reportDate"></param>
        /// <param name="isPatientVisible"></param>
        /// <returns></returns>
        Task<HandlingRecord> CreateHandling(long caseId, string tagIds, string attachmentIds, string comment, string reportDate, bool isPatientVisible, List<GeneralPhysicalSigns> generalPhysicalSigns);
        /// <summary>
        /// 编辑诊疗记录
        /// </summary>
        /// <param name="recordId"></param>
        /// <param name="tagIds"></param>
        /// <param name="attachmentIds"></param>
        /// <param name="comment"></param>
        /// <param name="reportDate"></param>
        /// <param name="isPatientVisible"></param>
        /// <returns></returns>
        Task<HandlingRecord> UpdateHandling(long recordId, string tagIds, string attachmentIds, string comment, string reportDate, bool isPatientVisible, List<GeneralPhysicalSigns> generalPhysicalSigns);
        /// <summary>
        /// 更新诊疗记录附件
        /// </summary>
        /// <param name="recordId"></param>
        /// <param name="attachmentIds"></param>
        /// <returns></returns>
        Task<HandlingRecord> UpdateHandling(long recordId, string attachmentIds);
        /// <summary>
        /// 获取诊疗记录详情
        /// </summary>
        /// <param name="recordId"></param>
        /// <returns></returns>
        Task<HandlingRecord> GetHandling(long recordId);

        /// <summary>
        /// 删除诊疗记录
        /// </summary>
        /// <param name="recordId"></param>
        /// <returns></returns>
        Task<string> DeleteHandlingAsync(long recordId);

        /// <summary>
        /// 新建标签
        /// </summary>
        /// <param name="teamId"></param>
        /// <param name="type"></param>
        /// <param name="tagName"></param>
        /// <returns></returns>
        Task<Tag> AddHandlingTagAsync(long teamId, TagType type, string tagName);
        /// <summary>
        /// 编辑标签
        /// </summary>
        /// <param name="tagId"></param>
        /// <param name="tagName"></param>
        /// <returns></returns>
        Task<Tag> UpdateHandlingTagAsync(long tagId, string tagName);
        /// <summary>
        /// 删除标签
        /// </summary>
        /// <param name="tagIds"></param>
        /// <returns></returns>
        Task<string> DeleteHandlingTagsAsync(string tagIds);
        /// <summary>
        /// 获取标签列表
        /// </summary>
        /// <returns></returns>
        Task<List<Tag>> GetTagListAsync();
        /// <summary>
        /// 根据Type和TeamId获取标签
        /// </summary>
        Task<List<Tag>> GetTagListAsync(long teamId, TagType type);
        /// <summary>
        /// 设置标签
        /// </summary>
        /// <param name="caseId"></param>
        /// <param name="tags"></param>
        /// <returns></returns>
        Task<Case> SetCaseTagsAsync(long caseId,IList<Tag> tags);
        /// <summary>
        /// 获取体征数据
        /// </summary>
        Task<List<GeneralPhysicalSigns>> GetGeneralPhysicalSignsListAsync();
        /// <summary>
        /// 获取常用短语
        /// </summary>
        /// <returns></returns>
        Task<List<string>> GetShortPhrasesAsync();
        /// <summary>
        /// 医生端添加自定义标签
        /// </summary>
        /// <param name="tagType">标签类型</param>
        /// <param name="teamId">团队Id</param>
        /// <param name="tagName">标签名称</param>
        /// <returns></returns>
        Task<Tag> AddTagAsync(int tagType, int teamId, string tagName);

        /// <summary>
        /// 医生端获取             按照诊疗历史情况记录分类
        /// </summary>
        /// <returns></returns>
        Task<CaseStatistics> GetCaseStatisticsHistryAsync();


        /// <summary>
        /// 修改全部首页科室分类计数
        /// </summary>
        /// <param name="departCategoryId"></param>
        /// <param name="count"></param>
        /// <returns></returns>
        Task<CaseStatistics> PutCaseStatisticsHistryAsync(long departCategoryId, long count);

        /// <summary>
        /// Pages the cases under one treatment group. The teamId default of 0 lets callers leave
        /// the team out, and key is a search keyword.
        /// </summary>
        Task<PageableDto<Case>> GetCaseGroupAsync(string key, int teamGroupId, int pageNumber, int pageSize, int teamId = 0);

        /// <summary>
        /// 获取病例 通过teamId和TeamPatientId
        /// </summary>
        /// <param name="teamId"></param>
        /// <param name="patientId"></param>
        /// <returns></returns>
        Task<Case> GetCaseByTeamIdAndPatientId(long teamId, long patientId);

        /// <summary>
        /// 获取病例
        /// </summary>
        /// <param name="caseId"></param>
        /// <returns></returns>
        Task<Case> GetCaseAsync(int caseId);


        /// <summary>
        /// 新建病例
        /// </summary>
        /// <param name="case"></param>
        /// <param name="isInvite"></param>
        /// <returns></returns>
        Task<Case> AddCaseAsync(Case @case, bool isInvite);

        /// <summary>
        /// 删除病例
        /// </summary>
        /// <param name="caseId"></param>
        Task DeleteCaseAsync(int caseId);

        /// <summary>
        /// 转移病历
        /// </summary>
        /// <param name="caseIds"></param>
        /// <param name="teamId"></param>
        /// <param name="teamGroupIds"></param>
        Task TransferCaseAsync(List<int> caseIds, int teamId, List<int> teamGroupIds);

        /// <summary>
        /// 关注
        /// </summary>
        /// <param name="caseId"></param>
        /// <param name="isEnable"></param>
        Task SetCaseFocusAsync(int caseId, bool isEnable);
        
        /// <summary>
        /// 绑定病例和就诊者
        /// </summary>
        /// <param name="caseId"></param>
        /// <param name="teamPatientId"></param>
        /// <returns></returns>
        Task<Case> BindCaseAsync(long caseId, long teamPatientId);

        #region 统计

        /// <summary>
        /// 获取病例总数
        /// </summary>
        /// <returns></returns>
        Task<List<PatientsStatistics>> GetCaseStatisticsAsync();
        /// <summary>
        /// 获取各治疗组病例统计
        /// </summary>
        /// <returns></returns>
        Task<List<TeamCaseCount>> GetTeamCaseStatisticsAsync();
        /// <summary>
        /// 根据TeamId获取相关状态病例数列表
        /// </summary>
        /// <returns></returns>
        Task<Dictionary<string, List<PatientsStatistics>>> GetTeamCaseConditionListAsync(long teamId);               

        /// <summary>
        /// 根据就诊状态获取病例列表
        /// </summary>
        /// <param name="teamId"></param>
        /// <param name="attendanceStatus"></param>
        /// <param name="pageNumber"></param>
        /// <param name="pageSize"></param>
        /// <returns></returns>
        Task<PageableDto<Case>> GetCaseListByAttendanceStatusAsync(long teamId, AttendanceStatus attendanceStatus, int pageNumber, int pageSize);

        /// <summary>
        /// 获取病种统计
        /// </summary>
        /// <returns></returns>
        Task<List<PatientsStatistics>> GetDiseasesStatisticsAsync();

        /// <summary>
        /// 获取手术统计
        /// </summary>
        /// <returns></returns>
        Task<List<PatientsStatistics>> GetOperationsStatisticsAsync();
        
        /// <summary>
        /// 获取术后时间统计
        /// </summary>
        /// <returns></returns>
        Task<List<PatientsStatistics>> GetPostOpDatesStatisticsAsync();

        #endregion

        #region PatientApply

        /// <summary>
        /// 获取申请加入的病例
        /// </summary>
        /// <param name="pageNumber"></param>
        /// <param name="pageSize"></param>
        /// <returns></returns>
        Task<PageableDto<PatientApply>> GetPatientApplyAsync(int pageNumber, int pageSize);

       

        #endregion

        #region 获取不同条件的病例

        /// <summary>
        /// 获取医生关注的病例
        /// </summary>
        /// <param name="pageNumber"></param>
        /// <param name="pageSize"></param>
        /// <returns></returns>
        Task<PageableDto<Case>> GetCasesFocusedAsync(int pageNumber, int pageSize);

        /// <summary>
        /// 获取病例 
        /// </summary>
        /// <param name="pageNumber"></param>
        /// <param name="pageSize"></param>
        /// <param name="teamId">团队ID,多个团队ID用“,”分隔开</param>
        /// <param name="key">搜索关键字，为空，则查询团队所有病例</param>
        /// <returns></returns>
        Task<PageableDto<Case>> GetCasesAsync(string key, int pageNumber, int pageSize,string teamId = "");

        /// <summary>
        /// 根据Disease搜索case
        /// </summary>
        /// <param name="diseaseName"></param>
        /// <param name="pageNumber"></param>
        /// <param name="pageSize"></param>
        /// <returns></returns>
        Task<PageableDto<Case>> GetCasesByDiseaseAsync(string diseaseName, int pageNumber, int pageSize);
        
        /// <summary>
        /// 根据Operation搜索case
        /// </summary>
        /// <param name="operationName"></param>
        /// <param name="pageNumber"></param>
        /// <param name="pageSize"></param>
        /// <returns></returns>
        Task<PageableDto<Case>> GetCasesByOperationAsync(string operationName, int pageNumber, int pageSize);
        
        /// <summary>
        /// 根据手术时间搜索case
        /// </summary>
        /// <param name="postOpDate"></param>
        /// <param name="pageNumber"></param>
        /// <param name="pageSize"></param>
        /// <returns></returns>
        Task<PageableDto<Case>> GetCasesByPostOpDateAsync(string postOpDate, int pageNumber, int pageSize);

        /// <summary>
        /// 获取未随访的病例
        /// </summary>
        /// <param name="pageNumber"></param>
        /// <param name="pageSize"></param>
        /// <returns></returns>
        Task<PageableDto<Case>> GetCasesUnFollowedAsync(int pageNumber, int pageSize);
        
        /// <summary>
        /// 获取未开始的病例
        /// </summary>
        /// <param name="pageNumber"></param>
        /// <param name="pageSize"></param>
        /// <returns></returns>
        Task<PageableDto<Case>> GetCasesUnStartedAsync(int pageNumber, int pageSize);
    
        /// <summary>
        /// 获取进行中的病例
        /// </summary>
        /// <param name="pageNumber"></param>
        /// <param name="pageSize"></param>
        /// <returns></returns>
        Task<PageableDto<Case>> GetCasesInProgressAsync(int pageNumber, int pageSize);
        
        /// <summary>
        /// 获取终止的病例
        /// </summary>
        /// <param name="pageNumber"></param>
        /// <param name="pageSize"></param>
        /// <returns></returns>
        Task<PageableDto<Case>> GetCasesTerminatedAsync(int pageNumber, int pageSize);

        /// <summary>
        /// 终止随访病例
        /// </summary>
        /// <param name="caseId">病历id</param>
        /// <param name="terminateType">终止原因</param>
        /// <param name="terminateComment">终止说明</param>
        Task<string> TerminatedByCaseIdAsync(long caseId, long terminateType, string terminateComment);
            
        /// <summary>
        /// 按治疗组获取病例列表
        /// </summary>
        /// <param name="teamGroupId"></param>
        /// <param name="pageNumber"></param>
        /// <param name="pageSize"></param>
        /// <returns></returns>
        Task<PageableDto<Case>> GetCasesByGroupAsync(int teamGroupId, int pageNumber, int pageSize);
        
        /// <summary>
        /// 按团队获取病例列表
        /// </summary>
        /// <param name="teamId"></param>
        /// <param name="pageNumber"></param>
        /// <param name="pageSize"></param>
        /// <returns></returns>
        Task<PageableDto<Case>> GetCasesByTeamAsync(int teamId, int pageNumber, int pageSize);

        /// <summary>
        /// 获取病种
        /// </summary>
        /// <param name="templateCode"></param>
        /// <returns></returns>
        Task<BaseData> GetDiseaseAsync(string templateCode);

        /// <summary>
        /// 获取手术列表
        /// </summary>
        /// <param name="templateCode"></param>
        /// <param name="mainDiseaseCode"></param>
        /// <returns></returns>
        Task<BaseDataList> GetOperationAsync(string templateCode, string mainDiseaseCode);

        /// <summary>
        /// 根据Url获取病例列表
        /// </summary>
        /// <param name="url"></param>
        /// <param name="pageNumber"></param>
        /// <param name="pageSize"></param>
        /// <returns></returns>
        Task<PageableDto<Case>> GetCasesByUrlAsync(string url, int pageNumber, int pageSize);

        /// <summary>
        /// 根据Url获取病例分类统计
        /// </summary>
        /// <param name="url"></param>
        /// <returns></returns>
        Task<List<PatientsStatistics>> GetCaseCategoriesByUrlAsync(string url);

        #endregion       

		#region 诊疗记录

        /// <summary>
        /// 新建诊疗记录标签
        /// </summary>
        /// <param name="teamId"></param>
        /// <param name="tagName"></param>
        /// <returns></returns>
        Task<Tag> AddHandlingTagAsync(int teamId, string tagName);

        /// <summary>
        /// 编辑诊疗记录标签
        /// </summary>
        /// <param name="tagId"></param>
        /// <param name="tagName"></param>
        /// <returns></returns>
        Task<Tag> UpdateHandlingTagAsync(int tagId, string tagName);

        /// <summary>
        /// 获取诊疗记录标签
        /// </summary>
        /// <param name="teamId"></param>
        /// <returns></returns>
        Task<List<Tag>> GetHandlingTagsAsync(int? teamId = null);

        /// <summary>
        /// 创建诊疗记录
        /// </summary>
        /// <param name="caseId"></param>
        /// <param name="tagIds"></param>
        /// <param name="attachmentIds"></param>
        /// <param name="comment"></param>
        /// <param name="reportDate"></param>
        /// <param name="isPatientVisible"></param>
        /// <returns></returns>
        Task<HandlingRecord> CreateHandling(int caseId, string tagIds, string attachmentIds, string comment, string reportDate, bool isPatientVisible);

        /// <summary>
        /// 编辑诊疗记录
        /// </summary>
        /// <param name="recordId"></param>
        /// <param name="tagIds"></param>
        /// <param name="attachmentIds"></param>
        /// <param name="comment"></param>
        /// <param name="reportDate"></param>
        /// <param name="isPatientVisible"></param>
        /// <returns></returns>
        Task<HandlingRecord> UpdateHandling(int recordId, string tagIds, string attachmentIds, string comment, string reportDate, bool isPatientVisible);

        /// <summary>
        /// 更新诊疗记录附件
        /// </summary>
        /// <param name="recordId"></param>
        /// <param name="attachmentIds"></param>
        /// <returns></returns>
        Task<HandlingRecord> UpdateHandling(int recordId, string attachmentIds);

        /// <summary>
        /// 获取诊疗记录详情
        /// </summary>
        /// <param name="recordId"></param>
        /// <returns></returns>
        Task<HandlingRecord> GetHandling(int recordId);

        /// <summary>
        /// 删除诊疗记录
        /// </summary>
        /// <param name="recordId"></param>
        /// <returns></returns>
        Task<string> DeleteHandlingAsync(int recordId);
    
        #endregion

        #region 动态

        /// <summary>
        /// 诊疗记录
        /// </summary>
        /// <param name="caseId"></param>
        /// <param name="pageNumber"></param>
        /// <param name="pageSize"></param>
        /// <param name="tagIds">标签,如果为空，则查询所有</param>
        /// <returns></returns>
        Task<HandlingDynamic> GetHandlingRecordAsync(int caseId, int pageNumber, int pageSize, string tagIds = "");

        #endregion

        #region 草稿箱操作

        /// <summary>
        /// 获取草稿箱
        /// </summary>
        /// <param name="caseId"></param>
        /// <returns></returns>
        Task<string> GetDraftAsync(int caseId);

        /// <summary>
        /// 获取草稿列表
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
        Task<string> SaveDraftAsync(int caseId, string template);

        /// <summary>
        /// 删除草稿
        /// </summary>
        /// <param name="caseId"></param>
        /// <returns></returns>
        Task<string> DeleteDraftAsync(int caseId);

        /// <summary>
        /// 发布草稿箱
        /// </summary>
        /// <param name="caseId"></param>
        /// <param name="startDate"></param>
        /// <returns></returns>
        Task<string> PublishDraftAsync(int caseId, DateTime startDate);

        /// <summary>
        /// 获取随访实例
        /// </summary>
        /// <param name="caseId"></param>
        /// <returns></returns>
        Task<string> GetInstanceAsync(int caseId);

        /// <summary>
        /// 删除随访实例
        /// </summary>
        /// <param name="caseId"></param>
        /// <param name="comment"></param>
        /// <returns></returns>
        Task<string> DeleteInstanceAsync(int caseId, string comment);

        #endregion

        /// <summary>
        /// Creates the follow-up instance for a case from a template string, with startDate as its
        /// start. The result comes back as a raw string, not a typed model.
        /// </summary>
        Task<string> CreateInstanceAsync(int caseId, DateTime startDate, string template);
        /// <summary>
        /// Updates an existing follow-up instance for the case in the same way as the create call.
        /// It takes the same start date and template arguments.
        /// </summary>
        Task<string> UpdateInstanceAsync(int caseId, DateTime startDate, string template);

        /// <summary>
        /// Checks by phone number whether a patient already exists. Run it before creating a case
        /// so the case can be linked to an existing patient instead of a duplicate.
        /// </summary>
        Task<ExistedPatient> CheckPatient(string mobile);
        /// <summary>
        /// Pages the cases that have no bound patient yet. These are the cases that BindCaseAsync
        /// can later link to a team patient.
        /// </summary>
        Task<PageableDto<Case>> GetCasesWithoutPatientAsync(int pageNumber, int pageSize);


        /// <summary>
        /// Lists a case's follow-up items. A null category or null isPatientFeedback leaves that
        /// filter off, so passing neither returns every item.
        /// </summary>
        Task<List<FollowupItem>> GetPatientFollowupItemListWithPatientFeedbackAsync(int caseId, int? category = null, bool? isPatientFeedback = null);

        /// <summary>
        /// 获取随访计划
        /// </summary>
        /// <param name="caseId"></param>
        /// <returns></returns>
        Task<List<FollowupPlan>> GetFollowupPlan(long caseId);

        /// <summary>
        /// 获取随访计划
        /// </summary>
        /// <param name="template"></param>
        /// <returns></returns>
        Task<List<FollowupPlan>> GetFollowupPlanByTemplate(string template);

        /// <summary>
        /// 上传跟踪随访图片
        /// </summary>
        /// <param name="path"></param>
        /// <param name="caseId"></param>
        /// <param name="itemId"></param>
        /// <param name="category"></param>
        /// <returns></returns>
        Task<List<Picture>> UploadFollowupPictureAsync(string path,int caseId,int itemId,string category);


        /// <summary>
        /// 获取随访计划
        /// </summary>
        /// <param name="templateId"></param>
        /// <param name="departmentCode"></param> 
        /// <returns></returns>
        Task<List<FollowupPlan>> GetFollowupPlanByDepartMent(long templateId, string departmentCode);

        #region 病例组

        /// <summary>
        /// Groups cases by disease. Each dictionary key is a disease name and maps to the case
        /// groups under it.
        /// </summary>
        Task<Dictionary<string, List<CaseGroup>>> GetDiseaseGroupList();

        /// <summary>
        /// Groups cases by operation, keyed by operation name, in the same shape as the disease
        /// grouping.
        /// </summary>
        Task<Dictionary<string, List<CaseGroup>>> GetOperationGroupList();

        /// <summary>
        /// Groups cases by post-operative date, keyed by date bucket, in the same shape as the
        /// other groupings.
        /// </summary>
        Task<Dictionary<string, List<CaseGroup>>> GetPostOpDateGroupList();

        /// <summary>
        /// Lists the case groups whose information is incomplete. Unlike the groupings above, the
        /// result is a flat list rather than a keyed dictionary.
        /// </summary>
        Task<List<CaseGroup>> GetInCompleteGroupList();
            
        /// <summary>
        /// Fetches the case group that holds the given case. Note that the argument is a case id,
        /// not a group id.
        /// </summary>
        Task<CaseGroup> GetCaseGroupByIdAsync(int caseId);
        #endregion

        #region 医生工作台
        /// <summary>
        /// 医生工作台第一个
        /// </summary>
        /// <param name="doctorId"></param>
        /// <returns></returns>
        Task<TopFiveStatistics> GetCurrentDoctorStatisticsAsync(int doctorId);

        /// <summary>
        /// 获取当前医生统计
        /// </summary>
        /// <returns></returns>
        Task<DoctorInfoStatistics> GetCurrentDoctorStatistics();

        #endregion

        /// <summary>
        /// 转移病历
        /// </summary>
        /// <param name="caseId"></param>
        /// <param name="teamId"></param>
        /// <returns></returns>
        Task<string> TransferTeamAsync(long caseId, long teamId);

        /// <summary>
        /// 团队设置获取任务模版
        /// </summary>
        /// <returns></returns>
        Task<string> GetTaskTemplate(long taskId);

        /// <summary>
        /// 修改任务模版
        /// </summary>
        /// <param name="taskId"></param>
        /// <param name="detail"></param>
        /// <returns></returns>
        Task<string> ModifyTask(int taskId, string detail);
    }
}
