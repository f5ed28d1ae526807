using System.Threading.Tasks;
using PostOp.Shared.Models;

namespace PostOp.Shared.Services
{
    /// <summary>
    /// Feedback operations keyed by follow-up item id; the string-returning methods hand back the
    /// service's reply text rather than a typed result.
    /// </summary>
    public interface IFeedbackService
    {
        /// <summary>
        /// 根据 FupItemId 获取反馈详情
        /// </summary>
        /// <param name="fupItemId"></param>
        Task<Feedback> GetFeedbackDetailAsync(int fupItemId);

        Task<Feedback> GetFeedbackDetailToTestAsync();

        /// <summary>
        /// 保存评论
        /// </summary>
        /// <param name="fupItemId"></param>
        /// <param name="comment"></param>
        Task<string> AddFeedbackCommentAsync(int fupItemId, string comment);
        /// <summary>
        /// Same inputs as AddFeedbackCommentAsync, kept separate so a comment can be saved on the
        /// patient's side rather than the doctor's.
        /// </summary>
        Task<string> AddFeedbackCommentByPatientAsync(int fupItemId, string comment);

        /// <summary>
        /// 医生处理患者的评论
        /// </summary>
        /// <param name="fupItemId"></param>
        /// <param name="comment"></param>
        Task<string> FeedbackHandledAsync(int fupItemId, string comment);

        /// <summary>
        /// 添加反馈
        /// </summary>
        /// <param name="fupItemId"></param>
        /// <param name="comment"></param>
        /// <param name="feedbackContent"></param>
        Task<string> AddFeedbackAsync(int fupItemId, string comment, string feedbackContent);
    }

}
