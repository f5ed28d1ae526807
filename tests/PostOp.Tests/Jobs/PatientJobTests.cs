using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using Mirolor.XCore;
using Mirolor.XCore.IM;
using Mirolor.XCore.IM.Models;
using Mirolor.XCore.Mvvm;
using Mirolor.XCore.Services;
using PostOp.Shared.Services;
using PostOp.Shared.Models;
using PostOp.Shared.ViewModels;
using PostOp.Shared.ViewModels.Patients;
using Xunit;
using FollowupItemDetailViewModel = PostOp.Shared.ViewModels.Patients.FollowupItemDetailViewModel;
using Message = Mirolor.XCore.IM.Models.Message;
using static PostOp.Tests.Jobs.AppHost;

namespace PostOp.Tests.Jobs
{
    /// <summary>
    /// The patient app's jobs (P1-P15), each from the app's start on the host stand-in against the
    /// server replacement, driven through the view models of the pages on screen.
    /// </summary>
    public class PatientJobTests : IDisposable
    {
        static int mobiles;
        static string mobile;

        /// <summary>The account of this test's patient on the server.</summary>
        static PostOpServer.Account Me
        {
            get { lock (Store.Sync) return Store.Accounts.Single(a => a.Kind == UserType.Patient && a.Mobile == mobile); }
        }

        static PostOp.Shared.Models.Case MyCase
        {
            get { lock (Store.Sync) return Store.Cases.Select(c => c.Case).SingleOrDefault(c => c.PatientId == Me.Id); }
        }

        public void Dispose()
        {
            Stop();
        }

        /// <summary>
        /// Starts the app and registers a new patient from the boot page, with the code the server
        /// sent; the personal details follow.
        /// </summary>
        static string Register()
        {
            Start("patient");
            Tap(Screen<BootViewModel>().GotoRegisterCommand);
            var register = Screen<RegisterViewModel>();
            mobile = "139" + (10000000 + ++mobiles);
            OnMain(() => register.Mobile = mobile);
            Tap(register.GetCodeCommand);
            register.RandCode = Until(() => Store.SmsCodes.Where(c => c.Key.EndsWith(mobile)).Select(c => c.Value).FirstOrDefault());
            OnMain(() => { register.UserName = "张三"; register.Password = "secret1"; });
            Tap(register.RegisterCommand);
            return mobile;
        }

        /// <summary>
        /// A registered patient with the personal details filled in, on the health tab.
        /// </summary>
        static HealthViewModel SignUp()
        {
            Register();
            var personal = Screen<CompletePersonalViewModel>();
            OnMain(() => personal.Sex = personal.Sexs.First(s => s.Type == SexType.Female));
            Tap(personal.FinishCommand);
            return Screen<HealthViewModel>();
        }


        /// <summary>
        /// A signed-up patient who made a recovery plan (gastric cancer, laparoscopic radical
        /// gastrectomy, two weeks ago, or as many days as given; 0 leaves the date the page shows)
        /// from the health tab.
        /// </summary>
        static HealthViewModel WithPlan(int daysAgo = 14)
        {
            Tap(SignUp().StartCommand);
            Tap(Screen<HealthEmptyViewModel>().CreatePlanCommand);
            var setting = Screen<RecoveryPlanSettingViewModel>();
            // While nothing is chosen, the 主要诊断 button shows its hint.
            Assert.Equal("请选择主要诊断", OnMain(() => ((Xamarin.Forms.Layout<Xamarin.Forms.View>)((Mirolor.XForms.Views.BaseView)Current).ContentView).Children.OfType<Xamarin.Forms.Button>().First().Text));
            OnMain(() =>
            {
                setting.Diagnosis = new Diagnosis { Id = 11, Name = "胃癌" };
                setting.Operation = new Operation { Id = 21, Name = "腹腔镜胃癌根治术" };
                if (daysAgo > 0)
                    setting.OperationDate = DateTime.Today.AddDays(-daysAgo);
            });
            Tap(setting.SaveCommand);
            // The empty page closes itself once the plan is added.
            var health = Screen<HealthViewModel>();
            Until(() => health.Current?.Tasks);
            return health;
        }

        /// <summary>
        /// A doctor with a team, as the doctor app leaves them on the server.
        /// </summary>
        static PostOpServer.Account Doctor()
        {
            var doctor = PostOpServer.Accounts.Register(Store, new PostOpServer.Session(), UserType.Doctor, "137" + (10000000 + mobiles), "secret1", "王医生", null);
            PostOpServer.Endpoints.UserManagementEndpoints.CreateTeam(Store, doctor, new Team { Name = "王医生团队" });
            return doctor;
        }

        /// <summary>
        /// From the message centre: my doctors, find a doctor, apply to the doctor (their row's
        /// 关联; the other tests' doctors are listed too).
        /// </summary>
        static void Apply(PostOpServer.Account doctor)
        {
            Tab(1);
            Tap(Screen<MessageCenterViewModel>().MyDoctorCommand);
            Tap(Screen<MyDoctorListViewModel>().AddDoctorCommand);
            var list = Screen<NewDoctorListViewModel>();
            // Scrolled down to the doctor's row (a page of 20 more each time the list's end shows).
            var row = Until(() =>
            {
                var found = list.ViewModelList?.FirstOrDefault(d => d.Doctor.Id == doctor.Doctor.Id);
                if (found == null && list.ViewModelList?.Count > 0)
                    list.LoadMoreCommand.Execute(null);
                return found;
            });
            // The row's action, as the doctor cell's renderer draws the row.
            OnMain(() =>
            {
                var rows = (Xamarin.Forms.ListView)Current.FindByName("listView");
                var cell = ((Xamarin.Forms.ITemplatedItemsView<Xamarin.Forms.Cell>)rows).TemplatedItems[list.ViewModelList.IndexOf(row)];
                Xamarin.Forms.Platform.Android.CellFactory.GetCell(cell, null, null, Android.App.Application.Context, rows)
                    .FindViewById(PostOp.Patient.Droid.Resource.Id.ActionName).PerformClick();
            });
            Tap(Screen<AddDoctorViewModel>().SendCommand);
            Until(() => MyCase);
        }

        /// <summary>
        /// The doctor of the team applied to takes the application, through the doctor's endpoint
        /// of the server, with the case on the gastrointestinal template (as the doctor's case
        /// editing sets it).
        /// </summary>
        static void Accept()
        {
            var applying = MyCase;
            var doctor = Store.FindTeam(applying.TeamId).LeaderId;
            var token = "doctor" + doctor;
            lock (Store.Sync)
                applying.TemplateCode = "GI";
            lock (Store.Sync)
                Store.Sessions.Add(new PostOpServer.Session { Token = token, Device = new Device { AppType = 0 }, AccountId = doctor });
            using (var http = new HttpClient())
            {
                http.DefaultRequestHeaders.Add("token", token);
                var answer = http.PostAsync(PostOpServer.Program.Address(Server) + "/services/dr/team/patient/confirm?accept=true&teamPatientId=" + applying.TeamPatientId, null).Result;
                Assert.True(answer.IsSuccessStatusCode);
            }
        }

        /// <summary>
        /// A patient in the doctor's team, back on the list of their doctors.
        /// </summary>
        static MyDoctorListViewModel WithDoctor()
        {
            SignUp();
            Apply(Doctor());
            Accept();
            OnMain(() => Xamarin.Forms.Application.Current.MainPage.Navigation.PopAsync());
            var mine = Screen<MyDoctorListViewModel>();
            Tap(mine.RefreshCommand);
            Until(() => mine.MedicalGroupList?.FirstOrDefault());
            return mine;
        }

        [Fact]
        public void P1_SignedOutStartShowsBootThenLogin()
        {
            Start("patient", ad: true);
            Ad("patient1.html");
            Tap(Screen<BootViewModel>().LoginCommand);
            Assert.NotNull(Screen<LoginViewModel>());
        }

        [Fact]
        public void P2_RegisterThenSignInAgain()
        {
            var mobile = Register();
            Assert.NotNull(Screen<CompletePersonalViewModel>());
            Start("patient");
            Tap(Screen<BootViewModel>().LoginCommand);
            var login = Screen<LoginViewModel>();
            OnMain(() => { login.Mobile = mobile; login.Password = "secret1"; });
            Tap(login.LoginCommand);
            Assert.NotNull(Screen<HealthViewModel>());
        }

        [Fact]
        public void P3_PersonalDetailsAreSaved()
        {
            SignUp();
            Assert.Equal(SexType.Female, Me.Profile.Sex);
        }

        [Fact]
        public void P4_HealthTabShowsTheWeeksTasks()
        {
            var health = WithPlan();
            Assert.NotEmpty(health.Current.Tasks);
            Assert.Equal("胃癌", health.Current.Case.FirstDiagnosis);
            // The survey (病情反馈) carries its questions, as the month list gives them.
            Assert.NotEmpty(health.Current.Tasks.First(t => t.Title == "病情反馈").Content ?? new List<PatientFeedbackQuestion>());
        }

        [Fact]
        public void P5_PlanMadeFromTheHealthTab()
        {
            // Operated today: the date the page shows is the plan's.
            var health = WithPlan(0);
            var made = MyCase;
            Assert.Equal(("胃癌", DateTime.Today), (made.FirstDiagnosis, made.OperationDate));
            // The plan's entry in the case's history (康复历程) opens my plans.
            Tap(health.GoToRecoverCommand, 1);
            var history = Screen<RecoverViewModel>().SubViewModels.OfType<RecoverHistoryViewModel>().Single();
            Tap(history.GoToFollowItemDetailCommand, Until(() => history.Items.FirstOrDefault(i => i.Category == null)));
            // There, 按疾病类型制定: 关节外科 lists its own diseases.
            Tap(Screen<MyRecoveryPlanViewModel>().GetTemplateRecoveryCommand);
            var templates = Screen<TemplateListViewModel>();
            Tap(templates.SelectTemplateCommand, Until(() => templates.Templates?.FirstOrDefault(t => t.Name == "关节外科")));
            Assert.Equal("膝骨关节炎", Until(() => Screen<DiseaseViewModel>().Datas.FirstOrDefault()).Name);
            // Switched there to 胸外科, a 食管癌 pick makes the plan 胸外科's, with its operations.
            var diseases = Screen<DiseaseViewModel>();
            var chest = Until(() => diseases.Templates.FirstOrDefault(t => t.Name == "胸外科"));
            // (The page's tabs, set as the departments load, take the command's taps for a second.)
            System.Threading.Thread.Sleep(1000);
            Tap(diseases.SelectTemplateCommand, chest);
            Tap(diseases.AccessoryCommand, Until(() => diseases.Datas.FirstOrDefault(d => d.Name == "食管癌")));
            Assert.Equal("胸腔镜肺叶切除术", Until(() => Current.BindingContext is DiseaseViewModel ops && ops != diseases ? ops.Datas.FirstOrDefault() : null).Name);
            Assert.Equal("胸外科", templates.Template.Name);
        }

        [Fact]
        public void P6_FeedbackOnATaskReadBackOnItsDetail()
        {
            var health = WithPlan();
            var task = health.Current.Tasks.First(t => t.Title == "术后饮食");
            Tap(health.GoToTaskCommand, task);
            Tap(Screen<FeedBackGuideViewModel>().FeedbackCommand);
            var detail = Screen<FollowupItemDetailViewModel>();
            Until(() => detail.TaskDetail);
            OnMain(() => detail.Comment = "饮食正常，伤口不疼");
            Tap(detail.SaveCommand);
            // The message shows on the page and the box is emptied.
            Until(() => detail.Comment == null && detail.TaskDetail.Messages.Any(m => m.Msg == "饮食正常，伤口不疼") ? detail : null);
            Until(() => { lock (Store.Sync) return Store.Feedbacks.FirstOrDefault(f => f.FupItemId == task.TaskId && f.Notes.Any(n => n.Comment == "饮食正常，伤口不疼")); });
            // Opened again from the health tab's to-do list, the task shows the message.
            Tap(health.GoToTaskCommand, task);
            Tap(Screen<FeedBackGuideViewModel>().FeedbackCommand);
            Until(() => Current.BindingContext is FollowupItemDetailViewModel read && read != detail && read.TaskDetail?.MessageCount == 1 ? read : null);
        }

        [Fact]
        public void P7_SelfTestsOfTheCaseOpenTheirSurvey()
        {
            WithDoctor();
            Tab(0);
            var health = Screen<HealthViewModel>();
            Until(() => health.Current?.Doctor);
            Tap(health.MakeTestCommand);
            var tests = Screen<MakeTestViewModel>();
            var first = Until(() => tests.ViewModelList.FirstOrDefault());
            // The list shows each test by its name.
            Assert.Equal("病情反馈", OnMain(() => ((Xamarin.Forms.TextCell)((Xamarin.Forms.ITemplatedItemsView<Xamarin.Forms.Cell>)((Mirolor.XForms.Views.BaseView)Current).ContentView).TemplatedItems[0]).Text));
            Tap(tests.TestCommand, first);
            Assert.NotNull(Screen<FeedbackSurveyViewModel>());
        }

        [Fact]
        public void P8_DailySignInEarnsPoints()
        {
            Tap(SignUp().SignCommand);
            var sign = Screen<SignViewModelV2>();
            // The first login's point, before the first check-in.
            Until(() => sign.NumOfDxw == 1 ? sign : null);
            SignSuccessEventArgs shown = null;
            sign.SignSuccessHandler += (s, e) => shown = e;
            Tap(sign.SignCommand);
            Until(() => sign.Notice == "今天已报平安" ? sign : null);
            // The overlay shows what today's check-in earned and what tomorrow's will.
            Assert.Equal((1, 1, 2), (shown.DXWToday, shown.DXWTomorrow, sign.NumOfDxw));
            Tap(sign.LogCommand);
            var log = Screen<ReassuranceLogViewModel>();
            Tap(log.ReassurancelListViewModel.RefreshCommand);
            var earned = Until(() => log.ReassurancelListViewModel.ViewModelList.Count == 2 ? log.ReassurancelListViewModel.ViewModelList : null);
            Assert.Equal(sign.NumOfDxw, earned.Sum(t => t.ReassureNumber));
            Assert.Single(Store.CheckIns, c => c.PatientId == Me.Id);
        }

        [Fact]
        public void P9_ApplyToADoctor()
        {
            SignUp();
            var doctor = Doctor();
            Apply(doctor);
            var applying = MyCase;
            Assert.Equal((TeamPatientStatus.Applying, "张三"), (applying.Status, applying.PatientName));
        }

        [Fact]
        public void P10_MyDoctorsCard()
        {
            var mine = WithDoctor();
            Tap(mine.DoctorTappedCommand, mine.MedicalGroupList.First().Doctors.First());
            var card = Screen<DoctorDetailViewModel>();
            Assert.Equal("王医生", Until(() => card.Doctor)?.Name);
            // Once the card is loaded (its spinner gone), 送锦旗: the form laid over the page sends
            // the pennant, and the doctor is then known to have it (送锦旗 does not open the form again).
            Until(() => card.DoctorCard);
            Until(() => AndroidHUD.AndHUD.Shared.CurrentKind == null ? card : null);
            var page = Current;
            OnMain(() => ((Xamarin.Forms.Button)page.FindByName("SendBanner")).SendClicked());
            var banner = Until(() =>
            {
                var group = ((Xamarin.Forms.Platform.Android.IVisualElementRenderer)Mirolor.XForms.Droid.App.Shared.GetRenderer.Invoke(null, new object[] { page })).ViewGroup;
                return Enumerable.Range(0, group.ChildCount).Select(i => (group.GetChildAt(i) as Xamarin.Forms.Platform.Android.IVisualElementRenderer)?.Element.BindingContext).OfType<BannerSendingViewModel>().FirstOrDefault();
            });
            OnMain(() => banner.Message = "妙手仁心");
            Tap(banner.SendBannerCommand);
            Until(() => card.IsSendFlag ? card : null);
        }

        [Fact]
        public void P11_MessageCentreShowsTheDoctorsAnswer()
        {
            WithDoctor();
            Tab(1);
            // Back on the tab (not pulled), the notices are read again.
            var centre = Screen<MessageCenterViewModel>();
            Assert.Contains("接收了", Until(() => centre.LatestNotice)?.Content);
            // Unread until the list is opened: kept back from 知识, and a new notice adds to it.
            Until(() => centre.UnreadNoticeCount == 1 ? centre : null);
            Store.AddNotice(Me.Id, "医生回复", "王医生医生回复了您", "王医生");
            Tab(2);
            Tab(1);
            Until(() => centre.UnreadNoticeCount == 2 ? centre : null);
            // The application's answer opens the doctor's card.
            Tap(centre.NoticeCommand);
            var notices = Screen<MessageListViewModel>();
            Tap(notices.MessageCommand, Until(() => notices.ViewModelList.FirstOrDefault(n => n.Title == "申请结果")));
            Screen<DoctorDetailViewModel>();
        }

        [Fact]
        public void P12_ChatMessageKeptInTheGroupSessionAndRelayedToTheDoctor()
        {
            // The IM service's stand-in of the server replacement relays, as for apps in their own processes.
            if (Server == null)
                Start("patient");
            Environment.SetEnvironmentVariable("ECSDK_RELAY", PostOpServer.Program.Address(Server));
            try
            {
                P12_ChatMessageKeptInTheGroupSession();
            }
            finally
            {
                Environment.SetEnvironmentVariable("ECSDK_RELAY", null);
            }
        }

        void P12_ChatMessageKeptInTheGroupSession()
        {
            var mine = WithDoctor();
            var other = PatientIn(MyCase.TeamId, "136" + (10000000 + mobiles));
            Tap(mine.ChatCommand, mine.MedicalGroupList.First());
            var chat = Screen<IMMessageListViewModel>();
            Until(() => chat.SenderVoipId);
            // The patient's own chat with the team's doctors: no other patient of the team in it.
            Assert.Equal(new[] { Me.Id }, Until(() => chat.UserList).Where(m => m.UserType == (int)UserType.Patient).Select(m => m.UserId));
            var message = new Message(MessageType.Text) { SenderId = chat.SenderVoipId, ReceiverId = chat.SessionId, SessionId = chat.SessionId, UserData = "张三|$|", Direction = MessageDirection.Send, SendTime = DateTime.Now };
            message.Body.Message = "伤口有点疼";
            OnMain(() => ObjectContainer.Resolve<IIMService>().SendMessage(message, false));
            var user = (int)ObjectContainer.Resolve<IContextService>().CurrentUser.Id;
            Until(() => ObjectContainer.Resolve<IIMService>().GetMessages(user, chat.SessionId, 0, 20).FirstOrDefault(m => m.Text == "伤口有点疼"));
            var doctor = "voip" + Store.FindTeam(MyCase.TeamId).LeaderId;
            lock (Store.Sync)
                Assert.Contains(Store.IMInbox[doctor], m => (string)m["Text"] == "伤口有点疼" && (string)m["SessionId"] == chat.SessionId);
            Assert.False(Held(other.Id, "伤口有点疼"));
        }

        [Fact]
        public void P13_KnowledgeTabOpensAnArticle()
        {
            SignUp();
            Tab(2);
            Tap(Screen<KnowledgeViewModel>().NavigateToSearchFaq);
            var faq = Screen<FaqViewModel>();
            Tap(faq.GoToHtmlCommand, Until(() => faq.ViewModelList.FirstOrDefault()));
            Assert.NotNull(Screen<HtmlViewModel>());
        }

        [Fact]
        public void P14_PasswordChangedFromTheMoreTab()
        {
            SignUp();
            Tab(3);
            Tap(Screen<MoreViewModel>().ChangePasswordCommand);
            var change = Screen<ChangePasswordViewModel>();
            OnMain(() => { change.OldPassword = "secret1"; change.NewPassword = "secret2"; change.ConfirmPassword = "secret2"; });
            Tap(change.SaveOrUpdateCommand);
            Until(() => Me.Password == "secret2" ? change : null);
        }

        [Fact]
        public void P15_RoutedWebPageOpens()
        {
            SignUp();
            OnMain(() => ObjectContainer.Resolve<INavigationService>().RouteAsync(IMApplicationType.WebView, "m/patient/reassure.html", null, true));
            Assert.NotNull(Screen<RoutableWebViewModel>());
        }
    }
}
