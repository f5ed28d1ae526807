/*
 * Exposes patient follow-up operations (cases, tasks and custom tasks, feedback and pictures,
 * plans and templates, diagnosis and operation search, portal data) by delegating every call to
 * one PatientFollowupService3 instance. No method awaits, transforms or caches anything: each
 * returns the inner task directly, so results, exceptions and cancellation come from
 * followupService3 as they are. Adding an operation means adding it to PatientFollowupService3 and
 * a matching pass-through here.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using PostOp.Shared.Models;
using PostOp.Shared.ViewModels.Doctors;
using PostOp.Core.Services;

namespace PostOp.Core
{
    /// <summary>
    /// The case, task, plan and feedback calls go to the "/services/pt/fup/" client
    /// (PatientFollowupService3), forwarded unchanged like the calls above go to WebService.
    /// </summary>
    public partial class PatientFollowupService
    {
        /// <summary>
        /// Created by the field initializer with each PatientFollowupService and shared by all its
        /// members; readonly, so it is never swapped for another client.
        /// </summary>
        readonly PatientFollowupService3 followupService3 = new PatientFollowupService3();

        public Task<Case> GetFollowupCaseAsync(long caseId)
        {
            // Nothing here is async, so an exception thrown by followupService3 before it returns
            // a task propagates straight to the caller.
            return followupService3.GetFollowupCaseAsync(caseId);
        }

        public Task<FollowupTemplate> RecoveryDetail(long caseId)
        {
            return followupService3.RecoveryDetail(caseId);
        }

        /// <summary>
        /// path defaults to null here and that null is passed on explicitly, so the inner method's
        /// own default for path never applies.
        /// </summary>
        public Task<SaveFeedbackResult> SaveTaskAsync(long taskId, string comment, DateTime? exactDate, string feedbackContent, string[] path = null)
        {
            return followupService3.SaveTaskAsync(taskId, comment, exactDate, feedbackContent, path);
        }

        /// <summary>
        /// Unlike SaveTaskAsync, which targets an existing task id, this takes the case id plus a
        /// category and item name.
        /// </summary>
        public Task<SaveFeedbackResult> SaveCustomTaskAsync(long caseId, string category, string itemName, string comment, DateTime? exactDate, string feedbackContent, string[] path = null)
        {
            return followupService3.SaveCustomTaskAsync(caseId, category, itemName, comment, exactDate, feedbackContent, path);
        }

        /// <summary>
        /// Returns a raw string rather than a SaveFeedbackResult, unlike the two save calls above.
        /// </summary>
        public Task<string> AddFeedbackAsync(long taskId, string comment, string[] path)
        {
            return followupService3.AddFeedbackAsync(taskId, comment, path);
        }

        public Task<FollowupTaskDetail> GetTaskDetailAsync(long taskId)
        {
            return followupService3.GetTaskDetailAsync(taskId);
        }

        public Task<string> TerminateSpecificPlan(long caseId, string comment)
        {
            return followupService3.TerminateSpecificPlan(caseId, comment);
        }

        public Task<List<RecoverPlan>> GetRecoveryPlans()
        {
            return followupService3.GetRecoveryPlans();
        }

        /// <summary>
        /// period defaults to an empty string, which is what reaches followupService3 when callers
        /// leave it out; GetTasksAsync and GetToDoTasksAsync below do the same.
        /// </summary>
        public Task<PatientFollowupTask> GetPeriodTasksAsync(int caseId, string period = "")
        {
            return followupService3.GetPeriodTasksAsync(caseId, period);
        }

        public Task<string> GetEmergencyAsync(int caseId)
        {
            return followupService3.GetEmergencyAsync(caseId);
        }

        public Task<string> AddFollowup(Case @case)
        {
            return followupService3.AddFollowup(@case);
        }

        /// <summary>
        /// caseId is a long here but an int in GetPeriodTasksAsync, GetProgressAsync and others, so
        /// a long id must be narrowed for those calls.
        /// </summary>
        public Task<PageableDto<FollowupTaskDetail>> GetCaseDynamicAsync(long caseId, int pageNumber, int pageSize)
        {
            return followupService3.GetCaseDynamicAsync(caseId, pageNumber, pageSize);
        }

        public Task<List<PatientFeedbackQuestion>> GetTestQuestions(int caseId, int type)
        {
            return followupService3.GetTestQuestions(caseId, type);
        }

        public Task<PageableDto<Diagnosis>> SearchDiagnosisAsync(string key, int pageNumber, int pageSize)
        {
            return followupService3.SearchDiagnosisAsync(key, pageNumber, pageSize);
        }

        public Task<PageableDto<Operation>> SearchOperationAsync(string key, int pageNumber, int pageSize)
        {
            return followupService3.SearchOperationAsync(key, pageNumber, pageSize);
        }

        public Task<List<TestRouteDto>> GetTestList(int caseId)
        {
            return followupService3.GetTestList(caseId);
        }

        public Task<List<string>> GetExaminations(int caseId)
        {
            return followupService3.GetExaminations(caseId);
        }

        public Task<TopFiveStatistics> GetCurrentDoctorStatisticsAsync(int doctorId)
        {
            return followupService3.GetCurrentDoctorStatisticsAsync(doctorId);
        }

        public Task<PatientPortalMessage> GetDynamicMessage()
        {
            return followupService3.GetDynamicMessage();
        }

        /// <summary>
        /// The count comes back as a long; with no caching, every call reaches followupService3.
        /// </summary>
        public Task<long> GetDynamicCountAsync()
        {
            return followupService3.GetDynamicCountAsync();
        }

        public Task<List<PatientCase>> GetCaseAsync()
        {
            return followupService3.GetCaseAsync();
        }

        public Task<PatientFollowupTask> GetTasksAsync(int caseId, string period = "")
        {
            return followupService3.GetTasksAsync(caseId, period);
        }

        public Task<PatientFollowupTask> GetToDoTasksAsync(int caseId, string period = "")
        {
            return followupService3.GetToDoTasksAsync(caseId, period);
        }

        public Task<List<FollowupItem>> GetProgressAsync(int caseId)
        {
            return followupService3.GetProgressAsync(caseId);
        }

        public Task<PatientTemplate> GetRecoveryPlanDetail(long caseId)
        {
            return followupService3.GetRecoveryPlanDetail(caseId);
        }

        public Task<PageableDto<FollowupDynamic>> GetPatientDynamicAsync(int pageNumber, int pageSize)
        {
            return followupService3.GetPatientDynamicAsync(pageNumber, pageSize);
        }

        /// <summary>
        /// GetFeedbackAsync and GetFeedbackDetailAsync take the same int item id but return
        /// different types, PatientFeedback and Feedback.
        /// </summary>
        public Task<PatientFeedback> GetFeedbackAsync(int itemId)
        {
            return followupService3.GetFeedbackAsync(itemId);
        }

        public Task<Feedback> GetFeedbackDetailAsync(int itemId)
        {
            return followupService3.GetFeedbackDetailAsync(itemId);
        }

        public Task<string> SaveCommentAsync(int itemId, string comment, bool hasPicture)
        {
            return followupService3.SaveCommentAsync(itemId, comment, hasPicture);
        }

        /// <summary>
        /// Takes an array of file paths with the case id, item id and category, and returns the
        /// Picture list from followupService3.
        /// </summary>
        public Task<List<Picture>> UploadFollowupPicture(string[] path, int caseId, int itemId, string category)
        {
            return followupService3.UploadFollowupPicture(path, caseId, itemId, category);
        }

        /// <summary>
        /// pictureIds is one string, not a list; its format is whatever the caller builds.
        /// </summary>
        public Task<string> DeleteFollowupPicturesAsync(int itemId, string pictureIds)
        {
            return followupService3.DeleteFollowupPicturesAsync(itemId, pictureIds);
        }

        /// <summary>
        /// Sends the whole PatientFeedback object with the item id, the same type GetFeedbackAsync
        /// returns.
        /// </summary>
        public Task<SaveFeedbackResult> SaveFeedbackAsync(int itemId, PatientFeedback feedback)
        {
            return followupService3.SaveFeedbackAsync(itemId, feedback);
        }

        public Task<List<FollowupPlan>> GetFollowupPlan(int caseId)
        {
            return followupService3.GetFollowupPlan(caseId);
        }

        /// <summary>
        /// operationNames and operationCodes are single strings too, and operationDate may be null,
        /// which is passed on as null.
        /// </summary>
        public Task<string> AddCase(int sex, string templateCode, string firstDiagnosis, string firstDiagnosisCode, string operationNames, string operationCodes, DateTime? operationDate)
        {
            return followupService3.AddCase(sex, templateCode, firstDiagnosis, firstDiagnosisCode, operationNames, operationCodes, operationDate);
        }

        /// <summary>
        /// Templates, diseases and operations are fetched separately; GetDiseaseAsync and
        /// GetOperationAsync are keyed by a template code string.
        /// </summary>
        public Task<TemplatesForSelect> GetTemplatesAsync()
        {
            return followupService3.GetTemplatesAsync();
        }

        public Task<BaseData> GetDiseaseAsync(string templateCode)
        {
            return followupService3.GetDiseaseAsync(templateCode);
        }

        public Task<BaseDataList> GetOperationAsync(string templateCode, string mainDiseaseCode)
        {
            return followupService3.GetOperationAsync(templateCode, mainDiseaseCode);
        }

        public Task<List<PortalItemData>> GetPortalDataAsync()
        {
            return followupService3.GetPortalDataAsync();
        }

        /// <summary>
        /// Takes a long task id, like SaveTaskAsync and GetTaskDetailAsync.
        /// </summary>
        public Task<string> DeleteTaskAsync(long taskId)
        {
            return followupService3.DeleteTaskAsync(taskId);
        }
    }
}
