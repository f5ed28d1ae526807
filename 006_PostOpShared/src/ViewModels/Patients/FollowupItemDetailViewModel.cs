/*
 * View model for one follow-up task page: it shows the task detail, saves locally added photos and
 * a comment, and holds the user on the page while such input is unsaved. Init or Route supply
 * either a task id or a FollowupTask from which a placeholder detail is built. On the first
 * appearance, FirstLoad either fetches the detail through FollowupServiceV2 or marks the
 * placeholder Commented. While the page is on the navigation stack, doctor view and reply push
 * messages trigger a fresh fetch. SaveCommand and BackCommand both read Pictures and Comment, and
 * rely on the page having set OnCommented and GetLongRunningContextDelegate.
 */
using System;
using System.Collections.ObjectModel;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Input;
using PostOp.Shared.Models;
using Mirolor.XCore;
using Mirolor.XCore.Mvvm;
using Mirolor.XCore.Services;
using PostOp.Shared.Messages;
using PostOp.Shared.Services;

namespace PostOp.Shared.ViewModels.Patients
{
    public class FollowupItemDetailViewModel : RoutableBaseViewModel
    {
        IPatientFollowupService patientFollowupService;
        IPatientFollowupService followupServiceV2;
        protected virtual IPatientFollowupService PatientFollowupService
        {
            get
            {
                if (patientFollowupService == null)
                {
                    patientFollowupService = ObjectContainer.Resolve<IPatientFollowupService>();
                }
                return patientFollowupService;
            }
        }

        /// <summary>
        /// Returns followupServiceV2 when it is set; otherwise it resolves IPatientFollowupService
        /// again on every read without storing it, unlike PatientFollowupService, which caches its
        /// result.
        /// </summary>
        protected virtual IPatientFollowupService FollowupServiceV2
        {
            get
            {
                if (followupServiceV2 != null)
                    return followupServiceV2;
                return ObjectContainer.Resolve<IPatientFollowupService>();
            }
        }

        long taskId;
        long caseId;
        /// <summary>
        /// Accepts either a task id as a long, which leaves TaskDetail null so the first load
        /// fetches it, or a FollowupTask, from which a placeholder TaskDetail is built; an argument
        /// of any other type changes nothing.
        /// </summary>
        public override void Init<TArg1>(TArg1 arg1)
        {
            if (arg1 is long)
            {
                // For a boxed long, the text round trip returns the same number, e.g. 42 -> "42"
                // -> 42.
                taskId = long.Parse(arg1.ToString());
            }

            if (arg1 is FollowupTask)
            {
                var task = arg1 as FollowupTask;
                // Placeholder built from the list item without a server call: TaskStatus stays
                // null and ExactDate is now until a reload replaces it, and FirstLoad skips the
                // fetch because TaskDetail is no longer null.
                TaskDetail = new FollowupTaskDetail()
                {
                    TaskId = task.TaskId,
                    TaskStatus = null,
                    ExactDate = DateTime.Now,
                    CategoryIndex = task.FollowupItemType,
                    FollowupGuide = task.FollowupGuide,
                    Title = task.Title,
                    Category = task.Category,
                };

                taskId = task.TaskId;
            }
        }

        /// <summary>
        /// caseId stays 0 when arg2 is null or not numeric.
        /// </summary>
        public override void Init<TArg1, TArg2>(TArg1 arg1, TArg2 arg2)
        {
            // Runs the single-argument Init first, so taskId and any placeholder detail are set
            // before the case id is read.
            Init(arg1);
            long tempCaseId;
            if (arg2 != null && long.TryParse(arg2.ToString(), out tempCaseId))
            {
                caseId = tempCaseId;
            }
        }
        #region Life Cycle
        public FollowupItemDetailViewModel()
        {
            // Both collections exist from construction on, so SaveCommand and BackCommand can
            // filter Pictures without a null check.
            Pictures = new ObservableCollection<PhotoItem>();
            OriginPictures = new ObservableCollection<PhotoItem>();
            Title = " ";

        }

        public override void OnPushed()
        {
            base.OnPushed();
            // A doctor viewing or replying to a task reloads the detail from the server; the
            // returned Task is not awaited, so the handler returns before the reload ends.
            MessagingService.Subscribe<PushMessage>(this, PushMessage.DoctorViewFupTask, (s) =>
            {
                Refresh(true);
            });
            MessagingService.Subscribe<PushMessage>(this, PushMessage.DoctorReplyFupTask, (s) =>
            {
                Refresh(true);
            });
        }

        public override void OnPoped()
        {
            base.OnPoped();
            // Removes the two subscriptions made in OnPushed; without this, the handlers would
            // keep refreshing this view model after the page is gone.
            MessagingService.Unsubscribe<PushMessage>(this, PushMessage.DoctorViewFupTask);
            MessagingService.Unsubscribe<PushMessage>(this, PushMessage.DoctorReplyFupTask);
        }

        /// <summary>
        /// Declared async void: the base call and the HasDisappear reset run at once, the load
        /// happens only while IsFirstAppear is true, and that flag is cleared only after the load
        /// finishes.
        /// </summary>
        public async override void OnViewAppearing()
        {
            
            base.OnViewAppearing();
            HasDisappear = false;
            if (IsFirstAppear)
            {
                await FirstLoad();
                IsFirstAppear = false;
            }

        }

        public override void OnViewDisappearing()
        {
            base.OnViewDisappearing();
            HasDisappear = true;
        }

        async System.Threading.Tasks.Task FirstLoad()
        {
            // Waits one second, after which TaskDetail == null decides the mode: after Init with a
            // long it is null and the detail is fetched, while after Init with a FollowupTask it
            // exists and is only marked Commented.
            await System.Threading.Tasks.Task.Delay(1000);
            await Refresh(TaskDetail == null);
        }
        #endregion
        #region Properties
        bool hasDisappear;
        /// <summary>
        /// True once the page has disappeared (and until it appears again).
        /// </summary>
        public bool HasDisappear
        {
            get
            {
                return hasDisappear;
            }
            set
            {
                // Setters in this region return early on an equal value, so a no-op assignment
                // raises no change notification.
                if (hasDisappear == value)
                    return;
                hasDisappear = value;
                OnPropertyChanged();
            }
        }

        string subTitle;
        public string SubTitle
        {
            get
            {
                return subTitle;
            }
            set
            {
                // Ordinal equality treats null and an empty string as different, so switching
                // between them still raises a notification.
                if (String.Equals(subTitle, value, StringComparison.Ordinal))
                    return;
                subTitle = value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// Computed from the clock on each read, from two years before now up to now, so the
        /// allowed range moves forward while the page stays open.
        /// </summary>
        public DateTime MinimumDate
        {
            get
            {
                return DateTime.Now.AddYears(-2);
            }
        }

        public DateTime MaximumDate
        {
            get
            {
                return DateTime.Now;
            }
        }
        ObservableCollection<PhotoItem> pictures;

        public ObservableCollection<PhotoItem> Pictures
        {
            get
            {
                return pictures;
            }
            set
            {
                if (pictures == value)
                {
                    return;
                }

                pictures = value;
                OnPropertyChanged();
            }
        }


        ObservableCollection<PhotoItem> originPictures;

        protected ObservableCollection<PhotoItem> OriginPictures
        {
            get
            {
                return originPictures;
            }
            set
            {
                if (originPictures == value)
                {
                    return;
                }

                originPictures = value;
                OnPropertyChanged();
            }
        }

        FollowupTaskDetail taskDetail;
        public FollowupTaskDetail TaskDetail
        {
            get
            {
                return taskDetail;
            }
            set
            {
                if (taskDetail == value)
                    return;

                taskDetail = value;
                OnPropertyChanged();

            }
        }

        string comment;
        public string Comment
        {
            get
            {
                return comment;
            }
            set
            {
                if (String.Equals(comment, value, StringComparison.Ordinal))
                    return;
                comment = value;
                OnPropertyChanged();
            }
        }


        /// <summary>
        /// Invoked without a null check by SaveCommand and BackCommand, so it must be set before
        /// either of them runs.
        /// </summary>
        Action onCommented;
        public Action OnCommented
        {
            get
            {
                return onCommented;
            }
            set
            {
                if (ReferenceEquals(onCommented, value))
                {
                    return;
                }

                onCommented = value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// Must be set before SaveCommand runs; the IDisposable it returns is held for the whole
        /// save and disposed when the using block ends, including on the early return.
        /// </summary>
        Func<IDisposable> getLongRunningContextDelegate;
        public Func<IDisposable> GetLongRunningContextDelegate
        {
            get
            {
                return getLongRunningContextDelegate;
            }
            set
            {
                if (ReferenceEquals(getLongRunningContextDelegate, value))
                {
                    return;
                }

                getLongRunningContextDelegate = value;
                OnPropertyChanged();
            }
        }

        SaveFeedbackResult result;
        public SaveFeedbackResult Result
        {
            get
            {
                return result;
            }
            set
            {
                if (result == value)
                {
                    return;
                }

                result = value;
                OnPropertyChanged();
            }
        }

        Action saveCallback;
        public Action SaveCallback
        {
            get
            {
                return saveCallback;
            }
            set
            {
                if (ReferenceEquals(saveCallback, value))
                {
                    return;
                }

                saveCallback = value;
                OnPropertyChanged();
            }
        }

        ICommand saveCommand;
        public ICommand SaveCommand
        {
            get
            {
                return saveCommand ?? (saveCommand = new BaseViewModel.Command(async (t) =>
                    {   
                        using (IDisposable context = GetLongRunningContextDelegate())
                        {
                            // Only items with IsLocal true are sent; items built with IsLocal
                            // false are left out of the upload.
                            List<PhotoItem> newAddPhotos = Pictures.Where((c) => c.IsLocal).ToList();
                            // With no new photo, only the text is saved; if SaveText returns
                            // false, control falls through and SaveImage runs with an empty path
                            // list and the same comment.
                            if (!newAddPhotos.Any())
                            {
                                if (await TaskDetail.SaveText(FollowupServiceV2, Comment))
                                {
                                    // Comment is cleared only after a successful save, so text
                                    // that failed to save stays in the field.
                                    Comment = null;
                                    OnCommented();
                                    return;
                                }
                            }

                            var filePaths = newAddPhotos.Select((c) => c.Url);
                            // Uploads the local file paths together with the comment; on failure,
                            // Comment is kept and OnCommented is not called.
                            if (await TaskDetail.SaveImage(FollowupServiceV2, filePaths, Comment))
                            {
                                Comment = null;
                                OnCommented();
                            }

                        }
                    }, 1000));
            }
        }

        Action backCallback;
        public Action BackCallback
        {
            get
            {
                return backCallback;
            }
            set
            {
                if (ReferenceEquals(backCallback, value))
                {
                    return;
                }

                backCallback = value;
                OnPropertyChanged();
            }
        }

        ICommand backCommand;
        public ICommand BackCommand
        {
            get
            {
                if (backCommand == null)
                {
                    backCommand = new BaseViewModel.Command(async () =>
                        {
                        
                            // Leaving is blocked while input is unsaved: any local photo or a
                            // non-empty Comment calls OnCommented instead of popping, e.g. one
                            // picked photo with empty text still keeps the page open.
                            List<PhotoItem> newAddPhotos = Pictures.Where((c) => c.IsLocal).ToList();
                            if (newAddPhotos.Any() || !String.IsNullOrEmpty(Comment))
                            {
                                OnCommented();
                                return;
                            }
                            // BackCallback runs only after the pop completes, and only if it is
                            // set.
                            await NavigationService.PopAsync(true);
                            if (BackCallback != null)
                                BackCallback();
                        });
                }
                return backCommand;
            }
        }

        private static int count;
        ICommand backCancelCommand;
        public ICommand BackCancelCommand
        {
            get
            {
                if (backCancelCommand == null)
                {
                    // Executing this command has no effect.
                    backCancelCommand = new BaseViewModel.Command(() =>
                        {
                            
                        });
                }
                return backCancelCommand;
            }
        }
        
        ICommand backOkCommand;
        public ICommand BackOkCommand
        {
            get
            {
                if (backOkCommand == null)
                {
                    backOkCommand = new BaseViewModel.Command(async () =>
                        {
                            // Pops the page directly, without BackCommand's unsaved-input check
                            // and without calling BackCallback.
                            await NavigationService.PopAsync(true);
                        });
                }
                return backOkCommand;
            }
        }

        /// <summary>
        /// Returns false only when a reload finds no task, and then keeps the previous TaskDetail;
        /// called with reloadTask false, it needs a non-null TaskDetail, or the status assignment
        /// throws.
        /// </summary>
        public async System.Threading.Tasks.Task<bool> Refresh(bool reloadTask)
        {
            if (reloadTask)
            {
                // Fetches by taskId, which is still 0 if Init never received a long or a
                // FollowupTask.
                var task = await FollowupServiceV2.GetTaskDetailAsync(taskId);
                if (task != null)
                {
                    

                    TaskDetail = task;


                    // The mapped photo items are thrown away, so Pictures is not filled from
                    // task.Pictures; a null task.Pictures would throw here.
                    foreach (var item in task.Pictures.Select((c) => new PhotoItem()
                    { Url = c, IsLocal = false }))
                    {
                    }

                    return true;
                }

                return false;
            }else{
                // Without a reload, the placeholder from Init stays (its task is what a comment
                // is saved on), marked Commented.
                TaskDetail.TaskStatus = FeedbackStatus.Commented;
            }
            return true;

        }
        #endregion

        public override void Route(params object[] @params)
        {
            // @params[0] must be a boxed long: a boxed int or a string fails the cast with
            // InvalidCastException, and an empty array throws IndexOutOfRangeException.
            var id = (long)@params[0];
            // Takes the long path of Init, setting only taskId, so the first appearance fetches
            // the detail.
            Init(id);
        }
    }
}
