using PostOp.Shared.Models;
using PostOp.Shared.ViewModels.Doctors;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace PostOp.Shared.Services
{
    /// <summary>
    /// Contract for patient follow-up: case and plan details, task feedback with pictures,
    /// questionnaires, progress, case creation from templates, and portal data. The same kind of id
    /// is a long in some members and an int in others, so callers must convert.
    /// </summary>
    public interface IPatientFollowupService
    {
        /// <summary>
        /// 获取随访患者信息
        /// </summary>
        /// <param name="caseId"></param>
        /// <returns></returns>
        Task<Case> GetFollowupCaseAsync(long caseId);

        /// <summary>
        /// 特定计划详情
        /// </summary>
        /// <param name="caseId"></param>
        /// <returns></returns>
        Task<FollowupTemplate> RecoveryDetail(long caseId);

        /// <summary>
        /// 保存随访任务反馈
        /// </summary>
        /// <param name="taskId"></param>
        /// <param name="comment"></param>
        /// <param name="exactDate"></param>
        /// <param name="feedbackContent"></param>
        /// <param name="path"></param>
        /// <returns></returns>
        Task<SaveFeedbackResult> SaveTaskAsync(long taskId, string comment, DateTime? exactDate,
            string feedbackContent, string[] path = null);

        /// <summary>
        /// 保存自定义随访任务反馈
        /// </summary>
        /// <param name="caseId"></param>
        /// <param name="category"></param>
        /// <param name="itemName"></param>
        /// <param name="comment"></param>
        /// <param name="exactDate"></param>
        /// <param name="feedbackContent"></param>
        /// <param name="path"></param>
        /// <returns></returns>
        Task<SaveFeedbackResult> SaveCustomTaskAsync(long caseId, string category, string itemName, string comment, DateTime? exactDate,
            string feedbackContent, string[] path = null);

        /// <summary>
        /// 保存随访反馈
        /// </summary>
        /// <param name="taskId"></param>
        /// <param name="comment"></param>
        /// <returns></returns>
        Task<string> AddFeedbackAsync(long taskId, string comment, string[] path);

        /// <summary>
        /// 随访任务详情
        /// </summary>
        /// <param name="taskId"></param>
        /// <returns></returns>
        Task<FollowupTaskDetail> GetTaskDetailAsync(long taskId);

        /// <summary>
        /// 终止计划
        /// </summary>
        /// <param name="comment"></param>
        /// <returns></returns>
        Task<string> TerminateSpecificPlan(long caseId, string comment);

        /// <summary>
        /// 获取恢复方案
        /// </summary>
        /// <returns></returns>
        Task<List<RecoverPlan>> GetRecoveryPlans();

        /// <summary>
        /// 新任务
        /// </summary>
        /// <param name="caseId"></param>
        /// <param name="period"></param>
        /// <returns></returns>
        Task<PatientFollowupTask> GetPeriodTasksAsync(int caseId, string period = "");

        /// <summary>
        /// 获取医生或者护士
        /// </summary>
        /// <param name="caseId"></param>
        /// <returns></returns>
        Task<string> GetEmergencyAsync(int caseId);

        /// <summary>
        /// 添加新的随访计划
        /// </summary>
        /// <param name="case"></param>
        /// <returns></returns>
        Task<string> AddFollowup(Case @case);

        /// <summary>
        /// 获取病人动态
        /// </summary>
        /// <param name="caseId"></param>
        /// <param name="pageNumber"></param>
        /// <param name="pageSize"></param>
        /// <returns></returns>
        Task<PageableDto<FollowupTaskDetail>> GetCaseDynamicAsync(long caseId, int pageNumber, int pageSize);

        /// <summary>
        /// 获取评估选项
        /// </summary>
        /// <param name="caseId"></param>
        /// <param name="type"></param>
        /// <returns></returns>
        Task<List<PatientFeedbackQuestion>> GetTestQuestions(int caseId, int type);

        /// <summary>
        /// 搜索诊断
        /// </summary>
        /// <param name="key"></param>
        Task<PageableDto<Diagnosis>> SearchDiagnosisAsync(string key, int pageNumber, int pageSize);

        /// <summary>
        /// 搜索手术
        /// </summary>
        /// <param name="key"></param>
        Task<PageableDto<Operation>> SearchOperationAsync(string key, int pageNumber, int pageSize); 

        /// <summary>
        /// 获取自定义
        /// </summary>
        /// <param name="caseId"></param>
        /// <returns>失败时为一个空的集合</returns>
        Task<List<TestRouteDto>> GetTestList(int caseId);

        /// <summary>
        /// 获取检查项目
        /// </summary>
        /// <param name="caseId"></param>
        /// <returns>失败时为一个空的集合</returns>
        Task<List<string>> GetExaminations(int caseId);

        /// <summary>
        /// 主治医生历史统计
        /// </summary>
        /// <param name="doctorId"></param>
        /// <returns></returns>
        Task<TopFiveStatistics> GetCurrentDoctorStatisticsAsync(int doctorId);

        /// <summary>
        /// 获取病人提醒
        /// </summary>
        /// <returns></returns>
        Task<PatientPortalMessage> GetDynamicMessage();

        /// <summary>
        /// 获取病人动态异常数量
        /// </summary>
        /// <returns></returns>
        Task<long> GetDynamicCountAsync();

        /// <summary>
        /// 获取病程列表
        /// </summary>
        /// <returns></returns>
        Task<List<PatientCase>> GetCaseAsync();

        /// <summary>
        /// 按时间获取问卷
        /// </summary>
        /// <param name="caseId"></param>
        /// <param name="period"></param>
        /// <returns></returns>
        Task<PatientFollowupTask> GetTasksAsync(int caseId, string period = "");

        /// <summary>
        /// 患者首页待办任务
        /// </summary>
        /// <param name="caseId"></param>
        /// <param name="period"></param>
        /// <returns></returns>
        Task<PatientFollowupTask> GetToDoTasksAsync(int caseId, string period = "");

        /// <summary>
        /// 获取进度
        /// </summary>
        /// <param name="caseId"></param>
        /// <returns></returns>
        Task<List<FollowupItem>> GetProgressAsync(int caseId);

        /// <summary>
        /// 获取恢复计划详情
        /// </summary>
        /// <param name="caseId"></param>
        /// <returns></returns>
        Task<PatientTemplate> GetRecoveryPlanDetail(long caseId);

        /// <summary>
        /// 获取病人动态
        /// </summary>
        /// <param name="pageNumber"></param>
        /// <param name="pageSize"></param>
        /// <returns></returns>
        Task<PageableDto<FollowupDynamic>> GetPatientDynamicAsync(int pageNumber, int pageSize);

        /// <summary>
        /// 获取反馈
        /// </summary>
        /// <param name="itemId"></param>
        /// <returns></returns>
        Task<PatientFeedback> GetFeedbackAsync(int itemId);

        /// <summary>
        /// 获取总反馈
        /// </summary>
        /// <param name="itemId"></param>
        /// <returns></returns>
        Task<Feedback> GetFeedbackDetailAsync(int itemId);

        /// <summary>
        /// 发表评论
        /// </summary>
        /// <param name="itemId"></param>
        /// <param name="comment"></param>
        /// <returns></returns>
        Task<string> SaveCommentAsync(int itemId, string comment, bool hasPicture);

        /// <summary>
        /// 上传图片
        /// </summary>
        /// <param name="path"></param>
        /// <param name="caseId"></param>
        /// <param name="itemId"></param>
        /// <param name="category"></param>
        /// <returns></returns>
        Task<List<Picture>> UploadFollowupPicture(string[] path, int caseId, int itemId, string category);

        /// <summary>
        /// 删除随访图片
        /// </summary>
        /// <param name="itemId"></param>
        /// <param name="pictureIds"></param>
        /// <returns></returns>
        Task<string> DeleteFollowupPicturesAsync(int itemId, string pictureIds);

        /// <summary>
        /// 保存反馈
        /// </summary>
        /// <param name="itemId"></param>
        /// <param name="feedback"></param>
        /// <returns></returns>
        Task<SaveFeedbackResult> SaveFeedbackAsync(int itemId, PatientFeedback feedback);

        /// <summary>
        /// 获取计划权重
        /// </summary>
        /// <param name="caseId"></param>
        /// <returns></returns>
        Task<List<FollowupPlan>> GetFollowupPlan(int caseId);

        /// <summary>
        /// 病患建档
        /// </summary>
        /// <param name="sex"></param>
        /// <param name="templateCode"></param>
        /// <param name="firstDiagnosis"></param>
        /// <param name="firstDiagnosisCode"></param>
        /// <param name="operationNames"></param>
        /// <param name="operationCodes"></param>
        /// <param name="operationDate"></param>
        /// <returns></returns>
        Task<string> AddCase(int sex, string templateCode, string firstDiagnosis,
            string firstDiagnosisCode, string operationNames, string operationCodes, DateTime? operationDate);

        /// <summary>
        /// 获取病患建档模板
        /// </summary>
        /// <returns></returns>
        Task<TemplatesForSelect> GetTemplatesAsync();

        /// <summary>
        /// 选择疾病
        /// </summary>
        /// <param name="templateCode"></param>
        /// <returns></returns>
        Task<BaseData> GetDiseaseAsync(string templateCode);

        /// <summary>
        /// 选择术式
        /// </summary>
        /// <param name="templateCode"></param>
        /// <param name="mainDiseaseCode"></param>
        /// <returns></returns>
        Task<BaseDataList> GetOperationAsync(string templateCode, string mainDiseaseCode);

        /// <summary>
        /// Returns the same element type as IPatientPortalService.GetListAsync, so both feed one
        /// portal display.
        /// </summary>
        Task<List<PortalItemData>> GetPortalDataAsync();

        /// <summary>
        /// 删除任务
        /// </summary>
        /// <param name="taskId"></param>
        /// <returns></returns>
        Task<string> DeleteTaskAsync(long taskId);
    }
}
