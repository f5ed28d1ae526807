/*
 * Drives a doctor's page for one follow-up task. It fetches the task detail and lets the doctor
 * message the patient, pick short phrases, toggle or add tags, and save handling notes. The task
 * id arrives through Init or Route. Everything else hangs off the TaskDetail that Refresh reads,
 * including the team id that LoadTags needs. Incoming patient pushes and every return to the page
 * call Refresh again. The view hooks are plain delegates the page sets; each is called only when
 * non-null, so the view model runs without them.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using PostOp.Shared.Messages;
using PostOp.Shared.Models;
using Mirolor.XCore;
using Mirolor.XCore.Mvvm;
using Mirolor.XCore.Services;

namespace PostOp.Shared.ViewModels
{
    /// <summary>
    /// The doctor's view of one follow-up task of a patient (opened from the task list with the
    /// case and the task id, or by the "FupTask/{taskId}" route): the patient's feedback, the
    /// message thread with the patient, the task's tags and the doctor's handling notes. The page
    /// supplies the scroll and mask hooks (Expanding/Expanded, TagAdding/TagAdded, the short
    /// phrase panel).
    /// </summary>
    public class FollowupItemDetailViewModel : RoutableBaseViewModel
    {
        /// <summary>
        /// Resolved on first use of FollowupService and reused after that.
        /// </summary>
        IDoctorFollowupService followupService;

        long taskId;
        Case @case;
        FollowupTaskDetail taskDetail;
        ObservableCollection<Message> messages;
        ObservableCollection<Tag> tags;
        List<string> shortPhrases;
        string comment;
        string handleNotes;
        string realHandleNotes;
        bool isHandleNotesEditorFocused;
        bool isExpanded;
        bool hasDisappear;

        ICommand commentCommand;
        ICommand showShortPhrasesCommand;
        ICommand shortPhraseSelectedCommand;
        ICommand customPhraseCommand;
        ICommand selectTagCommand;
        ICommand addTagCommand;
        ICommand expandCommand;
        ICommand saveHandleNotesCommand;
        ICommand refreshCommand;
        ICommand reviewCommand;

        public FollowupItemDetailViewModel()
        {
            Title = " ";
            // Both collections exist before any fetch. The page can bind to them, and
            // SelectTaskTags and AddTagCommand never meet a null list.
            Messages = new ObservableCollection<Message>();
            Tags = new ObservableCollection<Tag>();
        }

        protected virtual IDoctorFollowupService FollowupService
        {
            get
            {
                if (followupService == null)
                {
                    followupService = ObjectContainer.Resolve<IDoctorFollowupService>();
                }
                return followupService;
            }
        }

        #region Init and life cycle

        /// <summary>
        /// Takes the task id (a long or an int).
        /// </summary>
        public override void Init<TArg1>(TArg1 arg1)
        {
            base.Init(arg1);
            long id;
            // The argument is read through its text, so a long, an int or the string "123" all
            // give task id 123. Anything else, or null, leaves taskId unchanged.
            if (arg1 != null && long.TryParse(arg1.ToString(), out id))
            {
                taskId = id;
            }
        }

        /// <summary>
        /// Takes the case and the task id (from the task list).
        /// </summary>
        public override void Init<TArg1, TArg2>(TArg1 arg1, TArg2 arg2)
        {
            // A first argument that is not a Case leaves Case null. The task id is then taken by
            // the one-argument Init.
            Case = arg1 as Case;
            Init(arg2);
        }

        public override void Route(params object[] @params)
        {
            // The first route parameter goes through the same parsing as Init.
            Init(@params[0]);
        }

        public override void OnPushed()
        {
            base.OnPushed();
            // The patient doing the task or commenting on it changes what this page shows.
            MessagingService.Subscribe<PushMessage>(this, PushMessage.PatientDoTask, async s =>
            {
                await Refresh();
            });
            MessagingService.Subscribe<PushMessage>(this, PushMessage.PatientComment, async s =>
            {
                await Refresh();
            });
        }

        public override void OnPoped()
        {
            base.OnPoped();
            // Removing both keys stops a popped page from refetching on later pushes.
            MessagingService.Unsubscribe<PushMessage>(this, PushMessage.PatientDoTask);
            MessagingService.Unsubscribe<PushMessage>(this, PushMessage.PatientComment);
        }

        public override async void OnViewAppearing()
        {
            base.OnViewAppearing();
            // Cleared on every appearance; OnViewDisappearing sets it again.
            HasDisappear = false;
            if (IsFirstAppear)
            {
                // The first showing loads under a loading indicator. Refresh must run before
                // LoadTags, because tags are fetched for TaskDetail.TeamId. If Refresh fails,
                // LoadTags returns at once and the indicator still closes.
                DialogService.ShowLoading();
                await Refresh();
                await LoadTags();
                DialogService.HideLoading();
                IsFirstAppear = false;
            }
            else
            {
                // Back from the comment page: its comment is among the messages now.
                await Refresh();
            }
        }

        public override void OnViewDisappearing()
        {
            base.OnViewDisappearing();
            HasDisappear = true;
        }

        /// <summary>
        /// Reads the task again; false when the server call failed.
        /// </summary>
        public async Task<bool> Refresh()
        {
            try
            {
                var task = await FollowupService.GetTaskDetailAsync(taskId);
                // A null task returns false without a toast and leaves the previous detail,
                // messages and notes in place.
                if (task == null)
                {
                    return false;
                }
                TaskDetail = task;
                // The patient's name is preferred; an empty or null name falls back to the task
                // title.
                Title = string.IsNullOrEmpty(task.PatientName) ? task.Title : task.PatientName;
                // A null message list shows as an empty thread.
                Messages = new ObservableCollection<Message>(task.Messages ?? new List<Message>());
                // RealHandleNotes always takes the server value.
                RealHandleNotes = task.ReplayComment;
                // The editor text is replaced only when the doctor is not typing in it, so a
                // refresh set off by a push cannot overwrite notes mid-edit.
                if (!IsHandleNotesEditorFocused)
                {
                    HandleNotes = task.ReplayComment;
                }
                // Re-applies the task's saved tags, which also clears any tag toggled but not yet
                // saved.
                SelectTaskTags();
                return true;
            }
            catch (Exception ex)
            {
                DialogService.Toast(ex.Message);
                return false;
            }
        }

        async Task LoadTags()
        {
            // Without a loaded task there is no team id to fetch tags for.
            if (TaskDetail == null)
            {
                return;
            }
            try
            {
                var list = await FollowupService.GetTagListAsync(TaskDetail.TeamId, TagType.FupTask);
                // The new list replaces the old one, so the task's tags are marked again right
                // after.
                Tags = new ObservableCollection<Tag>(list);
                SelectTaskTags();
            }
            catch (Exception ex)
            {
                DialogService.Toast(ex.Message);
            }
        }

        void SelectTaskTags()
        {
            // With no task, or no task tags, the current selection is left as it is.
            if (TaskDetail == null || TaskDetail.Tags == null)
            {
                return;
            }
            var ids = TaskDetail.Tags.Select(t => t.Id).ToList();
            foreach (var tag in Tags)
            {
                // Every tag is set, not only the matches. Task tag ids {2, 5} over tags 1 to 6
                // select 2 and 5 and clear the other four.
                tag.Selected = ids.Contains(tag.Id);
            }
        }

        #endregion

        #region Page hooks

        /// <summary>
        /// True once the page has disappeared (and until it appears again).
        /// </summary>
        public bool HasDisappear
        {
            get { return hasDisappear; }
            set
            {
                if (hasDisappear == value)
                {
                    return;
                }
                hasDisappear = value;
                OnPropertyChanged("HasDisappear");
            }
        }

        /// <summary>
        /// Called after a message was sent, so the page can scroll to the thread's end.
        /// </summary>
        public Action OnCommented { get; set; }

        /// <summary>
        /// Gives a context that is disposed when a long save ends.
        /// </summary>
        public Func<IDisposable> GetLongRunningContextDelegate { get; set; }

        /// <summary>
        /// Called before a tag is added (the page keeps its scroll position) and after (it goes
        /// back to it).
        /// </summary>
        public Action TagAdding { get; set; }
        /// <summary>
        /// Awaited by AddTagCommand, so the page can finish restoring its position before the
        /// command ends.
        /// </summary>
        public Func<Task> TagAdded { get; set; }

        /// <summary>
        /// Called before and after the feedback is expanded or collapsed, with the new state.
        /// </summary>
        public Action<bool> Expanding { get; set; }
        /// <summary>
        /// Awaited after IsExpanded has changed; Expanding runs synchronously before that change.
        /// </summary>
        public Func<bool, Task> Expanded { get; set; }

        /// <summary>
        /// Closes the short phrase panel and puts the cursor into the message box.
        /// </summary>
        public Action OnHideAndFocus { get; set; }

        /// <summary>
        /// Opens the short phrase panel.
        /// </summary>
        public Action OnShowShortPhrases { get; set; }

        /// <summary>
        /// Closes the short phrase panel after a phrase was chosen.
        /// </summary>
        public Action OnShortPhraseSelected { get; set; }

        #endregion

        #region Properties

        public Case Case
        {
            get { return @case; }
            set
            {
                if (@case == value)
                {
                    return;
                }
                @case = value;
                OnPropertyChanged("Case");
            }
        }

        public long TaskId
        {
            // Read-only: only Init and Route set the id.
            get { return taskId; }
        }

        public FollowupTaskDetail TaskDetail
        {
            get { return taskDetail; }
            set
            {
                if (taskDetail == value)
                {
                    return;
                }
                taskDetail = value;
                OnPropertyChanged("TaskDetail");
            }
        }

        public ObservableCollection<Message> Messages
        {
            get { return messages; }
            set
            {
                if (messages == value)
                {
                    return;
                }
                messages = value;
                OnPropertyChanged("Messages");
            }
        }

        public ObservableCollection<Tag> Tags
        {
            get { return tags; }
            set
            {
                if (tags == value)
                {
                    return;
                }
                tags = value;
                OnPropertyChanged("Tags");
            }
        }

        public List<string> ShortPhrases
        {
            get { return shortPhrases; }
            set
            {
                if (shortPhrases == value)
                {
                    return;
                }
                shortPhrases = value;
                OnPropertyChanged("ShortPhrases");
            }
        }

        /// <summary>
        /// The message being written to the patient.
        /// </summary>
        public string Comment
        {
            get { return comment; }
            set
            {
                if (String.Equals(comment, value, StringComparison.Ordinal))
                {
                    return;
                }
                comment = value;
                OnPropertyChanged("Comment");
            }
        }

        /// <summary>
        /// The handling notes in the editor.
        /// </summary>
        public string HandleNotes
        {
            get { return handleNotes; }
            set
            {
                if (String.Equals(handleNotes, value, StringComparison.Ordinal))
                {
                    return;
                }
                handleNotes = value;
                OnPropertyChanged("HandleNotes");
            }
        }

        /// <summary>
        /// The handling notes as saved on the server.
        /// </summary>
        public string RealHandleNotes
        {
            get { return realHandleNotes; }
            set
            {
                if (String.Equals(realHandleNotes, value, StringComparison.Ordinal))
                {
                    return;
                }
                realHandleNotes = value;
                OnPropertyChanged("RealHandleNotes");
            }
        }

        /// <summary>
        /// While this is true, Refresh leaves HandleNotes alone; a successful save sets it back to
        /// false.
        /// </summary>
        public bool IsHandleNotesEditorFocused
        {
            get { return isHandleNotesEditorFocused; }
            set
            {
                if (isHandleNotesEditorFocused == value)
                {
                    return;
                }
                isHandleNotesEditorFocused = value;
                OnPropertyChanged("IsHandleNotesEditorFocused");
            }
        }

        /// <summary>
        /// Whether the patient's feedback items are shown in full.
        /// </summary>
        public bool IsExpanded
        {
            get { return isExpanded; }
            set
            {
                if (isExpanded == value)
                {
                    return;
                }
                isExpanded = value;
                OnPropertyChanged("IsExpanded");
            }
        }

        #endregion

        #region Commands

        public ICommand RefreshCommand
        {
            get
            {
                // IsRefreshing is cleared after Refresh even when Refresh returned false.
                return refreshCommand ?? (refreshCommand = new BaseViewModel.Command(async obj =>
                {
                    await Refresh();
                    IsRefreshing = false;
                }, 1000));
            }
        }

        /// <summary>
        /// Opens the comment page (点评) for the patient's feedback.
        /// </summary>
        public ICommand ReviewCommand
        {
            get
            {
                return reviewCommand ?? (reviewCommand = new BaseViewModel.Command(async obj =>
                {
                    // Pushes with the task id only. On return, OnViewAppearing refetches, so a new
                    // comment shows in the thread.
                    await NavigationService.PushAsync<CommentViewModel, long>(taskId);
                }, 1000));
            }
        }

        /// <summary>
        /// Sends the message to the patient.
        /// </summary>
        public ICommand CommentCommand
        {
            get
            {
                return commentCommand ?? (commentCommand = new BaseViewModel.Command(async obj =>
                {
                    // Blank or whitespace text is stopped here with a toast and no server call.
                    if (string.IsNullOrWhiteSpace(Comment))
                    {
                        DialogService.Toast("请输入留言内容");
                        return;
                    }
                    try
                    {
                        DialogService.ShowLoading();
                        var message = await FollowupService.AddMessageAsync(taskId, Comment);
                        // The returned message is appended to the thread instead of refetching it.
                        // A null reply adds nothing but still clears the box.
                        if (message != null)
                        {
                            Messages.Add(message);
                        }
                        Comment = string.Empty;
                        DialogService.HideLoading();
                        // Runs after the loading indicator closes, once the new message is in
                        // Messages.
                        if (OnCommented != null)
                        {
                            OnCommented();
                        }
                    }
                    catch (Exception ex)
                    {
                        // On failure the typed text stays in Comment, so it can be sent again.
                        DialogService.HideLoading();
                        DialogService.Toast(ex.Message);
                    }
                }, 1000));
            }
        }

        public ICommand ShowShortPhrasesCommand
        {
            get
            {
                return showShortPhrasesCommand ?? (showShortPhrasesCommand = new BaseViewModel.Command(async obj =>
                {
                    // Phrases are fetched only on the first open and then cached, an empty list
                    // included. A failed fetch leaves ShortPhrases null, so the next tap tries
                    // again and the panel stays closed.
                    if (ShortPhrases == null)
                    {
                        try
                        {
                            ShortPhrases = await FollowupService.GetShortPhrasesAsync();
                        }
                        catch (Exception ex)
                        {
                            DialogService.Toast(ex.Message);
                            return;
                        }
                    }
                    if (OnShowShortPhrases != null)
                    {
                        OnShowShortPhrases();
                    }
                }, 1000));
            }
        }

        /// <summary>
        /// Puts the chosen phrase (the parameter) into the message box.
        /// </summary>
        public ICommand ShortPhraseSelectedCommand
        {
            get
            {
                return shortPhraseSelectedCommand ?? (shortPhraseSelectedCommand = new BaseViewModel.Command(obj =>
                {
                    var phrase = obj as string;
                    // The phrase replaces the whole message text. An empty or non-string parameter
                    // leaves the text as it was but still closes the panel.
                    if (!string.IsNullOrEmpty(phrase))
                    {
                        Comment = phrase;
                    }
                    if (OnShortPhraseSelected != null)
                    {
                        OnShortPhraseSelected();
                    }
                }));
            }
        }

        /// <summary>
        /// Leaves the phrase panel to type a message of one's own.
        /// </summary>
        public ICommand CustomPhraseCommand
        {
            get
            {
                return customPhraseCommand ?? (customPhraseCommand = new BaseViewModel.Command(() =>
                {
                    if (OnHideAndFocus != null)
                    {
                        OnHideAndFocus();
                    }
                }));
            }
        }

        /// <summary>
        /// Toggles a tag (the parameter) of the task.
        /// </summary>
        public ICommand SelectTagCommand
        {
            get
            {
                return selectTagCommand ?? (selectTagCommand = new BaseViewModel.Command(obj =>
                {
                    var tag = obj as Tag;
                    if (tag != null)
                    {
                        // Only the local flag changes; it reaches the server through
                        // SaveHandleNotesCommand.
                        tag.Selected = !tag.Selected;
                    }
                }));
            }
        }

        /// <summary>
        /// Adds a new follow-up task tag for the team and selects it.
        /// </summary>
        public ICommand AddTagCommand
        {
            get
            {
                return addTagCommand ?? (addTagCommand = new BaseViewModel.Command(async obj =>
                {
                    if (TaskDetail == null)
                    {
                        return;
                    }
                    // TagAdding runs before the prompt, and TagAdded runs after it on every path,
                    // cancel and failure included, so the page always gets its position back.
                    if (TagAdding != null)
                    {
                        TagAdding();
                    }
                    var result = await DialogService.PromptAsync("新建标签", "确定", "取消", string.Empty, InputType.Default, "请输入标签名称");
                    // A cancelled prompt or a blank name skips the server call; the name is
                    // trimmed.
                    if (result != null && result.Ok && !string.IsNullOrWhiteSpace(result.Text))
                    {
                        try
                        {
                            // The team id is cast to int for this call. The new tag is selected
                            // and appended, but it is attached to the task only when the notes are
                            // saved.
                            var tag = await FollowupService.AddTagAsync((int)TagType.FupTask, (int)TaskDetail.TeamId, result.Text.Trim());
                            tag.Selected = true;
                            Tags.Add(tag);
                        }
                        catch (Exception ex)
                        {
                            DialogService.Toast(ex.Message);
                        }
                    }
                    if (TagAdded != null)
                    {
                        await TagAdded();
                    }
                }, 1000));
            }
        }

        public ICommand ExpandCommand
        {
            get
            {
                return expandCommand ?? (expandCommand = new BaseViewModel.Command(async obj =>
                {
                    // The new state is worked out first, so Expanding sees where it is going
                    // before IsExpanded changes.
                    var expand = !IsExpanded;
                    if (Expanding != null)
                    {
                        Expanding(expand);
                    }
                    IsExpanded = expand;
                    if (Expanded != null)
                    {
                        await Expanded(expand);
                    }
                }));
            }
        }

        /// <summary>
        /// Saves the handling notes with the selected tags as the doctor's feedback on the task.
        /// </summary>
        public ICommand SaveHandleNotesCommand
        {
            get
            {
                return saveHandleNotesCommand ?? (saveHandleNotesCommand = new BaseViewModel.Command(async obj =>
                {
                    if (TaskDetail == null)
                    {
                        return;
                    }
                    // Taken before the save and disposed in finally, on success and failure alike.
                    // Without a delegate there is nothing to dispose.
                    var context = GetLongRunningContextDelegate != null ? GetLongRunningContextDelegate() : null;
                    try
                    {
                        // Selected tag ids are joined by commas: tags 3 and 7 selected give "3,7",
                        // and none give an empty string.
                        var tagIds = string.Join(",", Tags.Where(t => t.Selected).Select(t => t.Id));
                        var res = await FollowupService.AddFeedbackAsync(taskId, tagIds, HandleNotes, new string[0]);
                        // The saved text becomes the server-side copy, and unfocusing the editor
                        // lets later refreshes update it again.
                        RealHandleNotes = HandleNotes;
                        IsHandleNotesEditorFocused = false;
                        // Announces the save to any view model listening for "DoctorSaveFeedback".
                        MessagingService.Send(FollowupItemMessage.Instance, "DoctorSaveFeedback");
                        // The server's reply text is shown as the toast.
                        DialogService.Toast(res);
                    }
                    catch (Exception ex)
                    {
                        DialogService.Toast(ex.Message);
                    }
                    finally
                    {
                        if (context != null)
                        {
                            context.Dispose();
                        }
                    }
                }, 1000));
            }
        }

        #endregion
    }
}
