/*
 * Lets a doctor write a comment for the task whose id is given at Init and send it through the
 * feedback service. On success it notifies listeners, shows the service's reply and pops the page.
 * On failure it hides the loading indicator and shows the error message.
 */
using System;
using System.Windows.Input;
using Mirolor.XCore;
using Mirolor.XCore.Mvvm;
using PostOp.Shared.Messages;
using PostOp.Shared.Services;

namespace PostOp.Shared.ViewModels
{
    /// <summary>
    /// 点评: the doctor's comment on a patient's feedback to a follow-up task (opened from the task
    /// detail with the task id). The patient reads it among the task's messages.
    /// </summary>
    public class CommentViewModel : BaseViewModel
    {
        IFeedbackService feedbackService;
        long taskId;
        string comment;
        ICommand saveCommand;

        protected virtual IFeedbackService FeedbackService
        {
            // Resolved from the container on first use and cached in the field. It is virtual, so
            // a subclass can supply its own service.
            get { return feedbackService ?? (feedbackService = ObjectContainer.Resolve<IFeedbackService>()); }
        }

        public string Comment
        {
            get { return comment; }
            set
            {
                // The comparison is ordinal, so PropertyChanged is raised only when the text
                // actually differs.
                if (string.Equals(comment, value, StringComparison.Ordinal))
                    return;
                comment = value;
                OnPropertyChanged("Comment");
            }
        }

        /// <summary>
        /// Takes the task id (a long or an int).
        /// </summary>
        public override void Init<TArg>(TArg arg)
        {
            base.Init(arg);
            Title = "点评";
            // The argument's string form is parsed, so an int 42 and a long 42 both become 42.
            // When the argument is null or unparsable, taskId stays 0, because TryParse writes 0
            // on failure.
            if (arg != null)
                long.TryParse(arg.ToString(), out taskId);
        }

        public ICommand SaveCommand
        {
            get
            {
                return saveCommand ?? (saveCommand = new Command(async () =>
                {
                    // Whitespace-only text is rejected here, so the trimmed text sent below is
                    // never empty.
                    if (string.IsNullOrWhiteSpace(Comment))
                    {
                        DialogService.Toast("请输入点评内容");
                        return;
                    }
                    try
                    {
                        DialogService.ShowLoading();
                        var res = await FeedbackService.AddFeedbackCommentAsync((int)taskId, Comment.Trim());
                        DialogService.HideLoading();
                        // The message is sent before the toast and the pop, so listeners
                        // subscribed to "DoctorSaveFeedback" can reload the task's messages.
                        MessagingService.Send(FollowupItemMessage.Instance, "DoctorSaveFeedback");
                        DialogService.Toast(res);
                        await NavigationService.PopAsync();
                    }
                    catch (Exception ex)
                    {
                        // If the await throws, the HideLoading in the try block is skipped, so it
                        // is repeated here.
                        DialogService.HideLoading();
                        DialogService.Toast(ex.Message);
                    }
                }, 1000));
            }
        }
    }
}
