/*
 * Runs a patient feedback questionnaire one question at a time and saves the answers. Either Init,
 * given a FollowupTask, or Route, given case, item and title values, fills it in. Each builds a
 * PatientFeedback whose OriginalContent becomes Content, which the question commands then walk
 * through. AnswerItemCommand moves forward after an answer and keeps IsAllAnswered current.
 * SaveCommand sends a JSON copy of the content through the follow-up service, stores the returned
 * ItemId, sends two messages, then runs SaveCallback or pops the page. The question commands use
 * Content without a null check, so Init or Route must set it before they run.
 */
using System;
using PostOp.Shared.Models;
using Mirolor.XCore;
using Mirolor.XCore.Services;
using Mirolor.XCore.Mvvm;
using PostOp.Shared.Services;
using System.Threading.Tasks;
using System.Windows.Input;
using PostOp.Shared.Messages;

namespace PostOp.Shared.ViewModels.Patients
{
    /// <summary>
    /// Navigation, dialogs and messaging come from RoutableBaseViewModel through the base
    /// constructor.
    /// </summary>
    public class FeedbackSurveyViewModel : RoutableBaseViewModel
    {
        /// <summary>
        /// When this field is null, the FollowupService property resolves a service from
        /// ObjectContainer instead.
        /// </summary>
        private IPatientFollowupService followupService;
        private IPatientFollowupService followupServiceV2;

        /// <summary>
        /// Set by Init; SaveCommand reads its TaskId when the questionnaire is not custom.
        /// </summary>
        private FollowupTask task;

        /// <summary>
        /// Passes nulls for every dependency, so service access goes through the ObjectContainer
        /// fallbacks in the properties below.
        /// </summary>
        public FeedbackSurveyViewModel()
            : this(null, null, null, null)
        {
            commands.Add(NextCommand);
            commands.Add(PrevCommand);
        }

        public FeedbackSurveyViewModel(IPatientFollowupService followupService, INavigationService navigationService, IDialogService dialogService,
          IMessagingService messageService)
            : base(navigationService, dialogService, messageService)
        {
            this.followupService = followupService;
        }

        /// <summary>
        /// A null field is not cached after resolving, so each read while it is null asks
        /// ObjectContainer again.
        /// </summary>
        protected virtual IPatientFollowupService FollowupService
        {
            get
            {
                if (followupService != null)
                    return followupService;

                return ObjectContainer.Resolve<IPatientFollowupService>();
            }
        }

        protected virtual IPatientFollowupService FollowupServiceV2
        {
            get
            {
                if (followupServiceV2 != null)
                    return followupServiceV2;

                return ObjectContainer.Resolve<IPatientFollowupService>();
            }
        }

        /// <summary>
        /// Does nothing beyond the base call when arg is not a FollowupTask, and Content then stays
        /// null.
        /// </summary>
        public override void Init<TArg>(TArg arg)
        {
            base.Init<TArg>(arg);

            task = arg as FollowupTask;
            if (task != null)
            {
                Title = task.Title;
                // Content is the same object as PatientFeedback.OriginalContent, so answers given
                // on screen are the ones SaveCommand serializes.
                PatientFeedback = new PatientFeedback();
                PatientFeedback.OriginalContent = new PatientFeedbackContent();
                PatientFeedback.OriginalContent.Category = task.Category;
                PatientFeedback.OriginalContent.Items = task.Content;
                Content = PatientFeedback.OriginalContent;
                // ResetAnswers runs before FixWidgets, on the task's items that were just
                // assigned.
                Content.ResetAnswers();
                Content.FixWidgets();

                IsCustom = task.IsPatientCustom;
                ItemName = task.Title;
            }
        }

        #region Properties

        public int CaseId
        {
            get { return caseId; }
            private set
            {
                if (caseId == value)
                    return;

                caseId = value;
                OnPropertyChanged(nameof(CaseId));
            }
        }

        private int caseId;

        public int ItemId
        {
            get { return itemId; }
            private set
            {
                if (itemId == value)
                    return;

                itemId = value;
                OnPropertyChanged(nameof(ItemId));
            }
        }

        private int itemId;

        public PatientFeedback PatientFeedback
        {
            get { return patientFeedback; }
            private set
            {
                if (patientFeedback == value)
                    return;

                patientFeedback = value;
                OnPropertyChanged(nameof(PatientFeedback));
            }
        }

        private PatientFeedback patientFeedback;

        public bool IsCustom
        {
            get { return isCustom; }
            set
            {
                if (isCustom == value)
                    return;

                isCustom = value;
                OnPropertyChanged(nameof(IsCustom));
            }
        }

        private bool isCustom;

        public string ItemName
        {
            get { return itemName; }
            set
            {
                if (string.Equals(itemName, value, StringComparison.Ordinal))
                    return;

                itemName = value;
                OnPropertyChanged(nameof(ItemName));
            }
        }

        private string itemName;

        public string Category
        {
            get { return category; }
            set
            {
                if (string.Equals(category, value, StringComparison.Ordinal))
                    return;

                category = value;
                OnPropertyChanged(nameof(Category));
            }
        }

        private string category;

        public SaveFeedbackResult Result
        {
            get { return result; }
            set
            {
                if (result == value)
                    return;

                result = value;
                OnPropertyChanged(nameof(Result));
            }
        }

        private SaveFeedbackResult result;

        /// <summary>
        /// Changing Content also raises change notifications for the three navigation command
        /// properties, so bindings read them again against the new content.
        /// </summary>
        public PatientFeedbackContent Content
        {
            get { return content; }
            private set
            {
                if (content == value)
                    return;

                content = value;
                OnPropertyChanged(nameof(AnsweredCommand));
                OnPropertyChanged(nameof(NextCommand));
                OnPropertyChanged(nameof(PrevCommand));
                OnPropertyChanged(nameof(Content));
            }
        }

        private PatientFeedbackContent content;

        /// <summary>
        /// On the first appearance it only clears IsFirstAppear; later appearances run just the
        /// base logic.
        /// </summary>
        public override async void OnViewAppearing()
        {
            base.OnViewAppearing();

            if (IsFirstAppear)
            {
                IsFirstAppear = false;
            }
        }

        public bool IsAllAnswered
        {
            get { return isAllAnswered; }
            set
            {
                if (isAllAnswered == value)
                    return;

                isAllAnswered = value;
                OnPropertyChanged(nameof(IsAllAnswered));
            }
        }

        private bool isAllAnswered;

        #endregion

        #region Commands

        /// <summary>
        /// Like the other commands, it is created on the first get and cached, so bindings always
        /// receive the same instance.
        /// </summary>
        public ICommand AnsweredCommand
        {
            get
            {
                if (answeredCommand == null)
                    answeredCommand = new Command(() =>
                      {
                          // True only on the last question once it is answered; for example, with
                          // 5 questions, index 4 gives 4 + 1 == 5, so the result depends on
                          // CurrentQuestion.IsAnswered.
                          IsAllAnswered = Content.CurrentQuestionIndex + 1 == Content.TotalQuestions &&
                                Content.CurrentQuestion.IsAnswered;
                          return;
                      });
                return answeredCommand;
            }
        }
        private ICommand answeredCommand;

        public ICommand NextCommand
        {
            get
            {
                if (nextCommand == null)
                    nextCommand = new Command(()=> {

                        // Moving forward is blocked with an alert until the current question is
                        // answered, so Content never moves past an unanswered question.
                        if (!Content.CurrentQuestion.IsAnswered)
                        {
                            DialogService.Alert("请先完成当前题目", "错误", "确定");
                            return;
                        }

                        Content.GetNextQuestion();
                    });
                return nextCommand;
            }
        }
        private ICommand nextCommand;

        public ICommand PrevCommand
        {
            get
            {
                // Does nothing on the first question; the extra 1000 argument is passed through to
                // this Command constructor as given.
                if (prevCommand == null)
                    prevCommand = new Command((obj) => {

                        if (!Content.IsFirst)
                        {
                            Content.GetPrevQuestion();
                        }
                    }, 1000);
                return prevCommand;
            }
        }

        private ICommand prevCommand;

        public Action SaveCallback
        {
            get { return saveCallback; }
            set
            {
                if (saveCallback == value)
                    return;

                saveCallback = value;
                OnPropertyChanged(nameof(SaveCallback));
            }
        }

        private Action saveCallback;

        public ICommand SaveCommand
        {
            get
            {
                if (saveCommand == null)
                    saveCommand = new Command(async () =>
                    {
                        try
                        {
                            // The loading indicator is hidden only on the success path further
                            // down.
                            DialogService.ShowLoading();

                            // 原始问卷题目
                            var originalJsonContent = Newtonsoft.Json.JsonConvert.SerializeObject(PatientFeedback);
                            // 克隆一份
                            var feedbackCopy = Newtonsoft.Json.JsonConvert.DeserializeObject<PatientFeedback>(originalJsonContent);

                            // 克隆一份后开始清空克隆出来的数据
                            feedbackCopy.OriginalContent.CleanAnwers();

                            // 清空保存到服务器
                            var jsonContent = Newtonsoft.Json.JsonConvert.SerializeObject(feedbackCopy.OriginalContent);

                            // Custom questionnaires are saved by CaseId, Category and ItemName,
                            // which Route sets; task-based ones are saved by task.TaskId from
                            // Init. Both pass null and the current local time.
                            if (IsCustom)
                                Result = await FollowupServiceV2.SaveCustomTaskAsync(CaseId, Category, ItemName, null, DateTime.Now, jsonContent);
                            else
                                Result = await FollowupServiceV2.SaveTaskAsync(task.TaskId, null, DateTime.Now, jsonContent);

                            // AdditionalCommand later uses this ItemId to open
                            // FollowupItemDetailViewModel.
                            ItemId = Result.ItemId;

                            // Both messages are sent only after a save succeeds; the second string
                            // is passed as given with each message instance.
                            MessagingService.Send(FollowupItemMessage.Instance, "PatientSaveFeedback");
                            MessagingService.Send(ReassuranceMessage.Instance, "GettingReassurance");

                            DialogService.HideLoading();

                            // A set SaveCallback replaces the default pop, so the caller then
                            // decides where to go.
                            if (SaveCallback != null)
                                SaveCallback();
                            else
                                await NavigationService.PopAsync();
                        }
                        catch (Exception ex)
                        {
                            // The toast shows for 3 seconds and the screen stays put.
                            DialogService.Toast(ex.Message, 3, null, Mirolor.XCore.Services.MaskType.Black, true);
                        }
                    });
                return saveCommand;
            }
        }

        private ICommand saveCommand;

        /// <summary>
        /// The answer item command
        /// </summary>
        public ICommand AnswerItemCommand
        {
            get
            {
                if (answerItemCommand == null)
                    answerItemCommand = new Command(async a =>
                    {
                        // 强答判断
                        var patientFeedbackAnswer = a as PatientFeedbackAnswer;
                        // HasAnswer is asked about the answer object that was tapped; if it says
                        // yes and this is not the last question, the command waits 500 ms and then
                        // runs NextCommand, which still applies its own is-answered check.
                        if (Content.CurrentQuestion.HasAnswer(patientFeedbackAnswer) && !Content.IsLast)
                        {
                            await Task.Delay(500);
                            NextCommand.Execute(null);
                        }

                        // Computed again after any auto-advance, so the check uses the question
                        // that is current at that point.
                        IsAllAnswered = Content.CurrentQuestionIndex + 1 == Content.TotalQuestions &&
                               Content.CurrentQuestion.IsAnswered;
                    }, 1000);
                return answerItemCommand;
            }
        }
        private ICommand answerItemCommand;

        public Action BackCallback
        {
            get { return backCallback; }
            set
            {
                if (backCallback == value)
                    return;

                backCallback = value;
                OnPropertyChanged(nameof(BackCallback));
            }
        }

        private Action backCallback;

        public ICommand BackCommand
        {
            get
            {
                if (backCommand == null)
                    backCommand = new Command(async ()=> {

                        // With no content loaded, or nothing answered yet, Back pops straight
                        // away.
                        if (Content == null)
                        {
                            await NavigationService.PopAsync();
                            return;
                        }
                        if (Content.IsNotAnswered())
                        {
                            await NavigationService.PopAsync();
                            return;
                        }
                        // With some answers given, Back only runs BackCallback and leaves the page
                        // open; if BackCallback is null, nothing happens.
                        if (BackCallback != null)
                            BackCallback();

                    });
                return backCommand;
            }
        }

        private ICommand backCommand;

        public ICommand OkCommand
        {
            get
            {
                if (okCommand == null)
                    okCommand = new Command(async ()=> {

                        await NavigationService.PopAsync();

                    });
                return okCommand;
            }
        }

        private ICommand okCommand;

        /// <summary>
        /// Passes the ItemId recorded by the last successful save, which stays 0 before any save.
        /// </summary>
        public ICommand AdditionalCommand
        {
            get
            {
                if (additionalCommand == null)
                    additionalCommand = new Command(async ()=> {

                        await NavigationService.PushAsync<FollowupItemDetailViewModel, long>(ItemId);

                    });
                return additionalCommand;
            }
        }

        private ICommand additionalCommand;

        public ICommand BackCancelCommand
        {
            get
            {
                if (backCancelCommand == null)
                    backCancelCommand = new Command(()=> { return; });
                return backCancelCommand;
            }
        }

        private ICommand backCancelCommand;

        /// <summary>
        /// Pops without saving, whatever has been answered.
        /// </summary>
        public ICommand BackOkCommand
        {
            get
            {
                if (backOkCommand == null)
                    backOkCommand = new Command(async ()=> {

                        await NavigationService.PopAsync();

                    });
                return backOkCommand;
            }
        }

        private ICommand backOkCommand;

        #endregion

        /// <summary>
        /// The params are read by position: case id, item id, then title.
        /// </summary>
        public override async void Route(params object[] @params)
        {
            try
            {
                // int.Parse and indexing are inside the try, but only WebServiceException is
                // caught here.
                var caseId = int.Parse(@params[0].ToString());
                var itemId = int.Parse(@params[1].ToString());
                var title = @params[2].ToString();

                // All properties are assigned only after this fetch returns, so a failed fetch
                // leaves the existing state unchanged.
                var list = await FollowupServiceV2.GetTestQuestions(itemId, caseId);

                Title = title;
                PatientFeedback = new PatientFeedback();
                PatientFeedback.OriginalContent = new PatientFeedbackContent();

                // The category label depends on the case id: caseId 0 picks the second label and
                // any other value keeps the first.
                var category = "量表";
                if (caseId == 0)
                    category = "病情反馈";

                PatientFeedback.OriginalContent.Category = category;
                PatientFeedback.OriginalContent.Items = list;

                Content = PatientFeedback.OriginalContent;

                // Route always marks the questionnaire as custom, so SaveCommand takes the
                // SaveCustomTaskAsync branch and uses the CaseId, Category and ItemName set here.
                IsCustom = true;
                ItemName = title;

                CaseId = itemId;
                Category = category;
            }
            catch (WebServiceException ex)
            {
                // Shows the service's error message, with 3 passed as the second argument; the
                // page stays open.
                DialogService.ShowError(ex.Message, 3);
            }
        }
    }
}
