/*
 * Implements IFeedbackService by passing each request straight to WebService.Instance, keyed by
 * the follow-up item id. The methods cover reading feedback detail, adding comments from either
 * side, marking feedback handled, and adding feedback content. Every method returns the underlying
 * task unawaited, so errors surface to the caller.
 */
using System.Threading.Tasks;
using PostOp.Shared.Services;
using PostOp.Shared.Models;

namespace PostOp.Core.Services
{
public class FeedbackService:IFeedbackService
    {
        public FeedbackService()
        {
        }

        public Task<Feedback> GetFeedbackDetailAsync(int fupItemId)
        {
            return WebService.Instance.GetFeedbackDetail(fupItemId);
        }

        /// <summary>
        /// Takes no item id, unlike GetFeedbackDetailAsync.
        /// </summary>
        public Task<Feedback> GetFeedbackDetailToTestAsync()
        {
            return WebService.Instance.GetFeedbackDetailToTest();
        }

        public Task<string> AddFeedbackCommentAsync(int fupItemId, string comment)
        {
            return WebService.Instance.AddFeedbackComment(fupItemId, comment);
        }

        public Task<string> AddFeedbackCommentByPatientAsync(int fupItemId, string comment)
        {
            return WebService.Instance.AddFeedbackCommentByPatient(fupItemId, comment);
        }

        /// <summary>
        /// Sends the comment with the handled call itself, not as a separate comment request.
        /// </summary>
        public Task<string> FeedbackHandledAsync(int fupItemId, string comment)
        {
            return WebService.Instance.FeedbackHandled(fupItemId, comment);
        }

        /// <summary>
        /// The comment and the feedbackContent are forwarded as two separate arguments in this
        /// order.
        /// </summary>
        public Task<string> AddFeedbackAsync(int fupItemId, string comment, string feedbackContent)
        {
            return WebService.Instance.AddFeedback(fupItemId, comment, feedbackContent);
        }

    }
}
