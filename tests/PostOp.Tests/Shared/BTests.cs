/*
 * Tests the patient health tab, to-do list, recovery history and profile completion view models,
 * with every service they call replaced by a Fake proxy. The constructor builds a fresh container
 * for each test and registers the real messaging and context services. It keeps the Fake for the
 * follow-up, patient, dialog and navigation services. A test scripts answers by method name before
 * acting, then inspects the recorded calls to see which page was pushed and with what, including
 * the generic type arguments. ConfirmAsync always answers true, so any confirmation a view model
 * asks for goes ahead.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using Mirolor.XCore;
using Mirolor.XCore.Services;
using PostOp.Shared.Models;
using PostOp.Shared.Services;
using PostOp.Shared.ViewModels.Patients;
using Xunit;

namespace PostOp.Tests.Shared
{
    /// <summary>
    /// The patient's health tab (the case shown, the to-dos, the recovery history) and completing
    /// the profile.
    /// </summary>
    public class BTests
    {
        /// <summary>
        /// Answers each call with what Answers holds for the method's name (a value, or an
        /// exception the task fails with), else with the type's default; records every call.
        /// </summary>
        public class Fake : DispatchProxy
        {
            /// <summary>
            /// Keyed by method name alone, so overloads share one answer; each function receives
            /// the call's arguments.
            /// </summary>
            public readonly Dictionary<string, Func<object[], object>> Answers = new Dictionary<string, Func<object[], object>>();
            /// <summary>
            /// Types holds a generic call's type arguments, so
            /// PushAsync&lt;FollowupItemDetailViewModel, long, long&gt; records all three;
            /// non-generic calls record an empty array.
            /// </summary>
            public readonly List<(string Name, object[] Args, Type[] Types)> Calls = new List<(string, object[], Type[])>();

            protected override object Invoke(MethodInfo method, object[] args)
            {
                Calls.Add((method.Name, args, method.IsGenericMethod ? method.GetGenericArguments() : Type.EmptyTypes));
                Func<object[], object> answer;
                // The answer runs before the return type is checked, so an answer given for a
                // plain Task method still executes but its value is dropped.
                var value = Answers.TryGetValue(method.Name, out answer) ? answer(args) : null;
                var type = method.ReturnType;
                if (type == typeof(Task))
                    return Task.CompletedTask;
                if (type.IsGenericType && type.GetGenericTypeDefinition() == typeof(Task<>))
                {
                    var result = type.GetGenericArguments()[0];
                    // An Exception answer becomes a faulted Task<T> through the one-type-parameter
                    // Task.FromException<T>(Exception), so awaiting callers see it thrown.
                    if (value is Exception)
                        return typeof(Task).GetMethod("FromException", 1, new[] { typeof(Exception) }).MakeGenericMethod(result).Invoke(null, new[] { value });
                    // With no answer, a value-type result completes with its default; for example,
                    // Task<bool> yields false.
                    if (value == null && result.IsValueType)
                        value = Activator.CreateInstance(result);
                    return typeof(Task).GetMethod("FromResult").MakeGenericMethod(result).Invoke(null, new[] { value });
                }
                // Non-task methods return the answer, else default for value types, and null for
                // void or reference types.
                return value ?? (type.IsValueType && type != typeof(void) ? Activator.CreateInstance(type) : null);
            }

            public string LastArg(string name)
            {
                // Returns the first argument of the newest call with that name as a string, and
                // throws if there was no such call.
                return Calls.Last(c => c.Name == name).Args[0] as string;
            }
        }

        readonly Fake followup, patients, dialog, navigation;

        /// <summary>
        /// DispatchProxy.Create returns the interface type; the cast through object reaches the
        /// Fake behind it.
        /// </summary>
        static Fake Register<T>() where T : class
        {
            var proxy = DispatchProxy.Create<T, Fake>();
            ObjectContainer.RegisterInstance<T>(proxy);
            return (Fake)(object)proxy;
        }

        public BTests()
        {
            // xUnit builds the class anew for each test, so this container keeps registrations and
            // recorded calls from leaking between tests.
            ObjectContainer.SetContainer(new PostOp.Core.XLabsContainer());
            ObjectContainer.Register<IMessagingService, Mirolor.XForms.Services.MessagingService>(LifeStyle.Singleton);
            ObjectContainer.Register<IContextService, ContextService>(LifeStyle.Singleton);
            followup = Register<IPatientFollowupService>();
            patients = Register<IPatientBaseService>();
            // Registered so it resolves, though no test reads its calls.
            Register<IPatientChatService>();
            dialog = Register<IDialogService>();
            navigation = Register<INavigationService>();
            dialog.Answers["ConfirmAsync"] = a => true;
        }

        static PortalItemData Entry(long caseId)
        {
            // An entry with an empty task list: a case to show and nothing to do.
            return new PortalItemData { Case = new Case { Id = caseId }, Tasks = new List<FollowupTask>() };
        }

        static FollowupTaskDetail Done(long taskId)
        {
            return new FollowupTaskDetail { TaskId = taskId, Category = "医嘱" };
        }

        [Fact]
        public async Task TheHealthTabKeepsThePickedCaseOverAReloadAndIsEmptyWithoutCases()
        {
            // Two cases and no earlier pick, so the first becomes current.
            followup.Answers["GetPortalDataAsync"] = a => new List<PortalItemData> { Entry(1), Entry(2) };
            var health = new HealthViewModel();
            await health.Refresh();
            Assert.Equal(1, health.Current.Case.Id);

            // Picking the second case and reloading with the same list keeps case 2 current.
            health.SelectCaseCommand.Execute(health.Items[1]);
            await health.Refresh();
            Assert.Equal(2, health.Current.Case.Id);
            Assert.False(health.IsEmpty);

            // Once the picked case is missing from the reply, current falls back to the first
            // entry.
            followup.Answers["GetPortalDataAsync"] = a => new List<PortalItemData> { Entry(1) };
            await health.Refresh();
            Assert.Equal(1, health.Current.Case.Id);

            followup.Answers["GetPortalDataAsync"] = a => new List<PortalItemData>();
            await health.Refresh();
            Assert.True(health.IsEmpty);
            Assert.Null(health.Current);
        }

        [Fact]
        public void AToDoWithQuestionsOpensTheSurveyAndAnyOtherTheTaskPage()
        {
            // A single question is enough for the task to count as a survey.
            var survey = new FollowupTask { TaskId = 3, Content = new List<PatientFeedbackQuestion> { new PatientFeedbackQuestion() } };
            var advice = new FollowupTask { TaskId = 4 };
            new RecoverToDoListViewModel { CurrentCase = new Case { Id = 7 } }.GoToTaskCommand.Execute(survey);
            new RecoverToDoListViewModel { CurrentCase = new Case { Id = 7 } }.GoToTaskCommand.Execute(advice);

            var pushes = navigation.Calls.Where(c => c.Name == "PushAsync").ToList();
            // The survey push carries the task object itself. The task-page push carries the task
            // id and the case id as longs, 4 and 7.
            Assert.Equal(new[] { typeof(FeedbackSurveyViewModel), typeof(FollowupTask) }, pushes[0].Types);
            Assert.Same(survey, pushes[0].Args[0]);
            Assert.Equal(new[] { typeof(FollowupItemDetailViewModel), typeof(long), typeof(long) }, pushes[1].Types);
            Assert.Equal(new object[] { 4L, 7L }, pushes[1].Args.Take(2));
        }

        [Fact]
        public async Task TheHistoryPagesToTheLastPageListsAnEntryOnceAndStartsOverOnRefresh()
        {
            // The page index is the second argument. Page 0 returns tasks 1 and 2, any later page
            // returns 2 and 3, and there are two pages in total, so task 2 comes back twice.
            followup.Answers["GetCaseDynamicAsync"] = a => (int)a[1] == 0
                ? new PageableDto<FollowupTaskDetail> { TotalPages = 2, List = new List<FollowupTaskDetail> { Done(1), Done(2) } }
                : new PageableDto<FollowupTaskDetail> { TotalPages = 2, List = new List<FollowupTaskDetail> { Done(2), Done(3) } };
            var history = new RecoverHistoryViewModel { CurrentCase = new Case { Id = 9 } };

            await history.Refresh();
            Assert.True(history.CanLoadMoreData);
            await history.LoadingMoreData();
            // The repeated task 2 from the second page is not listed again, giving 1, 2, 3; after
            // the second of two pages, no more can load.
            Assert.Equal(new long[] { 1, 2, 3 }, history.Items.Select(i => i.TaskId));
            Assert.False(history.CanLoadMoreData);

            await history.Refresh();
            Assert.Equal(new long[] { 1, 2 }, history.Items.Select(i => i.TaskId));
            // Refresh starts again at page 0 and replaces the list instead of appending; the last
            // request was for case 9, page 0 and 10.
            Assert.Equal(new object[] { 9L, 0, 10 }, followup.Calls.Last(c => c.Name == "GetCaseDynamicAsync").Args);
        }

        [Fact]
        public void AHistoryEntryLeavesTheListOnlyWhenTheServerDeletedIt()
        {
            // Task 5 deletes with a message; any other id fails with a WebServiceException, whose
            // message the view model toasts.
            followup.Answers["DeleteTaskAsync"] = a => (long)a[0] == 5 ? (object)"删除成功" : new WebServiceException("只能删除自己添加的项目");
            Func<long, RecoverHistoryViewModel> listOf = id =>
            {
                var vm = new RecoverHistoryViewModel();
                vm.Items.Add(Done(id));
                // Execute is not awaited. The assertions rely on the Fake's already-completed
                // tasks letting the delete finish before Execute returns.
                vm.DeleteCommand.Execute(vm.Items[0]);
                return vm;
            };

            Assert.Empty(listOf(5).Items);
            Assert.Equal("删除成功", dialog.LastArg("Toast"));
            Assert.Single(listOf(6).Items);
            Assert.Equal("只能删除自己添加的项目", dialog.LastArg("Toast"));
        }

        [Fact]
        public async Task CompletingTheProfileNeedsANameAndASexThenSavesItAndEntersTheApp()
        {
            var saved = new PostOp.Shared.Models.Patient { Name = "王五", Sex = SexType.Female };
            patients.Answers["UpdateCurrentUserAsync"] = a => saved;
            var complete = new CompletePersonalViewModel();
            // No name and an unknown sex, so Finish stops at the name check first and at the sex
            // check next.
            complete.Init<User>(new PostOp.Shared.Models.Patient { Sex = SexType.Unkonwn });

            await complete.Finish();
            Assert.Equal("请输入姓名", dialog.LastArg("ShowError"));
            complete.Patient1.Name = "王五";
            await complete.Finish();
            Assert.Equal("请选择性别", dialog.LastArg("ShowError"));
            // Neither stopped Finish reached the service.
            Assert.DoesNotContain(patients.Calls, c => c.Name == "UpdateCurrentUserAsync");

            complete.Sex = complete.Sexs.Single(s => s.Type == SexType.Female);
            complete.Birthday = new DateTime(1980, 5, 6);
            await complete.Finish();
            // The user sent carries the chosen sex and birthday. The user the service returns, not
            // the one sent, becomes the context's current user.
            var sent = (User)patients.Calls.Single(c => c.Name == "UpdateCurrentUserAsync").Args[0];
            Assert.Equal((SexType.Female, new DateTime(1980, 5, 6)), (sent.Sex, sent.Birthday.Value));
            Assert.Same(saved, ObjectContainer.Resolve<IContextService>().CurrentUser);
            // Exactly one PushToMain, with MainViewModel as its type.
            Assert.Equal(new[] { typeof(MainViewModel) }, navigation.Calls.Single(c => c.Name == "PushToMain").Types);
        }
    }
}
