using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Mirolor.XCore;
using Mirolor.XCore.Services;
using PostOp.Shared.Services;

namespace PostOp.Shared.Models
{
    /// <summary>
    /// Saving the patient's comment on a follow-up task (FollowupItemDetailViewModel): the text
    /// alone, or the text with new pictures. A saved comment is added to the task's messages. Each
    /// returns false when the server refuses the save; a refused text is tried again with no
    /// pictures (SaveImage), which shows the server's message.
    /// </summary>
    public static class FollowupTaskDetailSaving
    {
        public static async Task<bool> SaveText(this FollowupTaskDetail taskDetail, IPatientFollowupService followupService, string comment)
        {
            try
            {
                await followupService.AddFeedbackAsync(taskDetail.TaskId, comment, null);
                taskDetail.AddMessage(comment);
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
                taskDetail.AddMessage(comment);
                return true;
            }
            catch (WebServiceException e)
            {
                ObjectContainer.Resolve<IDialogService>().Toast(e.Message);
                return false;
            }
        }

        static void AddMessage(this FollowupTaskDetail taskDetail, string comment)
        {
            if (!string.IsNullOrWhiteSpace(comment))
                taskDetail.Messages = (taskDetail.Messages ?? new List<Message>()).Concat(new[] { new Message { UserType = UserType.Patient, Msg = comment.Trim(), MessageTime = DateTime.Now } }).ToList();
        }
    }
}
