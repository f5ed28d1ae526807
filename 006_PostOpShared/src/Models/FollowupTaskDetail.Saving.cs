using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using PostOp.Shared.Services;

namespace PostOp.Shared.Models
{
    /// <summary>
    /// Saving the patient's comment on a follow-up task (FollowupItemDetailViewModel): the text
    /// alone, or the text with new pictures. Each returns false when the server refuses the save.
    /// </summary>
    public static class FollowupTaskDetailSaving
    {
        public static async Task<bool> SaveText(this FollowupTaskDetail taskDetail, IPatientFollowupService followupService, string comment)
        {
            try
            {
                await followupService.AddFeedbackAsync(taskDetail.TaskId, comment, null);
                return true;
            }
            catch (WebServiceException)
            {
                return false;
            }
        }

        public static async Task<bool> SaveImage(this FollowupTaskDetail taskDetail, IPatientFollowupService followupService, IEnumerable<string> filePaths, string comment)
        {
            try
            {
                await followupService.AddFeedbackAsync(taskDetail.TaskId, comment, filePaths.ToArray());
                return true;
            }
            catch (WebServiceException)
            {
                return false;
            }
        }
    }
}
