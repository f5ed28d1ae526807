/*
 * Drives the doctor-side view models against proxied services. Each service interface is
 * registered in ObjectContainer as a DispatchProxy of Fake, which logs every invocation in Calls
 * (method name, arguments and generic types). Its Answers map lets a test choose the result for a
 * method name. The constructor installs a new container for each test, so every test starts with
 * empty call logs and a signed-in doctor with Id 5. Tests execute commands, wait with Until for
 * asynchronous work, and then assert on toasts, pushes and recorded service calls.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using Mirolor.XCore;
using Mirolor.XCore.IM;
using Mirolor.XCore.Services;
using PostOp.Shared.Models;
using PostOp.Shared.Services;
using PostOp.Shared.ViewModels;
using PostOp.Shared.ViewModels.Doctors;
using Xunit;
using Fake = PostOp.Tests.Shared.BTests.Fake;

namespace PostOp.Tests.Shared
{
    using Doctor = PostOp.Shared.Models.Doctor;

    /// <summary>
    /// The doctor's messages (notices, team work chats, group settings and renaming), sending
    /// pre-operation education to patients and the test page's routed web pages.
    /// </summary>
    public class NTests
    {
        /// <summary>
        /// The proxies that tests give answers to or read calls from; the IM and device proxies
        /// need no inspection and are not kept.
        /// </summary>
        readonly Fake chat, guides, teams, portal, dialog, navigation;

        /// <summary>
        /// DispatchProxy.Create returns an object that is both a T and a Fake. The cast goes
        /// through object because the compiler cannot relate the generic T to Fake.
        /// </summary>
        static Fake Register<T>() where T : class
        {
            var proxy = DispatchProxy.Create<T, Fake>();
            ObjectContainer.RegisterInstance<T>(proxy);
            return (Fake)(object)proxy;
        }

        public NTests()
        {
            // A new container drops every registration a previous test made, so proxies and their
            // call logs never carry over.
            ObjectContainer.SetContainer(new PostOp.Core.XLabsContainer());
            ObjectContainer.Register<IMessagingService, Mirolor.XForms.Services.MessagingService>(LifeStyle.Singleton);
            Register<IDeviceService>().Answers["Get"] = a => new Device { AppType = 0 };
            // ContextService is a singleton, so the doctor set on the resolved instance below is
            // the same user the view models resolve later.
            ObjectContainer.Register<IContextService, ContextService>(LifeStyle.Singleton);
            ObjectContainer.Resolve<IContextService>().CurrentUser = new Doctor { Id = 5, Name = "王医生" };
            Register<IIMService>();
            Register<IIMStorageService>();
            chat = Register<IDoctorChatService>();
            guides = Register<IGuideService>();
            teams = Register<IDoctorTeamService>();
            portal = Register<IDoctorPortalService>();
            dialog = Register<IDialogService>();
            navigation = Register<INavigationService>();
        }

        /// <summary>
        /// Polls every 50 ms up to 300 times, about 15 seconds. If the condition never holds, the
        /// test fails on the final assertion instead of hanging.
        /// </summary>
        static async Task Until(Func<bool> done)
        {
            for (int i = 0; i < 300 && !done(); i++)
                await Task.Delay(50);
            Assert.True(done());
        }

        /// <summary>
        /// Each call builds a new detail: chat group Id 9 with group id "g9" on team 3, and a
        /// current member whose UserId 5 matches the signed-in doctor, with disturb off.
        /// </summary>
        static ChatGroupDetail Group()
        {
            return new ChatGroupDetail
            {
                ChatGroup = new ChatGroup { Id = 9, GroupId = "g9", GroupName = "骨科随访组", TeamId = 3 },
                CurrentMember = new ChatGroupMember { UserId = 5, DisturbFlag = false }
            };
        }

        /// <summary>
        /// Reads the first argument of every Toast call, in the order the calls were made.
        /// </summary>
        IEnumerable<string> Toasts
        {
            get { return dialog.Calls.Where(c => c.Name == "Toast").Select(c => (string)c.Args[0]); }
        }

        (string Name, object[] Args, Type[] Types) Push
        {
            // Reads the most recent PushAsync call; its Types hold the generic arguments, so
            // Types[0] is the pushed view model type.
            get { return navigation.Calls.Last(c => c.Name == "PushAsync"); }
        }

        [Fact]
        public async Task ARenamedGroupNeedsANameAndItsChatAndSettingsShowTheNewOne()
        {
            var detail = Group();
            var empty = new ModifyGroupNameViewModel();
            empty.Init(detail);
            Assert.Equal("骨科随访组", empty.Name);
            // A name of only spaces counts as empty, so the save stops at the toast before any
            // UpdateGroupName call.
            empty.Name = "  ";
            empty.SaveCommand.Execute(null);
            Assert.Equal(new[] { "群名称不能为空" }, Toasts);
            Assert.DoesNotContain(chat.Calls, c => c.Name == "UpdateGroupName");

            // Once the answer returns this success text, the save pops the page; Until waits for
            // that PopAsync.
            chat.Answers["UpdateGroupName"] = a => "修改成功";
            var rename = new ModifyGroupNameViewModel();
            rename.Init(detail);
            rename.Name = " 骨科术后交流群 ";
            rename.SaveCommand.Execute(null);
            await Until(() => navigation.Calls.Any(c => c.Name == "PopAsync"));
            // The group Id goes out as the string "9" and the name trimmed of its outer spaces.
            // The same detail object is updated in place, which is how other pages see the new
            // name.
            Assert.Equal(new object[] { "9", "骨科术后交流群" }, chat.Calls.Single(c => c.Name == "UpdateGroupName").Args);
            Assert.Equal("骨科术后交流群", detail.ChatGroup.GroupName);

            // The doctor's chat opens the doctor's settings and takes the name the detail has.
            var list = new IMMessageListViewModel();
            list.Init(Group());
            list.SettingCommand.Execute(null);
            Assert.Equal(typeof(PostOp.Shared.ViewModels.Doctors.GroupChatSettingViewModel), Push.Types[0]);
            ((ChatGroupDetail)Push.Args[0]).ChatGroup.GroupName = "骨科术后交流群";
            list.OnViewAppearing();
            Assert.Equal("骨科术后交流群", list.Title);
            list.OnPoped();
        }

        [Fact]
        public void TheGroupsDisturbSwitchSendsOnlyAChangeAndStandsBackWhenRefused()
        {
            var detail = Group();
            var vm = new PostOp.Shared.ViewModels.Doctors.GroupChatSettingViewModel();
            vm.Init(detail);
            // Disturb still equals the member's flag (false), so no update is sent.
            vm.DisturbSwitchCommand.Execute(null);
            Assert.Empty(chat.Calls);

            vm.Disturb = true;
            vm.DisturbSwitchCommand.Execute(null);
            // Turning disturb on sends 1 with the group Id as a string, and on success the current
            // member's flag follows.
            Assert.Equal(new object[] { 1, "9" }, chat.Calls.Single(c => c.Name == "UpdateDisturbAsync").Args);
            Assert.True(detail.CurrentMember.DisturbFlag);

            // With this answer the update fails: the switch returns to true and the exception's
            // message is toasted.
            chat.Answers["UpdateDisturbAsync"] = a => new WebServiceException("网络异常");
            vm.Disturb = false;
            vm.DisturbSwitchCommand.Execute(null);
            Assert.True(vm.Disturb);
            Assert.Contains("网络异常", Toasts);

            vm.MembersCommand.Execute(null);
            // The members page receives the chat group's Id as the long 9.
            Assert.Equal((typeof(WorkGroupMemberViewModel), 9L), (Push.Types[0], Push.Args[0]));
        }

        [Fact]
        public async Task ATeamsWorkChatOpensOnlyWhereTheDoctorMayChat()
        {
            var team = new Team { Id = 3, Name = "骨科随访组" };
            // CheckWorkChatAsync has no answer yet, so the tap ends in the join-team toast and
            // never looks up the group.
            new MessageTeamListViewModel().TeamTappedCommand.Execute(team);
            await Until(() => Toasts.Any());
            Assert.Equal(new[] { "请在加入医疗组后进行聊天" }, Toasts);
            Assert.DoesNotContain(chat.Calls, c => c.Name == "GroupMemberByTeamId");

            var detail = Group();
            chat.Answers["CheckWorkChatAsync"] = a => true;
            // Only team 3 yields the detail, so a push carrying it proves the tapped team's Id
            // reached the lookup.
            chat.Answers["GroupMemberByTeamId"] = a => (long)a[0] == 3 ? detail : null;
            new MessageTeamListViewModel().TeamTappedCommand.Execute(team);
            await Until(() => navigation.Calls.Any());
            Assert.Equal((typeof(IMMessageListViewModel), (object)detail), (Push.Types[0], Push.Args[0]));
        }

        [Fact]
        public async Task NoticesPageOnAndATappedOneOpensWhatItIsAbout()
        {
            // Returns one notice per page with Id page×10+1 out of 2 pages: page 0 gives Id 1 and
            // page 1 gives Id 11.
            portal.Answers["GetPortalNotice"] = a => new PageableDto<Notice>
            {
                TotalPages = 2,
                List = new List<Notice> { new Notice { Id = (int)a[0] * 10 + 1, BusinessId = 42, RouteName = "MedicalCase", RouteType = IMApplicationType.View } }
            };
            var vm = new MainMessageViewModel();
            await vm.LoadNoticesAsync(true);
            // A second refresh replaces the list instead of appending, so only notice 1 remains;
            // page 0 of 2 leaves more to load.
            await vm.LoadNoticesAsync(true);
            Assert.Equal(new[] { 1 }, vm.Notices.Select(n => n.Id));
            Assert.True(vm.CanLoadMoreData);
            // Loading more fetches page 1 and appends notice 11; no pages remain after that.
            vm.NoticeLoadMoreCommand.Execute(null);
            await Until(() => vm.Notices.Count == 2);
            Assert.Equal(new[] { 1, 11 }, vm.Notices.Select(n => n.Id));
            Assert.False(vm.CanLoadMoreData);

            // The tap routes to the notice's RouteName and passes BusinessId 42 as a long
            // "caseId", and it marks the notice read.
            vm.NoticeTappedCommand.Execute(vm.Notices[0]);
            var route = navigation.Calls.Single(c => c.Name == "RouteAsync");
            Assert.Equal("MedicalCase", route.Args[1]);
            Assert.Equal(42L, ((Dictionary<string, object>)route.Args[2])["caseId"]);
            Assert.True(vm.Notices[0].IsRead);
        }

        [Fact]
        public async Task AGuideIsSentFromTheUnsentTabToTheTickedPatients()
        {
            var guide = new Guide { Id = 501, Title = "胃肠手术术前须知" };
            var article = new PreOpEduArticle { Id = 501, Title = guide.Title };
            // The article shares Id 501 and its title with the guide used on the select page.
            guides.Answers["GetGuidesAsync"] = a => new PageableDto<PreOpEduArticle> { TotalPages = 1, List = new List<PreOpEduArticle> { article } };
            var list = new PreopeducationListViewModel();
            list.OnViewAppearing();
            await Until(() => list.ViewModelList.Count == 1);
            // Each row's command pushes the patient-select page for that article.
            list.ViewModelList[0].NavigateToPatientSelectCommand.Execute(null);
            await Until(() => navigation.Calls.Any());
            Assert.Equal(typeof(PreopeduPatientSelectViewModel), Push.Types[0]);

            var vm = new PreopeduPatientSelectViewModel();
            var raised = new List<string>();
            vm.PropertyChanged += (s, e) => raised.Add(e.PropertyName);
            // Init raises a change for Guide and hands the same guide to the unsent tab.
            vm.Init(guide);
            Assert.Contains("Guide", raised);
            Assert.Same(guide, vm.PreopeduPatientUnsendList.Guide);
            vm.PreopeduPatientUnsendList.ViewModelList = new ObservableCollection<Case> { new Case { Id = 7, PatientName = "李明" }, new Case { Id = 8, PatientName = "张华" } };
            // Tapping case 7 ticks it; case 8 stays unticked.
            vm.PreopeduPatientUnsendList.TappedCommand.Execute(vm.PreopeduPatientUnsendList.ViewModelList[0]);
            // A confirmed dialog lets the send go ahead. The reload after sending returns only
            // case 8, as the server would once 7 has the guide.
            dialog.Answers["ConfirmAsync"] = a => true;
            guides.Answers["GetUnGuidePatientsAsync"] = a => new PageableDto<Case> { TotalPages = 1, List = new List<Case> { new Case { Id = 8 } } };

            vm.PreopeduPatientUnsendList.SendCommand.Execute(null);
            await Until(() => Toasts.Any());
            // The guide Id goes as "501", and the ticked patient Ids each have a comma after them,
            // so one ticked case 7 gives "7,".
            Assert.Equal(new object[] { "501", "7," }, guides.Calls.Single(c => c.Name == "SendGuidesAsync").Args);
            Assert.Equal(new[] { "发送成功" }, Toasts);
            Assert.Equal(new long[] { 8 }, vm.PreopeduPatientUnsendList.ViewModelList.Select(c => c.Id));
        }

        [Fact]
        public async Task TheDoctorsSentGuidesReloadOnEachAppearingAndOpenTheirPatients()
        {
            var sent = new Guide { Id = 501, Title = "胃肠手术术前须知" };
            guides.Answers["GetDoctorGuideAsync"] = a => new PageableDto<Guide> { TotalPages = 1, List = new List<Guide> { sent } };
            var vm = new GuideViewModel();
            // Each appearing reloads page 0 and replaces the list, so two loads still leave a
            // single guide.
            vm.OnViewAppearing();
            vm.OnViewAppearing();
            await Until(() => guides.Calls.Count(c => c.Name == "GetDoctorGuideAsync") == 2);
            Assert.Equal(new[] { sent }, vm.ViewModelList);
            // Every recorded guide-service call in this test asked for page 0.
            Assert.All(guides.Calls, c => Assert.Equal(0, c.Args[0]));

            vm.GuideTappedCommand.Execute(sent);
            // Tapping a sent guide opens patient selection with that guide as the argument.
            Assert.Equal((typeof(PreopeduPatientSelectViewModel), (object)sent), (Push.Types[0], Push.Args[0]));
        }
    }
}
