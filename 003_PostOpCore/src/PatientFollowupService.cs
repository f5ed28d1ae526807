/*
 * Exposes the patient follow-up operations through IPatientFollowupService by forwarding each call
 * to the shared WebService.Instance. These cover pictures, follow-up items and task lists,
 * follow-up confirmation, team invitations and applications, and activity feeds. No method awaits,
 * catches, caches or changes anything. Each returns the WebService task directly, so its results
 * and faults reach the caller unchanged. The class is partial and keeps no state of its own.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using PostOp.Shared.Models;
using PostOp.Shared.Services;
using PostOp.Core.Services;

namespace PostOp.Core
{
    public partial class PatientFollowupService : IPatientFollowupService
    {
        /// <summary>
        /// Has no setup; every call depends on WebService.Instance being available when made.
        /// </summary>
        public PatientFollowupService()
        {
        }

        /// <summary>
        /// Returns the WebService task itself; the caller must await it to see the upload result or
        /// any failure.
        /// </summary>
        public Task<string> UploadFollowupPictureAsync(string path, int caseId, int fupItemId, string category)
        {
            return WebService.Instance.UploadFollowupPicture(path, caseId, fupItemId, category);
        }

        public Task<List<string>> GetPictureCategorysAsync(int caseId)
        {
            return WebService.Instance.GetPictureCategorys(caseId);
        }

        public Task<List<Picture>> GetFeedbackPicturesAsync(int caseId, string category)
        {
            return WebService.Instance.GetFeedbackPictures(caseId, category);
        }

        public Task<List<Picture>> GetPicturesByItemTitleAsync(int caseId, string itemTitle)
        {
            return WebService.Instance.GetPicturesByItemTitle(caseId, itemTitle);
        }

        /// <summary>
        /// Takes the case id as long, while the picture methods above take it as int.
        /// </summary>
        public Task<List<FollowupItem>> GetPatientFollowupItemListAsync(long caseId)
        {
            return WebService.Instance.GetPatientFollowupItemList(caseId);
        }

        /// <summary>
        /// The optional isPatientFeedback is passed on as is, including null when omitted.
        /// </summary>
        public Task<List<FollowupItem>> GetPatientFollowupItemListWithPatientFeedbackAsync(long followupInstanceId, int category, bool? isPatientFeedback = null)
        {
            return WebService.Instance.GetPatientFollowupItemListWithPatientFeedback(followupInstanceId, category, isPatientFeedback);
        }

        /// <summary>
        /// The page number and size are forwarded unchecked; any range or base rules are left to
        /// WebService.
        /// </summary>
        public Task<List<FollowupItem>> GetPatientTaskListAsync(int pageNumber, int pageSize)
        {
            return WebService.Instance.GetPatientTaskList(pageNumber, pageSize);
        }

        public Task<List<FollowupItem>> GetPatientExpiredTaskListAsync(int pageNumber, int pageSize)
        {
            return WebService.Instance.GetPatientExpiredTaskList(pageNumber, pageSize);
        }

        public Task<List<Case>> GetMyFollowupInstanceListAsync()
        {
            return WebService.Instance.GetMyFollowupInstanceList();
        }

        public Task<List<Case>> GetToConfirmFollowupInstanceAsync()
        {
            return WebService.Instance.GetToConfirmFollowupInstance();
        }

        /// <summary>
        /// The confirmation status is a long code passed straight through; its meaning is defined
        /// outside this class.
        /// </summary>
        public Task<string> ConfirmFollowupAsync(long followupInstanceId, long confirmStatus, string confirmComment)
        {
            return WebService.Instance.ConfirmFollowup(followupInstanceId, confirmStatus, confirmComment);
        }

        public Task<List<string>> GetEmergencyAsync()
        {
            return WebService.Instance.GetEmergency();
        }

        public Task<List<FollowupItemStatistics>> GetPatientFollowupItemStatisticsAsync(long followupInstanceId)
        {
            return WebService.Instance.GetPatientFollowupItemStatistics(followupInstanceId);
        }

        public Task<string> ConfirmTeamInviteAsync(long teamCode, int status, string comment)
        {
            return WebService.Instance.ConfirmTeamInvite(teamCode, status, comment);
        }

        public Task<List<TeamInvitation>> GetInvitesAsync()
        {
            return WebService.Instance.GetInvites();
        }

        /// <summary>
        /// All eight arguments, including the operation date as a string, are forwarded in the same
        /// order without validation.
        /// </summary>
        public Task<string> ApplyToTeamAsync(string teamCode, int stage, string admissionNumber, string bedNunmber, string operationDate,
            string firstDiagnosis, string comment,string operation)
        {
            return WebService.Instance.ApplyToTeam(teamCode, stage, admissionNumber, bedNunmber, operationDate, firstDiagnosis, comment,operation);
        }

        /// <summary>
        /// Unlike the task-list methods, this returns a PageableDto wrapper around the
        /// FollowupDynamic entries.
        /// </summary>
        public Task<PageableDto<FollowupDynamic>> GetPatientDnamicAsync(int pageNum, int pageSize)
        {
            return WebService.Instance.GetPatientDnamic(pageNum,pageSize);
        }

        public Task<TeamInvitation> GetTeamInfoByCodeAsync(string teamCode)
        {
            return WebService.Instance.GetTeamInfoByCode(teamCode);
        }

        /// <summary>
        /// Returns the count as a string, exactly as WebService supplies it.
        /// </summary>
        public Task<string> GetDynCountAsync()
        {
            return WebService.Instance.GetDynCount();
        }
    }
}
