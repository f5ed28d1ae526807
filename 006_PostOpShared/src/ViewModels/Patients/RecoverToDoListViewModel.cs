/*
 * Loads the unanswered tasks of the current month for CurrentCase, then the case's emergency tips,
 * each time the tab appears. loadLock makes sure only one load runs at a time. OpenTask is shared
 * with HealthViewModel and chooses the page a task opens on, for both lists.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Threading.Tasks;
using System.Windows.Input;
using Mirolor.XCore;
using Mirolor.XCore.Mvvm;
using Mirolor.XCore.Services;
using PostOp.Shared.Models;
using PostOp.Shared.Services;

namespace PostOp.Shared.ViewModels.Patients
{
    /// <summary>
    /// 待填写: the unanswered tasks of one case in the current month and the case's emergency
    /// tips, which fold away (IsEmergencyExpand). Both reload each time the tab appears; a load
    /// asked for while one is running is skipped.
    /// </summary>
    public class RecoverToDoListViewModel : BaseViewModel, IRecoverSubViewModel
    {
        /// <summary>
        /// Taken for the whole of Refresh. A Refresh called while the lock is held returns at once
        /// and does nothing.
        /// </summary>
        readonly ConditionLocker loadLock = new ConditionLocker();
        IPatientFollowupService followupService;
        Case currentCase;
        ObservableCollection<FollowupTask> tasks;
        string month;
        string emergency;
        /// <summary>
        /// The emergency tips start expanded.
        /// </summary>
        bool isEmergencyExpand = true;
        ICommand expandEmergencyCommand;
        ICommand goToTaskCommand;

        public RecoverToDoListViewModel()
        {
            Title = "待填写";
            Tasks = new ObservableCollection<FollowupTask>();
        }

        protected virtual IPatientFollowupService FollowupService
        {
            get { return followupService ?? (followupService = ObjectContainer.Resolve<IPatientFollowupService>()); }
        }

        public Case CurrentCase
        {
            get { return currentCase; }
            set
            {
                if (currentCase == value)
                    return;
                currentCase = value;
                OnPropertyChanged("CurrentCase");
            }
        }

        public ObservableCollection<FollowupTask> Tasks
        {
            get { return tasks; }
            set
            {
                if (tasks == value)
                    return;
                tasks = value;
                OnPropertyChanged("Tasks");
                // HasNoTask is computed from Tasks, so its change is raised together with Tasks.
                OnPropertyChanged("HasNoTask");
            }
        }

        public bool HasNoTask
        {
            get { return Tasks.Count == 0; }
        }

        /// <summary>
        /// The month the list shows, as the server names it (yyyy-MM).
        /// </summary>
        public string Month
        {
            get { return month; }
            set
            {
                if (month == value)
                    return;
                month = value;
                OnPropertyChanged("Month");
            }
        }

        public string Emergency
        {
            get { return emergency; }
            set
            {
                if (emergency == value)
                    return;
                emergency = value;
                OnPropertyChanged("Emergency");
            }
        }

        public bool IsEmergencyExpand
        {
            get { return isEmergencyExpand; }
            set
            {
                if (isEmergencyExpand == value)
                    return;
                isEmergencyExpand = value;
                OnPropertyChanged("IsEmergencyExpand");
            }
        }

        public override async void OnViewAppearing()
        {
            base.OnViewAppearing();
            await Refresh();
        }

        public async Task Refresh()
        {
            // With no case set, the method returns before the lock is taken.
            if (CurrentCase == null || !loadLock.AcquireTapLock())
                return;
            try
            {
                // The case id is cast to int for both service calls.
                var caseId = (int)CurrentCase.Id;
                var todo = await FollowupService.GetToDoTasksAsync(caseId);
                Month = todo.Month;
                // A null task list becomes an empty collection, which makes HasNoTask true.
                Tasks = new ObservableCollection<FollowupTask>(todo.Tasks ?? new List<FollowupTask>());
                // The tips load only after the tasks. If the task call fails, Emergency keeps its
                // old value.
                Emergency = await FollowupService.GetEmergencyAsync(caseId);
            }
            catch (Exception e)
            {
                DialogService.Toast(e.Message);
            }
            finally
            {
                // Releasing the lock in finally keeps a failed load from blocking later refreshes.
                // IsFirstAppear is cleared after the first attempt, even if that attempt failed.
                loadLock.ReleaseTapLock();
                IsFirstAppear = false;
            }
        }

        public ICommand ExpandEmergencyCommand
        {
            get
            {
                return expandEmergencyCommand ?? (expandEmergencyCommand = new Command(() =>
                {
                    // Each tap toggles the tips between folded and expanded.
                    IsEmergencyExpand = !IsEmergencyExpand;
                }));
            }
        }

        public ICommand GoToTaskCommand
        {
            get
            {
                return goToTaskCommand ?? (goToTaskCommand = new Command(async t =>
                {
                    // Passes the id of the case this list shows, so the detail page opens under
                    // that case.
                    await OpenTask(NavigationService, t as FollowupTask, CurrentCase.Id);
                }, 1000));
            }
        }

        /// <summary>
        /// A task with a guide shows the guide first; one with questions is answered on the survey
        /// page; any other opens the task's page, loaded by its id as the month list opens it.
        /// </summary>
        internal static async Task OpenTask(INavigationService navigation, FollowupTask task, long caseId)
        {
            if (task == null)
                return;
            // The guide is checked first, so a task with both a guide and questions opens the
            // guide page, and that page then leads to the survey.
            if (task.FollowupGuide != null)
                await navigation.PushAsync<FeedBackGuideViewModel, FollowupTask>(task);
            else if (task.Content != null && task.Content.Count > 0)
                await navigation.PushAsync<FeedbackSurveyViewModel, FollowupTask>(task);
            else
                await navigation.PushAsync<FollowupItemDetailViewModel, long, long>(task.TaskId, caseId);
        }
    }
}
