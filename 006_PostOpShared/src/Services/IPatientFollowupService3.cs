using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using PostOp.Shared.Models;

namespace PostOp.Shared.Services
{
    /// <summary>
    /// Patient and doctor follow-up queries: statistics, dynamic messages, cases, tasks, progress,
    /// feedback, pictures, plans and case creation.
    /// </summary>
    public interface IPatientFollowupService3
    {
        /// <summary>
        /// 获取当前医生的统计信息
        /// </summary>
        /// <param name="doctorId"></param>
        /// <returns></returns>
        Task<TopFiveStatistics> GetCurrentDoctorStatisticsAsync(int doctorId);

        /// <summary>
        /// 获取动态消息
        /// </summary>
        /// <returns></returns>
        Task<PatientPortalMessage> GetDynamicMessage();

        /// <summary>
        /// 获取动态数量
        /// </summary>
        /// <returns></returns>
        Task<long> GetDynamicCountAsync();

        /// <summary>
        /// 获取用户当前病例
        /// </summary>
        Task<List<PatientCase>> GetCaseAsync();

        /// <summary>
        /// Takes the case id, like the task and progress queries below, and returns the result as
        /// plain text.
        /// </summary>
        Task<string> GetEmergencyAsync(int caseId);
        /// <summary>
        /// 获取用户当前任务
        /// </summary>
        /// <param name="caseId"></param>
        /// <param name="period"></param>
        Task<PatientFollowupTask> GetTasksAsync(int caseId, string period = "");
        /// <summary>
        /// Same parameters as GetTasksAsync, including the optional period that defaults to an
        /// empty string when omitted.
        /// </summary>
        Task<PatientFollowupTask> GetToDoTasksAsync(int caseId, string period = "");
        /// <summary>
        /// 获取用户当前病例的进度
        /// </summary>
        /// <param name="caseId"></param>
        Task<List<FollowupItem>> GetProgressAsync(int caseId);

        /// <summary>
        /// 获取患者的动态列表
        /// </summary>
        /// <param name="pageNumber"></param>
        /// <param name="pageSize"></param>
        /// <returns></returns>
        Task<PageableDto<FollowupDynamic>> GetPatientDynamicAsync(int pageNumber, int pageSize);

        /// <summary>
        /// 根据随访的ID获取已经保存的反馈信息
        /// </summary>
        /// <param name="itemId"></param>
        /// <returns></returns>
        Task<PatientFeedback> GetFeedbackAsync(int itemId);
        /// <summary>
        /// Returns the Feedback model, where GetFeedbackAsync returns the saved PatientFeedback for
        /// the same item id.
        /// </summary>
        Task<Feedback> GetFeedbackDetailAsync(int itemId);
        /// <summary>
        /// 随访完成时生成评论
        /// </summary>
        /// <param name="itemId"></param>
        /// <param name="comment"></param>
        /// <param name="hasPicture"></param>
        /// <returns></returns>
        Task<string> SaveCommentAsync(int itemId, string comment, bool hasPicture);
        /// <summary>
        /// Accepts several local file paths in one call and returns one Picture list for the given
        /// case, item and category.
        /// </summary>
        Task<List<Picture>> UploadFollowupPicture(string[] path, int caseId, int itemId, string category);

        /// <summary>
        /// Picture ids are passed as a single string rather than a list, so several ids travel
        /// together in one argument.
        /// </summary>
        Task<string> DeleteFollowupPicturesAsync(int itemId, string pictureIds);
        /// <summary>
        /// 随访完成时保存反馈
        /// </summary>
        /// <param name="itemId"></param>
        /// <param name="feedback"></param>
        /// <returns></returns>
        Task<SaveFeedbackResult> SaveFeedbackAsync(int itemId, PatientFeedback feedback);

        /// <summary>
        /// 获取患者病情的随访计划
        /// </summary>
        /// <param name="caseId"></param>
        Task<List<FollowupPlan>> GetFollowupPlan(int caseId);

        /// <summary>
        /// 患者通过选择模板添加病例。
        /// </summary>
        /// <param name="sex"></param>
        /// <param name="templateCode"></param>
        /// <param name="firstDiagnosis"></param>
        /// <param name="firstDiagnosisCode"></param>
        /// <param name="operationNames"></param>
        /// <param name="operationCodes"></param>
        /// <param name="operationDate"></param>
        Task<string> AddCase(int sex, string templateCode, string firstDiagnosis, string firstDiagnosisCode, string operationNames, string operationCodes, DateTime? operationDate);

        /// <summary>
        /// 获取添加病例时的模板下拉框
        /// </summary>
        Task<TemplatesForSelect> GetTemplatesAsync();

        /// <summary>
        /// 获取添加病例时的疾病下拉框数据，对应的病种（代码、名称）。
        /// </summary>
        /// <param name="templateCode"></param>
        Task<BaseData> GetDiseaseAsync(string templateCode);

        /// <summary>
        /// 获取添加病例时的手术下拉框数据，对应的手术（代码、名称）
        /// </summary>
        /// <param name="templateCode"></param>
        /// <param name="mainDiseaseCode"></param>
        Task<BaseDataList> GetOperationAsync(string templateCode, string mainDiseaseCode);

        /// <summary>
        /// Takes no arguments, so the portal data returned is not scoped by case or item id.
        /// </summary>
        Task<List<PortalItemData>> GetPortalDataAsync();
    }
}
