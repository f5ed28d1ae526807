/*
 * Runs the doctor app's jobs end to end. Each test starts the app through AppHost against the
 * in-process server and walks its pages: Screen<T> waits for the view model bound to the page on
 * screen, commands run through Tap on the main thread, and the result is checked in the server's
 * Store. The helpers build on one another (Register, SignUp, WithTeam, WithCase, WithPlan, with
 * PlanFor filling a plan form), so a test asks for the furthest state it needs. Launch swaps the
 * shared code's static service fields for the new app's, saving the previous ones once per test,
 * and Dispose stops the app and puts them back.
 */
using System;
using System.Linq;
using System.Reflection;
using Android.Locations;
using Mirolor.XCore;
using Mirolor.XCore.IM;
using Mirolor.XCore.IM.Models;
using Mirolor.XCore.Mvvm;
using Mirolor.XCore.Services;
using PostOp.Shared;
using PostOp.Shared.Models;
using PostOp.Shared.Services;
using PostOp.Shared.ViewModels;
using PostOp.Shared.ViewModels.Doctors;
using Xunit;
using Message = Mirolor.XCore.IM.Models.Message;
using static PostOp.Tests.Jobs.AppHost;

namespace PostOp.Tests.Jobs
{
    /// <summary>
    /// The doctor app's jobs (D1-D18), each from the app's start on the host stand-in against the
    /// server replacement, driven through the view models of the pages on screen.
    /// </summary>
    public class DoctorJobTests : IDisposable
    {
        /// <summary>
        /// Static, so it keeps counting across the class's tests in the process. The server keeps
        /// running between tests, and each new account still gets a mobile number no earlier
        /// account has. SignUp increments it first, so the first doctor is "138" + (10000000 + 1) =
        /// "13810000001". WithCase and D15 build their patients' numbers from the same value.
        /// </summary>
        static int mobiles;

        /// <summary>
        /// xUnit calls this after each test. D09's invitation test also calls it partway through,
        /// before starting the patient app in place of the doctor app.
        /// </summary>
        public void Dispose()
        {
            // Stop runs first, so no view model of the old app is still calling the services while
            // the fields are being restored.
            Stop();
            // Nothing is restored unless Launch captured values in this test. The values go back
            // in the same order as processServices, which is the order Launch read them in.
            for (var i = 0; kept != null && i < processServices.Length; i++)
                processServices[i].SetValue(null, kept[i]);
            // Cleared so that the next test's first Launch captures the fields as they are then. A
            // second Dispose in the same test then only calls Stop.
            kept = null;
        }

        /// <summary>
        /// Starts the app, registers a new doctor from the login page with the code the server sent,
        /// and gives the first e-card that follows.
        /// </summary>
        static ECardViewModel Register(string mobile)
        {
            // Launch without again uses a new, empty working folder, so the app starts as a fresh
            // install on the introduction page.
            Launch();
            Tap(Screen<IntroductionViewModel>().StartCommand);
            Tap(Screen<LoginViewModel>().GotoRegisterCommand);
            var register = Screen<RegisterViewModel>();
            // View model properties are set on the main thread, as a typed entry would set them.
            OnMain(() => register.Mobile = mobile);
            Tap(register.GetCodeCommand);
            // The app never shows the SMS code, so it is read from the codes the server recorded.
            // The key is matched by its ending because only the mobile number is known here. Until
            // keeps polling until the server has stored the code.
            register.RandCode = Until(() => Store.SmsCodes.Where(c => c.Key.EndsWith(mobile)).Select(c => c.Value).FirstOrDefault());
            OnMain(() => { register.UserName = "王医生"; register.Password = "secret1"; });
            Tap(register.RegisterCommand);
            // A successful registration goes straight to the first e-card, which is returned for
            // SignUp to fill in.
            return Screen<ECardViewModel>();
        }

        /// <summary>
        /// A new doctor with the first e-card filled in (title, hospital, department picked on their
        /// pages), on the workbench.
        /// </summary>
        static string SignUp()
        {
            // Eleven digits for any count below 90000000. For example, the third sign-up in the
            // process gives "13810000003".
            var mobile = "138" + (10000000 + ++mobiles);
            var card = Register(mobile);
            // Waits until the title list has loaded from the server; picking from an empty list
            // would leave TitleData unset.
            var title = Until(() => card.TitleList?.FirstOrDefault());
            OnMain(() => card.TitleData = title);
            // The hospital picker's pages are only opened once the regions have loaded.
            Until(() => card.RegionList);
            Tap(card.HospitalPickerClickCommand);
            // Province, city and hospital are each taken as the first entry. Each Screen call
            // waits for the next page, and the final Screen<ECardViewModel> waits for the return
            // to the card.
            var province = Screen<ProvinceSelectViewModel>();
            Tap(province.ItemSelectedCommand, province.ViewModelList.First());
            var city = Screen<CitySelectViewModel>();
            Tap(city.ItemSelectedCommand, Until(() => city.ViewModelList?.FirstOrDefault()));
            var hospital = Screen<HospitalSelectViewModel>();
            Tap(hospital.ItemSelectedCommand, Until(() => hospital.ViewModelList?.FirstOrDefault()));
            // Screen is called only to wait for the card page to be back on top. The card view
            // model is still the one held in card.
            Screen<ECardViewModel>();
            Tap(card.DepartmentPickerClickCommand);
            var section = Screen<DepartmentSectionViewModel>();
            Tap(section.ItemSelectedCommand, Until(() => section.Sections?.FirstOrDefault()));
            var department = Screen<DepartmentSelectViewModel>();
            Tap(department.ItemSelectedCommand, Until(() => department.DepartmentList?.FirstOrDefault()));
            Screen<ECardViewModel>();
            // Completing the card lands on the workbench, the first tab of the main page.
            Tap(card.CompleteCommand);
            Screen<WorkBenchViewModel>();
            return mobile;
        }

        /// <summary>
        /// Every static field in the shared code's assembly that is neither const nor readonly, has
        /// an interface type, and whose type name ends in "Service". These are the services the
        /// code keeps for the whole process. The list is built once, when the class is first used.
        /// </summary>
        static readonly FieldInfo[] processServices = typeof(BaseDataHelper).Assembly.GetTypes()
            .SelectMany(t => t.GetFields(BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public))
            .Where(f => !f.IsLiteral && !f.IsInitOnly && f.FieldType.IsInterface && f.FieldType.Name.EndsWith("Service")).ToArray();
        /// <summary>
        /// The values of processServices before the first Launch of the current test, indexed like
        /// processServices; null when nothing is held.
        /// </summary>
        static object[] kept;

        /// <summary>
        /// Starts the app, with the services that the shared code keeps for the process (in static
        /// fields) taken from the new one, as a new process has them; Dispose puts back the others'.
        /// </summary>
        static void Launch(bool again = false, bool ad = false)
        {
            // Start stops any app left running, resets the process-wide flags and caches, and
            // starts this app's launcher activity.
            Start("doctor", again, ad);
            OnMain(() =>
            {
                // Captured only once per test, when kept is null. A second Launch in the same test
                // (a second run, or SignIn) would otherwise save the first app's services in place
                // of the other tests'.
                kept = kept ?? processServices.Select(f => f.GetValue(null)).ToArray();
                // Each field gets whatever ObjectContainer resolves for its interface type once
                // the new app has started. This runs on the main thread together with the capture.
                foreach (var field in processServices)
                    field.SetValue(null, Mirolor.XCore.ObjectContainer.Resolve(field.FieldType));
            });
        }

        /// <summary>
        /// A signed-up doctor who made a care team from the Me tab (through the join page when
        /// asked), on the team list.
        /// </summary>
        static TeamListViewModel WithTeam(bool fromJoinPage = false)
        {
            SignUp();
            // Tab 3 is the fourth child of the main page, whose binding context is
            // PersonalViewModel (see D01).
            Tab(3);
            Tap(Screen<PersonalViewModel>().TeamCommand);
            if (fromJoinPage)
            {
                // The join page's path goes list, join page, create page. D14 checks that this
                // order stays on the navigation stack.
                Tap(Screen<TeamListViewModel>().JoinTeamCommand);
                Tap(Screen<RecommentTeamViewModel>().CreateTeamCommand);
            }
            else
                Tap(Screen<TeamListViewModel>().CreateTeamCommand);
            var create = Screen<CreateTeamV2ViewModel>();
            OnMain(() => create.Name = "肝胆外科一组");
            // Saving returns to the team list. Until then waits for the server's new team to
            // appear in it.
            Tap(create.SaveCommand);
            var teams = Screen<TeamListViewModel>();
            Until(() => teams.Teams?.FirstOrDefault());
            return teams;
        }

        /// <summary>
        /// A doctor with a team who added a patient from the patients tab, on the case's detail.
        /// </summary>
        static PatientDetailViewModel WithCase()
        {
            // Tab 1 is the patients tab.
            WithTeam();
            Tab(1);
            Tap(Screen<PatientManagementViewModel>().CreatePatientCommand);
            var add = Screen<AddPatientDataViewModel>();
            // The form is ready once it is either private (the doctor has no team) or its group
            // list has loaded. Until also needs add.Case to be non-null, because the conditional
            // returns it only after the || test passes.
            Until(() => add.IsPrivate || add.Grouplist1?.Count > 0 ? add.Case : null);
            // The patient's number follows the doctor's count: with mobiles at 4 it is "13900000"
            // + 104 = "13900000104".
            OnMain(() => { add.Case.PatientName = "李四"; add.Case.PatientMobile = "13900000" + (100 + mobiles); });
            Tap(add.SaveCommand);
            var detail = Screen<PatientDetailViewModel>();
            // The detail's case loads from the server, so it is awaited before the caller reads
            // its Id or name.
            Until(() => detail.Case);
            return detail;
        }

        /// <summary>
        /// Starts the app again, signed out, on the same server, and signs in.
        /// </summary>
        static void SignIn(string mobile, string password)
        {
            // Launch without again uses a new folder, so there is no saved session. The app shows
            // its introduction again, and the account still exists on the server.
            Launch();
            Tap(Screen<IntroductionViewModel>().StartCommand);
            var login = Screen<LoginViewModel>();
            OnMain(() => { login.Mobile = mobile; login.Password = password; });
            Tap(login.LoginCommand);
        }

        /// <summary>
        /// The main page (read on the main thread).
        /// </summary>
        static PostOp.Doctor.Views.MainPage Main
        {
            // Reads Xamarin.Forms objects, so callers read it inside OnMain. The main page is a
            // NavigationPage whose root is the tabbed MainPage.
            get { return (PostOp.Doctor.Views.MainPage)((Xamarin.Forms.NavigationPage)Xamarin.Forms.Application.Current.MainPage).RootPage; }
        }

        [Fact]
        public void D01_TheFirstStartShowsTheIntroASignedOutStartAfterItTheBootPageThenSignsInToTheFourTabs()
        {
            // With ad set, Start returns as soon as the app is launched, without closing the
            // start's ad.
            Launch(ad: true);
            // Waits for the ad's web page at the server's address. Once the ad ends, the first
            // start shows the introduction.
            Ad("doctor1.html");
            Screen<IntroductionViewModel>();
            // SignUp launches again as a fresh install, so the rest of the test starts from a new
            // account.
            var mobile = SignUp();
            Tab(3);
            var me = Screen<PersonalViewModel>();
            Until(() => me.Doctor?.HospitalName);
            Tap(me.PersonalInfoCommand);
            Tap(Screen<PersonalInfoViewModel>().LoginOutCommand);
            // Signing out from the personal info page leads to the login page.
            Screen<LoginViewModel>();
            // again reuses the last app's folder: a second run of the same install, after the
            // intro has been seen, so it opens the boot page instead.
            Launch(true);
            Tap(Screen<BootViewModel>().LoginCommand);
            var login = Screen<LoginViewModel>();
            OnMain(() => { login.Mobile = mobile; login.Password = "secret1"; });
            Tap(login.LoginCommand);
            Screen<WorkBenchViewModel>();
            // The four tabs, in order, by the view model bound to each.
            Assert.Equal(new[] { typeof(WorkBenchViewModel), typeof(PatientManagementViewModel), typeof(MainMessageViewModel), typeof(PersonalViewModel) },
                OnMain(() => Main.Children.Select(c => c.BindingContext.GetType()).ToArray()));
            Assert.Equal("工作台", OnMain(() => Main.Children[0].Title));
        }

        [Fact]
        public void D02_RegisteringLeadsToTheFirstECardWhichTheServerKeeps()
        {
            var mobile = SignUp();
            // Read from the server's own records, not from the app.
            var doctor = Store.Accounts.Single(a => a.Mobile == mobile).Doctor;
            Assert.Equal("王医生", doctor.Name);
            // Non-zero only if the hospital picked on its page reached the server.
            Assert.NotEqual(0, doctor.HospitalId);
            Assert.False(string.IsNullOrEmpty(doctor.DepartmentCode));
        }

        [Fact]
        public void D03_TheMeTabShowsTheDoctorAndSavesAnotherTitle()
        {
            var mobile = SignUp();
            Tab(3);
            var me = Screen<PersonalViewModel>();
            Until(() => me.Doctor?.HospitalName);
            Tap(me.PersonalInfoCommand);
            var info = Screen<PersonalInfoViewModel>();
            // Skip(1) takes the second title, so it differs from the first title SignUp saved and
            // the check below can only pass after a real change.
            var title = Until(() => info.TitleList.Skip(1).FirstOrDefault());
            OnMain(() => info.TitleData = title);
            Tap(info.SaveOrUpdateCommand);
            // Polls the server until the doctor's title code matches the one picked.
            Until(() => Store.Accounts.Single(a => a.Mobile == mobile).Doctor.Title == title.Code ? "saved" : null);
        }

        [Fact]
        public void D17_ANewPasswordFromTheSettingsSignsIn()
        {
            var mobile = SignUp();
            Tab(3);
            Tap(Screen<PersonalViewModel>().SettingCommand);
            Tap(Screen<SettingViewModel>().NavigateToChangePwdCommand);
            var change = Screen<ChangePasswordViewModel>();
            OnMain(() => { change.OldPassword = "secret1"; change.NewPassword = "secret2"; change.ConfirmPassword = "secret2"; });
            Tap(change.SaveOrUpdateCommand);
            // The settings page shown again means the change went through.
            Screen<SettingViewModel>();
            // A fresh install signs in with the new password; reaching the workbench proves the
            // server took it.
            SignIn(mobile, "secret2");
            Screen<WorkBenchViewModel>();
        }

        [Fact]
        public void D06_ThePatientsTabListsTheTeamsCaseAndOpensIt()
        {
            var name = WithCase().Case.PatientName;
            Tab(1);
            var patients = Screen<PatientManagementViewModel>();
            // Refreshed so the list asks the server again and includes the case that was just
            // added.
            Tap(patients.RefreshCommand);
            var c = Until(() => patients.ViewModelList?.FirstOrDefault(x => x.PatientName == name));
            Tap(patients.TappedCommand, c);
            var detail = Screen<PatientDetailViewModel>();
            // The tapped list entry and the opened detail refer to the same case.
            Assert.Equal(c.Id, Until(() => detail.Case).Id);
            // The filter menu opens once the first page shows; 未读 picked stays after the refresh it asks for.
            Tap(Until(() => !detail.IsFirstAppear ? detail : null).FilterCommand);
            var refreshed = false;
            // The handler is attached on the main thread before the choice is made. |= keeps the
            // flag set once a "Filters" change has been seen.
            OnMain(() => detail.PropertyChanged += (s, e) => refreshed |= e.PropertyName == "Filters");
            // Answer waits for the open dialog and presses the button with this text.
            Answer("未读");
            Until(() => refreshed ? detail : null);
            Assert.Equal("未读", OnMain(() => detail.CategoryText));
            // 特别关注 on the case: the tab's count follows.
            Tap(detail.MoreOperationsCommand);
            // The more-operations page is modal, so it is found on the modal stack instead of
            // through Current. Until's read already runs on the main thread, so the inner OnMain
            // runs at once.
            Tap(Until(() => OnMain(() => Xamarin.Forms.Application.Current.MainPage.Navigation.ModalStack.LastOrDefault()?.BindingContext as MoreOperationsViewModel)).MoreCommand, "特别关注");
            // patients is the view model of the patients tab, still alive under the detail. Its
            // special-attention count moving to 1 shows the change reached the tab.
            Until(() => patients.SpecialCaseCount == 1 ? patients : null);
            // A plan published for the case, once the list shows the case as its form saved it:
            // 随访患者 follows without a pull.
            Tap(PlanFor(Screen<PatientDetailViewModel>()).RecommentCommand);
            var preview = Screen<TemplatePreviewViewModel>();
            // Waits until the patients list shows the case with the diagnosis PlanFor's form
            // saved.
            Until(() => patients.ViewModelList.FirstOrDefault(x => x.FirstDiagnosis != null));
            Until(() => preview.ContentString);
            Tap(preview.PublishCommand);
            // The all-follow-up count reaches 1 without a refresh command being tapped.
            Until(() => patients.StatisticData.AllFupPatientCount == 1 ? patients : null);
        }

        /// <summary>
        /// A doctor with no team adds a private patient: the doctor's own case, on the patients tab.
        /// </summary>
        [Fact]
        public void D07_ANewPatientIsTheDoctorsCaseOnTheServer()
        {
            // No WithTeam here, so the doctor has no team and the add form opens as private.
            var mobile = SignUp();
            Tab(1);
            Tap(Screen<PatientManagementViewModel>().CreatePatientCommand);
            var add = Screen<AddPatientDataViewModel>();
            // Only the private flag is waited on, since there is no group list without a team.
            Until(() => add.IsPrivate ? add.Case : null);
            OnMain(() => { add.Case.PatientName = "李四"; add.Case.PatientMobile = "13900000" + (100 + mobiles); });
            Tap(add.SaveCommand);
            var detail = Screen<PatientDetailViewModel>();
            var saved = Store.Cases.Single(c => c.Case.Id == Until(() => detail.Case).Id);
            // A private case keeps team id 0, and the signed-up doctor is recorded as its creator.
            Assert.Equal(("李四", 0L, Store.Accounts.Single(a => a.Mobile == mobile).Id), (saved.Case.PatientName, saved.Case.TeamId, saved.CreatorId));
            Tab(1);
            var patients = Screen<PatientManagementViewModel>();
            Tap(patients.RefreshCommand);
            // Refreshed list waits for the case by its server id.
            Until(() => patients.ViewModelList?.FirstOrDefault(x => x.Id == saved.Case.Id));
        }

        [Fact]
        public void D14_ANewTeamInvitesADoctor()
        {
            // The first doctor, who will be invited. WithTeam then signs up a second doctor, who
            // creates the team.
            var invited = SignUp();
            // Made from the join page: back from the new team list returns to the join page.
            var teams = WithTeam(true);
            // Polls until the create page has left the stack. It then takes the two pages under
            // the top (the team list): Reverse puts the top first, Skip(1) drops it, and Take(2)
            // gives the page directly beneath first.
            var below = Until(() => Current.Navigation.NavigationStack.Any(p => p.BindingContext is CreateTeamV2ViewModel) ? null
                : Current.Navigation.NavigationStack.Reverse().Skip(1).Take(2).Select(p => p.BindingContext).ToList());
            // Directly under the new team list is the join page, so back returns there.
            Assert.IsType<RecommentTeamViewModel>(below[0]);
            Assert.IsType<TeamListViewModel>(below[1]);
            Tap(teams.ItemSelectedCommand, teams.Teams.First());
            Tap(Screen<TeamMemberListViewModel>().InviteCommand);
            // Found by the page's search: the doctors the other tests registered fill the list.
            Tap(Screen<InviteDoctorViewModel>().SearchDoctorCommand);
            var invite = Screen<SearchDoctorViewModel>();
            // The search key is the invited doctor's mobile, which picks out that doctor among the
            // many other tests have registered.
            OnMain(() => invite.Key = invited);
            Tap(invite.SearchCommand);
            var doctor = Until(() => invite.ViewModelList?.FirstOrDefault(d => d.Mobile == invited));
            Tap(invite.InviteCommand, doctor);
            Answer("确定");
            var account = Store.Accounts.Single(a => a.Mobile == invited).Id;
            // The invitation counts once the server records the invited doctor as a member with
            // Invited status on any team.
            Until(() => Store.Teams.SelectMany(t => t.Members).FirstOrDefault(m => m.AccountId == account && m.Status == TeamDoctorStatus.Invited));
        }

        [Fact]
        public void D04_TheWorkbenchOpensTheOperationStatistics()
        {
            var mobile = SignUp();
            // The doctor's account id, used as the creator of the cases put straight into the
            // store.
            var doctor = Store.Accounts.Single(a => a.Mobile == mobile).Id;
            // Two cases with treatments: a count typed for one stays with it when a case's treatment changes.
            var cases = new[] { "腹腔镜胃癌根治术", "开腹胃大部切除术,腹腔镜胃癌根治术" }.Select(t => new Case { Id = Store.NextId(), OperationNames = t, FirstDiagnosis = "胃癌" }).ToList();
            // The store is shared with the server's request handling, so additions take its lock.
            lock (Store.Sync)
                Store.Cases.AddRange(cases.Select(c => new PostOpServer.CaseRecord { CreatorId = doctor, Case = c }));
            Tap(Screen<WorkBenchViewModel>().StatisticsCommand);
            // Reaching the statistics page is all that is checked here.
            Screen<OperationStatisticsViewModel>();
            // A history count set on the e-card stays with its disease when the department changes.
            Tab(3);
            var me = Screen<PersonalViewModel>();
            Tap(Until(() => me.Doctor != null ? me : null).ECardCommand);
            var card = Screen<ECardPreviewViewModel>();
            Tap(Until(() => card.DoctorCard != null ? card : null).EditCommand);
            var edit = Screen<MyEcardEditViewModel>();
            Tap(edit.NavigateToHistoryDataCommand);
            var history = Screen<OperationHistoryViewModel>().DiagnoseCatalogViewModel;
            // The disease row counts the two seeded cases.
            Assert.Equal(2, Until(() => history.Items.FirstOrDefault(i => i.Name == "胃肠外科")).Count);
            Tap(history.EditCountCommand, Until(() => history.Items.FirstOrDefault()));
            var prompt = Until(() => Xamarin.Forms.Platform.Android.Dialogs.Open.LastOrDefault());
            prompt.Text = "35";
            prompt.Answer(prompt.Buttons.ToList().IndexOf("确定"));
            // The typed 35 replaces the row's count, and the total follows.
            Until(() => history.TotalCount == 35 ? history : null);
            var treat = Screen<OperationHistoryViewModel>().OperationCatalogViewModel;
            Tap(treat.EditCountCommand, treat.Items.Single(i => i.Name == "开腹胃大部切除术"));
            prompt = Until(() => Xamarin.Forms.Platform.Android.Dialogs.Open.LastOrDefault());
            prompt.Text = "40";
            prompt.Answer(prompt.Buttons.ToList().IndexOf("确定"));
            // Worked example: the open operation is set to 40, and the laparoscopic one still
            // counts 2 from the cases, so the total is 40 + 2 = 42.
            Until(() => treat.TotalCount == 42 ? treat : null);
            // The Case object is the one held in the store, so this changes what the server
            // reports from now on, without a request.
            cases[0].OperationNames = "开腹胃大部切除术";
            OnMain(() => { ObjectContainer.Resolve<INavigationService>().PopAsync(true); });
            Screen<MyEcardEditViewModel>();
            Tap(edit.NavigateToPersonalInfoCommand);
            var info = Screen<PersonalInfoViewModel>();
            Tap(info.DepartmentPickerClickCommand);
            var section = Screen<DepartmentSectionViewModel>();
            Tap(section.ItemSelectedCommand, Until(() => section.Sections?.FirstOrDefault()));
            var department = Screen<DepartmentSelectViewModel>();
            // Skip(1) picks a department other than the first, which SignUp had chosen.
            Tap(department.ItemSelectedCommand, Until(() => department.DepartmentList?.Skip(1).FirstOrDefault()));
            Screen<PersonalInfoViewModel>();
            Tap(info.SaveOrUpdateCommand);
            Screen<MyEcardEditViewModel>();
            Tap(edit.NavigateToHistoryDataCommand);
            var other = Screen<OperationHistoryViewModel>().DiagnoseCatalogViewModel;
            // The other department's row starts at 0; the counts set before do not carry over to
            // it.
            Assert.Equal(0, Until(() => other.Items.FirstOrDefault(i => i.Name == "关节外科")).Count);
            // The typed count for the treatment stays at 40 after the department change and after
            // the case change above.
            Assert.Equal(40, Until(() => Screen<OperationHistoryViewModel>().OperationCatalogViewModel.Items.FirstOrDefault(i => i.Name == "开腹胃大部切除术")).Count);
        }

        [Fact]
        public void D05_AGpsCheckInIsKeptForTheDoctor()
        {
            var mobile = SignUp();
            var locations = (LocationManager)Android.App.Application.Context.GetSystemService(Android.Content.Context.LocationService);
            // The app's GPS read gets this fixed location from the test provider.
            locations.SetTestProviderLocation(LocationManager.GpsProvider, new Location(LocationManager.GpsProvider) { Latitude = 31.2, Longitude = 121.5 });
            Tap(Screen<WorkBenchViewModel>().GpsCommand);
            var gps = Screen<GpsLocationViewModel>();
            // Check-in is tapped only once the page has a location (HasData).
            Tap(Until(() => gps.HasData ? gps : null).CheckInCommand);
            var id = Store.Accounts.Single(a => a.Mobile == mobile).Id;
            // The check-in counts once the server stores one for this doctor.
            Until(() => Store.DoctorCheckIns.FirstOrDefault(c => c.DoctorId == id));
        }

        [Fact]
        public void D08_TheCaseDetailsMoreInfoIsSaved()
        {
            var detail = WithCase();
            Tap(detail.AddMoreInfoCommand);
            var edit = Screen<PatientEditMoreInfoViewModel>();
            // The operation date picker (本次病例) closed on the date it showed: the patient was operated today.
            var shown = OnMain(() =>
            {
                // all is declared before it is assigned so the lambda can call itself. It yields
                // an element followed by all its logical descendants.
                Func<Xamarin.Forms.Element, System.Collections.Generic.IEnumerable<Xamarin.Forms.Element>> all = null;
                all = e => new[] { e }.Concat(((Xamarin.Forms.IElementController)e).LogicalChildren.SelectMany(all));
                // The date picker belongs to the case info page nested inside the page on screen,
                // so it is found among the descendants instead of on Current itself.
                var date = (Xamarin.Forms.DatePicker)all(Current).OfType<PostOp.Doctor.Views.PatientCaseInfoPage>().Single().FindByName("operationDatePicker");
                ((Xamarin.Forms.IVisualElementController)date).SetValueFromRenderer(Xamarin.Forms.VisualElement.IsFocusedPropertyKey, true);
                ((Xamarin.Forms.IVisualElementController)date).SetValueFromRenderer(Xamarin.Forms.VisualElement.IsFocusedPropertyKey, false);
                // Focusing and then unfocusing the picker, as its renderer does when the dialog
                // opens and closes, commits the shown date. That date is what the server must
                // store.
                return date.Date;
            });
            Tap(edit.SelectMainDiseaseCommand);
            var diagnoses = Screen<DiseaseDataViewModel>();
            Tap(diagnoses.SelectCommand, Until(() => diagnoses.ViewModelList?.FirstOrDefault(d => d.Name == "结肠癌")));
            Screen<PatientEditMoreInfoViewModel>();
            // The diagnosis's rows: its details, its TNM stages.
            var rows = Until(() => edit.DiseaseOtherData?.Count == 2 ? edit.DiseaseOtherData : null);
            Tap(edit.CategoryClickCommand, rows[0]);
            var details = Screen<DiseaseViewModel>();
            Tap(details.AccessoryCommand, Until(() => details.Datas.FirstOrDefault(d => d.Name == "升结肠癌")));
            Screen<PatientEditMoreInfoViewModel>();
            // The rows' command takes one tap a second.
            System.Threading.Thread.Sleep(1000);
            Tap(edit.CategoryClickCommand, rows[1]);
            var tnm = Screen<TnmSelectorViewModel>();
            OnMain(() => tnm.TStaging = "T3");
            Tap(tnm.OkCommand);
            Screen<PatientEditMoreInfoViewModel>();
            // Reopened, the TNM row's T, N and M pickers show the scheme's stages and the stage chosen.
            System.Threading.Thread.Sleep(1000);
            Tap(edit.CategoryClickCommand, rows[1]);
            // t != tnm waits for a new selector, not the one that was just closed.
            Until(() => Current.BindingContext is TnmSelectorViewModel t && t != tnm ? t : null);
            // Each visible picker except the scheme picker, given as title:item count:selected
            // item.
            Assert.Equal(new[] { "T分期:6:T3", "N分期:6:N0", "M分期:4:M0" }, OnMain(() =>
            {
                Func<Xamarin.Forms.Element, System.Collections.Generic.IEnumerable<Xamarin.Forms.Element>> all = null;
                all = e => new[] { e }.Concat(((Xamarin.Forms.IElementController)e).LogicalChildren.SelectMany(all));
                return all(Current).OfType<Xamarin.Forms.Picker>().Where(p => ((Xamarin.Forms.VisualElement)p.Parent).IsVisible && p.Title != "分期方案").Select(p => p.Title + ":" + p.Items.Count + ":" + p.SelectedItem).ToArray();
            }));
            OnMain(() => Current.Navigation.PopAsync());
            Screen<PatientEditMoreInfoViewModel>();
            // A second detail picked on its row.
            System.Threading.Thread.Sleep(1000);
            Tap(edit.CategoryClickCommand, rows[0]);
            var second = Screen<DiseaseViewModel>();
            Tap(second.AccessoryCommand, Until(() => second.Datas.FirstOrDefault(d => d.Name == "乙状结肠癌")));
            Screen<PatientEditMoreInfoViewModel>();
            // Reopened, the detail row's page lists the chosen details, and a detail typed in joins them.
            System.Threading.Thread.Sleep(1000);
            Tap(edit.CategoryClickCommand, rows[0]);
            var typed = Screen<DiseaseViewModel>();
            Tap(typed.AddCommand);
            Answer("确定", "脾曲结肠癌");
            // Two picked details plus the typed one make three selected; only then is OK tapped.
            Tap(Until(() => typed.SelectedItems.Count == 3 ? typed : null).OkCommand);
            Screen<PatientEditMoreInfoViewModel>();
            OnMain(() => edit.Case.PatientName = "李四海");
            Tap(edit.SelectOtherDiseasesCommand);
            var other = Screen<DiseaseDataViewModel>();
            var diagnosis = Until(() => other.ViewModelList?.FirstOrDefault(d => d.Name != "结肠癌"));
            Tap(other.SelectCommand, diagnosis);
            Tap(other.ConfirmCommand);
            Screen<PatientEditMoreInfoViewModel>();
            Tap(edit.SaveCommand);
            // The rename is only saved with the rest of the form, so a store case carrying the new
            // name means the save arrived.
            var saved = Until(() => Store.Cases.Single(c => c.Case.Id == detail.Case.Id).Case is var c && c.PatientName == "李四海" ? c : null);
            // The other diagnosis and the operation date the picker showed are both stored.
            Assert.Equal((diagnosis.Name, (DateTime?)shown), (saved.OtherDiagnosis, saved.OperationDate));
            // OtherParas is a comma-joined list. Picked details carry a code, the typed detail
            // carries its name in place of one, and the TNM stages are a single entry.
            Assert.Equal("结肠癌:GI0201:升结肠癌,结肠癌:GI0202:乙状结肠癌,结肠癌:脾曲结肠癌:脾曲结肠癌,TNM分期:TNMValues:结肠癌_T3_N0_M0", saved.OtherParas);
            // Opened again, only the treatment changed: the TNM stage keeps its code.
            System.Threading.Thread.Sleep(1000);
            Tap(detail.AddMoreInfoCommand);
            var reopened = Screen<PatientEditMoreInfoViewModel>();
            Until(() => reopened.DiseaseOtherData?.FirstOrDefault());
            // Only the treatment is changed on the second opening.
            Tap(reopened.SelectTreatmentsCommand);
            var operation = Screen<OperationDataViewModel>();
            Tap(operation.SelectCommand, Until(() => operation.ViewModelList?.FirstOrDefault()));
            Tap(operation.ConfirmCommand);
            Screen<PatientEditMoreInfoViewModel>();
            Until(() => reopened.OperationOtherData?.FirstOrDefault());
            Tap(reopened.SaveCommand);
            Screen<PatientDetailViewModel>();
            // The form saved again still contains the same TNM entry.
            Assert.Contains("TNM分期:TNMValues:结肠癌_T3_N0_M0", Store.Cases.Single(c => c.Case.Id == detail.Case.Id).Case.OtherParas.Split(','));
        }

        /// <summary>
        /// The invited patient signs in to the patient app with the initial password of the SMS,
        /// which takes up the invitation: the case is the patient's.
        /// </summary>
        [Fact]
        public void D09_AnInvitationGivesThePatientAnAccount()
        {
            var detail = WithCase();
            // The invitation is sent from the case detail and confirmed in a dialog.
            Tap(detail.InviteCommand);
            Tap(Screen<InvitationSendingViewModel>().InviteCommand);
            Answer("确定");
            // Sending the invitation makes the server create an account for the case's patient
            // mobile.
            var patient = Until(() => Store.Accounts.FirstOrDefault(a => a.Mobile == detail.Case.PatientMobile));
            // Stops the doctor app and puts back the services it took, before the patient app
            // starts.
            Dispose();
            // Start is called directly, not through Launch, so the patient app's start does not
            // swap the service fields.
            Start("patient");
            Tap(Screen<BootViewModel>().LoginCommand);
            var login = Screen<LoginViewModel>();
            // The initial password is read from the server's account, standing in for the SMS the
            // patient would receive.
            OnMain(() => { login.Mobile = patient.Mobile; login.Password = patient.InitialPassword; });
            Tap(login.LoginCommand);
            var invited = Store.Cases.Single(c => c.Case.Id == detail.Case.Id).Case;
            // Signing in takes up the invitation: the case becomes Joined and is attached to the
            // patient's account.
            Until(() => invited.Status == TeamPatientStatus.Joined && invited.PatientId == patient.Id ? invited : null);
        }

        /// <summary>
        /// Of two applications to the team, one edited, then refused: the edit is shown and stores no
        /// case; back on the list, the other is left.
        /// </summary>
        [Fact]
        public void D09_AnEditedApplicationRefusedLeavesNoCaseAndTheApplicantList()
        {
            // The team id of the new doctor's only team.
            var team = WithTeam().Teams.First().Id;
            lock (Store.Sync)
                foreach (var name in new[] { "郑二", "吴一" })
                {
                    var applying = new Case { Id = Store.NextId(), TeamId = team, PatientName = name, PatientAge = 68, Status = TeamPatientStatus.Applying };
                    // Each applying case is its own team-patient record.
                    applying.TeamPatientId = applying.Id;
                    Store.Cases.Add(new PostOpServer.CaseRecord { Case = applying });
                }
            Tab(1);
            Tap(Screen<PatientManagementViewModel>().PatientApplyTapped);
            var applicants = Screen<ApplicantListViewModel>();
            // Waits for both applications to be listed, then opens the first.
            Tap(applicants.TappedCommand, Until(() => applicants.AllCaseCount == 2 ? applicants.ViewModelList.First() : null));
            var application = Screen<PatientApplicationViewModel>();
            Tap(Until(() => application.Applicant != null ? application : null).HandleCommand);
            var receiving = Screen<ApplicantReceivingViewModel>();
            Tap(receiving.EditInfoCommand);
            var edit = Screen<PatientMoreInfoEditingViewModel>();
            OnMain(() => edit.Case.PatientName = "郑三");
            Tap(edit.SaveCommand);
            Screen<ApplicantReceivingViewModel>();
            // The receiving page shows the edited name, and the age set on the seeded case is
            // kept.
            Assert.Equal(("郑三", (int?)68), (receiving.Applicant.UserName, receiving.Applicant.Age));
            Tap(receiving.RejectCommand);
            Answer("确定");
            Screen<PatientApplicationViewModel>();
            // Goes back through the app's navigation service as its back button would.
            OnMain(() => { ObjectContainer.Resolve<INavigationService>().PopAsync(true); });
            Screen<ApplicantListViewModel>();
            // Only the other application is still listed.
            Until(() => applicants.AllCaseCount == 1 ? applicants : null);
            // The edited name never reached the server's cases.
            Assert.DoesNotContain(Store.Cases, c => c.Case.PatientName == "郑三");
        }

        [Fact]
        public void D15_TheTeamsWorkChatSendsAMessageAndIsRenamed()
        {
            // Through the IM service's stand-in of the server replacement, as for apps in their own processes.
            if (Server == null)
                Launch();
            Environment.SetEnvironmentVariable("ECSDK_RELAY", PostOpServer.Program.Address(Server));
            try
            {
                D15_TheTeamsWorkChat();
            }
            finally
            {
                // Cleared even when the job fails, so tests that run later do not use the relay.
                Environment.SetEnvironmentVariable("ECSDK_RELAY", null);
            }
        }

        void D15_TheTeamsWorkChat()
        {
            // Arguments run left to right, so WithTeam signs up first and mobiles is already the
            // new doctor's count. With a count of 5, the patient's number is "13510000005".
            var patient = PatientIn(WithTeam().Teams.First().Id, "135" + (10000000 + mobiles));
            Tab(2);
            Tap(Screen<MainMessageViewModel>().TeamListCommand);
            var teams = Screen<MessageTeamListViewModel>();
            Tap(teams.TeamTappedCommand, Until(() => teams.Teams.FirstOrDefault()));
            var chat = Screen<IMMessageListViewModel>();
            // The doctors' work group: the team's doctors only.
            Assert.DoesNotContain(Until(() => chat.UserList), m => m.UserType == (int)UserType.Patient);
            // A text message built as the chat's own input would build it, from the doctor's id to
            // the team session.
            var message = new Message(MessageType.Text) { SenderId = Until(() => chat.SenderVoipId), ReceiverId = chat.SessionId, SessionId = chat.SessionId, Direction = MessageDirection.Send, SendTime = DateTime.Now };
            message.Body.Message = "明天查房";
            OnMain(() => ObjectContainer.Resolve<IIMService>().SendMessage(message, false));
            var user = (int)ObjectContainer.Resolve<IContextService>().CurrentUser.Id;
            // Until polls the local message store until the text is marked sent successfully.
            Until(() => ObjectContainer.Resolve<IIMService>().GetMessages(user, chat.SessionId, 0, 20).FirstOrDefault(m => m.Text == "明天查房" && m.SendStatus == MessageStatus.Success));
            Assert.False(Held(patient.Id, "明天查房"));
            Tap(chat.SettingCommand);
            Tap(Screen<GroupChatSettingViewModel>().ModifyGroupNameCommand);
            var rename = Screen<ModifyGroupNameViewModel>();
            OnMain(() => rename.Name = "查房群");
            Tap(rename.SaveCommand);
            // The rename counts once the server's record of that group carries the new name.
            Until(() => Store.ChatGroups.FirstOrDefault(g => g.Group.GroupId == chat.SessionId && g.Name == "查房群"));
        }

        [Fact]
        public void D16_AnArticleIsSentToTheTeamsPatient()
        {
            var id = WithCase().Case.Id;
            // An earlier application of the same patient, refused: the patient is listed once.
            var mine = Store.Cases.Single(c => c.Case.Id == id).Case;
            lock (Store.Sync)
                Store.Cases.Add(new PostOpServer.CaseRecord { Case = new Case { Id = Store.NextId(), TeamId = mine.TeamId, PatientName = mine.PatientName, Status = TeamPatientStatus.Rejected } });
            Tab(3);
            Tap(Screen<PersonalViewModel>().GuideCommand);
            Tap(Screen<GuideViewModel>().PreopeducationCommand);
            var articles = Screen<PreopeducationListViewModel>();
            var article = Until(() => articles.ViewModelList.FirstOrDefault());
            Tap(article.NavigateToPatientSelectCommand);
            var select = Screen<PreopeduPatientSelectViewModel>();
            // The case added by WithCase, found by its id among the unsent patients.
            var patient = Until(() => select.PreopeduPatientUnsendList.ViewModelList?.FirstOrDefault(c => c.Id == id));
            // Only one entry carries that patient's name, even with the refused application.
            Assert.Single(select.PreopeduPatientUnsendList.ViewModelList, c => c.PatientName == mine.PatientName);
            OnMain(() => patient.IsSelected = true);
            Tap(select.SendCommand);
            Answer("确定");
            // The send is recorded on the server for this case and article.
            Until(() => Store.GuideSends.FirstOrDefault(s => s.CaseId == id && s.GuideId == article.Id));
        }

        /// <summary>
        /// No first-commit line opens TestPage; the routed web page opens from a notice that the
        /// product's operators route to a web address (the server replacement issues none itself).
        /// </summary>
        [Fact]
        public void D18_ASystemNoticeRoutedToTheWebOpensItsAddress()
        {
            var mobile = SignUp();
            // Both route fields are set after the notice is added; the app reads them only when it
            // fetches notices.
            var notice = Store.AddNotice(Store.Accounts.Single(a => a.Mobile == mobile).Id, "公告", "新版随访说明");
            notice.RouteType = IMApplicationType.WebView;
            notice.RouteName = "/h5/notice/" + notice.Id;
            Tab(2);
            var messages = Screen<MainMessageViewModel>();
            // Refreshed so the app fetches the new notice.
            Tap(messages.NoticeRefreshCommand);
            Tap(messages.NoticeTappedCommand, Until(() => messages.Notices.FirstOrDefault(n => n.Id == notice.Id)));
            // The web page opened from the notice loads the route name as its address.
            Assert.Equal(notice.RouteName, Until(() => Screen<RoutableWebViewModel>().Url));
        }

        /// <summary>
        /// The case's plan form filled on its pages: the first main diagnosis, the first treatment,
        /// an operation four days ago.
        /// </summary>
        static CustomPlanViewModel PlanFor(PatientDetailViewModel detail)
        {
            // The follow-up command opens the case's plan form.
            Tap(detail.FollowupCommand);
            var plan = Screen<CustomPlanViewModel>();
            Tap(plan.SelectMainDiseaseCommand);
            var disease = Screen<DiseaseDataViewModel>();
            Tap(disease.SelectCommand, Until(() => disease.ViewModelList?.FirstOrDefault()));
            Screen<CustomPlanViewModel>();
            Tap(plan.SelectTreatmentsCommand);
            var operation = Screen<OperationDataViewModel>();
            Tap(operation.SelectCommand, Until(() => operation.ViewModelList?.FirstOrDefault()));
            // Treatments are confirmed on their page; the disease page returns on its own after a
            // pick.
            Tap(operation.ConfirmCommand);
            Screen<CustomPlanViewModel>();
            // An operation four days ago: D11 reckons the plan's days from this date.
            OnMain(() => plan.Case.OperationDate = DateTime.Today.AddDays(-4));
            return plan;
        }

        /// <summary>
        /// A case whose plan is the recommended template, published from its preview; back on its
        /// detail.
        /// </summary>
        static PatientDetailViewModel WithPlan()
        {
            var detail = WithCase();
            // The recommended template is taken for the case.
            Tap(PlanFor(detail).RecommentCommand);
            var preview = Screen<TemplatePreviewViewModel>();
            Until(() => preview.ContentString);
            Tap(preview.PublishCommand);
            Screen<CustomPlanViewModel>();
            // Publishing is only checked by the plan appearing in the server's store for the case.
            Until(() => Store.Plans.ContainsKey(detail.Case.Id) ? "published" : null);
            // Pops the plan form to get back to the case detail.
            OnMain(() => { Xamarin.Forms.Application.Current.MainPage.Navigation.PopAsync(); });
            Screen<PatientDetailViewModel>();
            return detail;
        }

        [Fact]
        public void D10_APhotoFromTheWorkbenchBecomesAHandlingRecordOfTheCaseChosen()
        {
            var name = WithCase().Case.PatientName;
            // The current folder is the app's temporary folder, so the photo goes with the rest of
            // the test's files.
            var photo = System.IO.Path.Combine(System.IO.Directory.GetCurrentDirectory(), "wound.png");
            using (var stream = System.IO.File.Create(photo))
                Android.Graphics.Bitmap.CreateBitmap(4, 4, Android.Graphics.Bitmap.Config.Argb8888).Compress(Android.Graphics.Bitmap.CompressFormat.Png, 100, stream);
            Tab(0);
            Tap(Screen<WorkBenchViewModel>().PhotoCommand);
            var taking = Screen<PhotoTakingViewModel>();
            // The path is added as if the camera had taken it.
            OnMain(() => taking.ImagePathList.Add(photo));
            Tap(taking.SaveCommand);
            var adding = Screen<WorklogAddingViewModel>();
            // The worklog form carries the one photo forward unchanged.
            Assert.Equal(photo, OnMain(() => adding.PhotoItems.Single().Url));
            Tap(adding.SelectCaseCommand);
            var patients = Screen<PatientManagementViewModel>();
            // The patients list here picks the case for the worklog instead of opening its detail.
            Tap(patients.TappedCommand, Until(() => patients.ViewModelList?.FirstOrDefault(x => x.PatientName == name)));
            Screen<WorklogAddingViewModel>();
            OnMain(() => adding.Comment = "术后第3天伤口照片");
            Tap(adding.SaveCommand);
            // The handling record must carry both the comment and at least one attachment id.
            Until(() => Store.Handlings.FirstOrDefault(h => h.Comment == "术后第3天伤口照片" && !string.IsNullOrEmpty(h.AttachmentIds)));
        }

        [Fact]
        public void D11_ThePublishedPlanGivesTheCaseItsTasks()
        {
            var detail = WithPlan();
            Until(() => Store.Tasks.FirstOrDefault(t => t.CaseId == detail.Case.Id));
            // The plan's days count from the operation (four days ago), not from publishing.
            Assert.Equal(DateTime.Today.AddDays(-4), Store.Plans[detail.Case.Id].StartDate);
            // The questionnaire due on day 3: one task asking its questions.
            Assert.Single(Store.Tasks.Where(t => t.CaseId == detail.Case.Id && t.Type == 6 && t.Due == DateTime.Today.AddDays(-1)));
        }

        /// <summary>
        /// The case renamed on its plan's 随访模板 · 诊断和手术: the open case detail follows.
        /// </summary>
        [Fact]
        public void D11_ACaseRenamedOnTheTemplatesDiagnosisPageIsRenamedOnItsDetail()
        {
            var detail = WithCase();
            // The template route starts from the same filled-in plan form.
            Tap(PlanFor(detail).SelectTemplateCommand);
            Tap(Screen<SelectFollowupTemplateViewModel>().DiagnosisAndOperationCommand);
            var edit = Screen<SelectFollowupDiagnosisAndOperationViewModel>();
            OnMain(() => edit.Case.PatientName = "李四海");
            Tap(edit.SaveCommand);
            Screen<SelectFollowupTemplateViewModel>();
            // The detail page opened earlier picks up the new name without being reopened.
            Until(() => detail.Case.PatientName == "李四海" ? detail : null);
        }

        [Fact]
        public void D12_ANewTemplateOfMyOwnIsListed()
        {
            // Opens the doctor's own templates from the plan form of a new case.
            Tap(PlanFor(WithCase()).MyTemplateCommand);
            Tap(Screen<PlanListViewModel>().ManageCommand);
            Tap(Screen<TemplateListViewModel>().AddCommand);
            var create = Screen<CreateTemplateViewModel>();
            OnMain(() => create.Name = "结肠癌术后随访");
            Tap(create.SelectDiagnosisCommand, Until(() => create.Diagnoses?.FirstOrDefault()));
            Tap(create.SelectTemplateCommand, Until(() => create.Templates?.FirstOrDefault()));
            Tap(create.NextCommand);
            // 用药 · 设置提醒 · 自定义重复 每3天: reopened, its pickers show it.
            var section = Screen<TemplateSectionViewModel>();
            // Opens the section whose category is "medical".
            Tap(section.SectionCommand, section.Sections.First(c => c.Category == "medical"));
            var reminder = Until(() => Screen<CategoryItemViewModel>().ReminderItemViewModel);
            Tap(Until(() => reminder.SelectReminderTypeCommand));
            // The reminder page's Page object is kept so its pickers can be read and it can be
            // popped.
            var page = Until(() => Current.BindingContext == reminder ? Current : null);
            Tap(reminder.SelectCustomReminderTypeCommand);
            Func<Xamarin.Forms.Page, string, Xamarin.Forms.Picker> picker = (p, name) => (Xamarin.Forms.Picker)p.FindByName(name);
            // Index 2 of the number picker and index 0 of the unit picker; the assertion below
            // expects "3" and "天".
            OnMain(() => { picker(page, "customNumber").SelectedIndex = 2; picker(page, "customUnit").SelectedIndex = 0; });
            OnMain(() => page.Navigation.PopAsync());
            // Waits until the first reminder page has gone before opening it again.
            Tap(Until(() => Current != page ? reminder.SelectReminderTypeCommand : null));
            // Both conditions ensure this is a newly opened page for the same reminder view model.
            var again = Until(() => Current != page && Current.BindingContext == reminder ? Current : null);
            Tap(reminder.SelectCustomReminderTypeCommand);
            // The reopened pickers show the saved choice.
            Assert.Equal(("3", "天"), OnMain(() => ((picker(again, "customNumber").SelectedItem as PickerData)?.Name, (picker(again, "customUnit").SelectedItem as PickerData)?.Name)));
            OnMain(() => again.Navigation.PopAsync());
            Tap(Screen<CategoryItemViewModel>().SaveOrUpdateCommand);
            Tap(Screen<TemplateSectionViewModel>().SaveCommand);
            var list = Screen<TemplateListViewModel>();
            Until(() => list.ViewModelList?.FirstOrDefault(t => t.Name == "结肠癌术后随访"));
            // Its preview: a section not opened keeps its standard reminder days.
            OnMain(() => Xamarin.Forms.Application.Current.MainPage.Navigation.PopAsync());
            var plans = Screen<PlanListViewModel>();
            Tap(plans.SelectTemplateCommand, Until(() => plans.ViewModelList?.FirstOrDefault(t => t.Name == "结肠癌术后随访")));
            var preview = Screen<TemplatePreviewViewModel>();
            // The preview's content is run through the same converter the page uses to show it.
            var text = (string)new PostOp.Core.Converters.TemplateContentConverter().Convert(Until(() => preview.ContentString), null, null, null);
            // The questionnaire section, never opened, still shows its standard reminder days.
            Assert.Contains("【病情问卷】术后", text);
        }

        [Fact]
        public void D13_TheDoctorsReviewOfAPatientsFeedbackIsKeptWithTheTask()
        {
            var detail = WithPlan();
            Tap(detail.InviteCommand);
            Tap(Screen<InvitationSendingViewModel>().InviteCommand);
            Answer("确定");
            var patient = Until(() => Store.Accounts.FirstOrDefault(a => a.Mobile == detail.Case.PatientMobile));
            var task = Until(() => Store.Tasks.FirstOrDefault(t => t.CaseId == detail.Case.Id));
            // The patient's feedback is answered directly on the server.
            PostOpServer.Fup.Answer(Store, patient, task, "伤口不疼了", null, null, null);
            Screen<PatientDetailViewModel>();
            // Refreshed so the list includes the task the patient answered.
            Tap(detail.RefreshCommand);
            Tap(detail.TappedCommand, Until(() => detail.ViewModelList?.FirstOrDefault(d => d.BusinessId == task.Id)));
            var review = Screen<FollowupItemDetailViewModel>();
            Tap(review.ReviewCommand);
            var comment = Screen<CommentViewModel>();
            OnMain(() => comment.Comment = "恢复良好，继续观察");
            Tap(comment.SaveCommand);
            // The review comment is stored among the task's notes on the server.
            Until(() => PostOpServer.Fup.Notes(Store, task.Id).FirstOrDefault(n => n.Comment == "恢复良好，继续观察"));
            Screen<FollowupItemDetailViewModel>();
            OnMain(() => review.HandleNotes = "换药后复查");
            Tap(review.SaveHandleNotesCommand);
            // The handling note is stored as a separate note on the same task.
            Until(() => PostOpServer.Fup.Notes(Store, task.Id).FirstOrDefault(n => n.Comment == "换药后复查"));
            // Reopened, the task shows the note.
            OnMain(() => { ObjectContainer.Resolve<INavigationService>().PopAsync(true); });
            Screen<PatientDetailViewModel>();
            // A tap as the case shows again is lost; a second later it opens the task.
            System.Threading.Thread.Sleep(1000);
            Tap(detail.TappedCommand, detail.ViewModelList.First(d => d.BusinessId == task.Id));
            // A new detail page for the same task, showing the handling note loaded again.
            Until(() => Current.BindingContext is FollowupItemDetailViewModel r && r != review && r.HandleNotes == "换药后复查" ? r : null);
        }

        [Fact]
        public void D13_APatientsFeedbackIsPushedToTheOpenCaseDetail()
        {
            var detail = WithPlan();
            // The patient's account is registered straight on the server with the case's mobile,
            // without an invitation.
            var patient = PostOpServer.Accounts.Register(Store, new PostOpServer.Session(), UserType.Patient, detail.Case.PatientMobile, "secret1", "李四", null);
            var task = Until(() => Store.Tasks.FirstOrDefault(t => t.CaseId == detail.Case.Id));
            // The detail loads once more when it appears again within 1.5 s of its first load.
            System.Threading.Thread.Sleep(2000);
            PostOpServer.Fup.Answer(Store, patient, task, "伤口不疼了", null, null, null);
            // The feedback shows on the open detail without a refresh.
            Until(() => detail.ViewModelList.FirstOrDefault(d => d.BusinessId == task.Id));
        }
    }
}
