/*
 * Shows the guide title of a follow-up task and, on FeedbackCommand, moves on to answering the
 * task. Init takes the task, and the command reads its Content to choose between the survey page
 * and the task's detail page.
 */
using System.Windows.Input;
using Mirolor.XCore.Mvvm;
using PostOp.Shared.Models;

namespace PostOp.Shared.ViewModels.Patients
{
    /// <summary>
    /// The guide of a follow-up task, read before giving its feedback: opened with the task, it
    /// goes on to the survey when the task has questions, else to the task's detail.
    /// </summary>
    public class FeedBackGuideViewModel : BaseViewModel
    {
        FollowupTask task;
        string guide;
        ICommand feedbackCommand;

        public FeedBackGuideViewModel()
        {
            Title = "填写指南";
        }

        public FollowupTask Task
        {
            get { return task; }
            private set
            {
                if (task == value)
                    return;
                task = value;
                OnPropertyChanged("Task");
            }
        }

        public string Guide
        {
            get { return guide; }
            private set
            {
                if (string.Equals(guide, value, System.StringComparison.Ordinal))
                    return;
                guide = value;
                OnPropertyChanged("Guide");
            }
        }

        public override void Init<TArg>(TArg arg)
        {
            base.Init(arg);
            // An argument that is not a FollowupTask leaves Task null. The title then stays
            // "填写指南", Guide stays unset, and FeedbackCommand does nothing.
            Task = arg as FollowupTask;
            if (Task != null)
            {
                Title = Task.Title;
                // Guide holds the title of the task's guide, or null when the task has no guide.
                Guide = Task.FollowupGuide == null ? null : Task.FollowupGuide.Title;
            }
        }

        public ICommand FeedbackCommand
        {
            get
            {
                return feedbackCommand ?? (feedbackCommand = new Command(async () =>
                {
                    if (Task == null)
                        return;
                    // This follows the last two branches of RecoverToDoListViewModel.OpenTask, but
                    // here the detail page gets only the task id and no case id.
                    if (Task.Content != null && Task.Content.Count > 0)
                        await NavigationService.PushAsync<FeedbackSurveyViewModel, FollowupTask>(Task);
                    else
                        await NavigationService.PushAsync<FollowupItemDetailViewModel, long>(Task.TaskId);
                }, 1000));
            }
        }
    }
}
