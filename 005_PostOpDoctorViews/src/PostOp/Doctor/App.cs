/*
 * Starts the doctor-side Xamarin.Forms app: the constructor relays modal navigation events to view
 * models, styles the navigation bar and sets a TLS certificate check, then fills the object
 * container and the view factory before anything is resolved from them. It then stamps the device
 * record, builds and initializes the root page, and registers AutoMapper self-maps and deep-link
 * routes. Push messages that carry an "mt" key are passed on to the shared messaging service. The
 * order matters, because the device service and the root page can only be resolved after
 * RegisterServices and RegisterViews have run.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Security;
using System.Reflection;
using System.Security.Cryptography.X509Certificates;
using System.Threading.Tasks;
using AutoMapper;
using PostOp.Core;
using PostOp.Core.Services;
using PostOp.Doctor.Droid.Views;
using PostOp.Doctor.Views;
using PostOp.Shared;
using PostOp.Shared.Messages;
using PostOp.Shared.Models;
using PostOp.Shared.Services;
using PostOp.Shared.ViewModels;
using PostOp.Shared.ViewModels.Doctors;
using PostOp.Shared.ViewModels.Doctors.FollowUpTemplate;
using Mirolor.XCore;
using Mirolor.XCore.IM;
using Mirolor.XCore.Mvvm;
using Mirolor.XCore.Routes;
using Mirolor.XCore.Services;
using Mirolor.XForms;
using Mirolor.XForms.Controls;
using Mirolor.XPlatforms.Services;
using XLabs.Platform.Services;
using XLabs.Platform.Services.Geolocation;
using XLabs.Serialization;
using JsonSerializer = XLabs.Serialization.JsonNET.JsonSerializer;
using DiseaseSearchViewModel = PostOp.Shared.ViewModels.Doctors.DiseaseSearchViewModel;

namespace PostOp.Doctor
{
    /// <summary>
    /// Application subclass whose constructor performs all startup work; the OnStart, OnSleep and
    /// OnResume lifecycle overrides are left empty.
    /// </summary>
    public class App : global::Xamarin.Forms.Application
    {
        /// <summary>
        /// Runs startup in a fixed order: event hooks and styling, then container and view
        /// registration, then the calls that resolve from those registrations, and finally the
        /// mapping scan and routes.
        /// </summary>
        public App()
        {
            // The four modal handlers below call the matching lifecycle hooks on the modal page's
            // view model, so view models can react to being shown or dismissed without each page
            // wiring this itself; modals whose BindingContext is not a BaseViewModel are ignored.
            ModalPushing += (sender, e) =>
            {
                var vm = e.Modal.BindingContext as BaseViewModel;
                if (vm != null)
                {
                    vm.OnPushing();
                }
            };

            ModalPushed += (sender, e) =>
            {
                var vm = e.Modal.BindingContext as BaseViewModel;
                if (vm != null)
                {
                    vm.OnPushed();
                }
            };

            ModalPopped += (sender, e) =>
            {
                var vm = e.Modal.BindingContext as BaseViewModel;
                if (vm != null)
                {
                    vm.OnPoped();
                }
            };

            ModalPopping += (sender, e) =>
            {
                var vm = e.Modal.BindingContext as BaseViewModel;
                if (vm != null)
                {
                    vm.OnPoping();
                }
            };

			// These defaults are assigned before any page is created at the root-page step, so
			// pages built afterwards can read them.
			ExtNavigationBar.DefaultNavigationBarColor = Xamarin.Forms.Color.FromHex ("f2f2f2");
			ExtNavigationBar.DefaultNavigationBarTitleColor = AppColors.TextColor;
			ExtNavigationBar.DefaultNavigationBarTintColor = AppColors.TextGrayColor;
			ExtNavigationBar.DefaultNavigationBarSeparatorColor = Xamarin.Forms.Color.FromHex ("cfcfcf");



            // The callback accepts a server certificate only when the policy error set is None; a
            // name mismatch, an unavailable certificate or a chain error makes the handler return
            // false.
            ServicePointManager.ServerCertificateValidationCallback += (object sender, X509Certificate certificate, X509Chain chain, SslPolicyErrors sslPolicyErrors) => sslPolicyErrors == SslPolicyErrors.None;
       

            // Services must be registered first: RegisterViews only maps types, but the device
            // lookup, the root view model and InitJPush all resolve from the container.
            RegisterServices();
            RegisterViews();
            InitJPush();

            // The device record returned here is edited in place, so later readers of
            // IDeviceService.Get see the app type and version set below.
            var deviceService = ObjectContainer.Resolve<IDeviceService>();
            var device = deviceService.Get();
            device.AppType = 0L;
            var assembyName = Assembly.GetExecutingAssembly();
            // Takes the version of the running assembly; Version.ToString prints every defined
            // component, for example 1.2.3.4.
            device.AppVersion = assembyName.GetName().Version.ToString();
	
            // CreatePage looks up the page registered for RootViewModel, which is RootPage, so
            // RegisterViews must already have run.
            var RootView = ViewFactory.CreatePage<RootViewModel>();
            var RootPage = RootView as Xamarin.Forms.Page;
            var vm = ((RootView as Xamarin.Forms.Page).BindingContext as BaseViewModel);
            // Init is called before the page becomes MainPage, so the root view model is set up
            // before the page is shown.
            vm.Init();
            this.MainPage = RootPage;
           
            // CreateMaps is async void, so the constructor returns and RegisterRoute runs without
            // waiting for the type scan to finish.
            CreateMaps();
            RegisterRoute();
        }

        /// <summary>
        /// Scans the assembly that contains User on a thread-pool thread and creates an AutoMapper
        /// map from each type to itself, which lets Mapper.Map copy one instance of a model onto
        /// another of the same type.
        /// </summary>
        private async void CreateMaps()
        {
            await Task.Run(() =>
            {
                var asm = Assembly.GetAssembly(typeof (User));
                foreach (var type in asm.GetTypes())
                {
                    // FullName includes the namespace, so the prefix test also matches types in
                    // deeper namespaces, for example one named PostOp.Shared.Models.Sub.Item.
                    var namespaceName = type.FullName;
                    if (namespaceName.StartsWith("PostOp.Shared.Models."))
                    {
                        Mapper.CreateMap(type, type);
                    }
                }
            });
        }

        /// <summary>
        /// Registers route patterns that tie a literal path and typed placeholders to the view
        /// model RouteConfig should open for that path.
        /// </summary>
        private void RegisterRoute()
        {
            //医生端
            RouteConfig.AddMap("FupTask/{taskId:long}", typeof(FollowupItemDetailViewModel));

            // This pattern carries two typed values, so a matching path supplies a long case id
            // and a bool read flag to PatientDetailViewModel.
            RouteConfig.AddMap("MedicalCase/{caseId:long}/{isRead:bool}", typeof(PatientDetailViewModel));
            RouteConfig.AddMap("PatientApply/{teamPatientId:long}", typeof(PatientApplicationViewModel));
            // Besides the long id, the last placeholder is typed object rather than a primitive.
            RouteConfig.AddMap("HandlingRecord/{handlingRecordId:long}/{case:object}", typeof(WorklogAddingViewModel));
        }

        /// <summary>
        /// Resolves from the container on every access instead of caching, and it is virtual so a
        /// subclass can supply another instance.
        /// </summary>
        protected virtual IIMService IMService
        {
            get
            {
                return ObjectContainer.Resolve<IIMService>();
            }
        }

        /// <summary>
        /// Most services are singletons, so each Resolve returns the same shared instance;
        /// IDoctorChatService is transient and yields a new instance on each Resolve.
        /// </summary>
        private void RegisterServices()
        {
            ObjectContainer.Register<IMessagingService, Mirolor.XForms.Services.MessagingService>(LifeStyle.Singleton);
            ObjectContainer.Register<ITemplateService, TemplateService>(LifeStyle.Singleton);
            ObjectContainer.Register<ICommonService, DoctorCommonService>(LifeStyle.Singleton);
            // Two interfaces named IDoctorFollowupService live in different namespaces, so both
            // are written fully qualified and each gets its own implementation.
            ObjectContainer.Register<PostOp.Shared.IDoctorFollowupService, PostOp.Core.DoctorFollowupService>(LifeStyle.Singleton);
            ObjectContainer.Register<PostOp.Shared.Services.IDoctorFollowupService, PostOp.Core.Services.DoctorFollowupService>(LifeStyle.Singleton);
            ObjectContainer.Register<IDoctorFollowupService3, DoctorFollowupService3>(LifeStyle.Singleton);
            ObjectContainer.Register<IDoctorChatService, DoctorChatService>(LifeStyle.Transient);
            ObjectContainer.Register<INavigationService, NavigationService>(LifeStyle.Singleton);
            ObjectContainer.Register<IDeviceService, DeviceService>(LifeStyle.Singleton);
            ObjectContainer.Register<IContextService, ContextService>(LifeStyle.Singleton);
            ObjectContainer.Register<IWebService, WebServiceExt>(LifeStyle.Singleton);
            ObjectContainer.Register<IJsonSerializer, JsonSerializer>(LifeStyle.Singleton);
            // Likewise, two different IPhoneService interfaces are registered separately, each
            // with its own library's implementation.
            ObjectContainer.Register<XLabs.Platform.Services.IPhoneService, XLabs.Platform.Services.PhoneService>(LifeStyle.Singleton);
            ObjectContainer.Register<Mirolor.XCore.Services.IPhoneService, Mirolor.XPlatforms.Services.PhoneService>(LifeStyle.Singleton);
            ObjectContainer.Register<IDoctorBaseService, DoctorBaseService>(LifeStyle.Singleton);
            ObjectContainer.Register<ICoordinateService, Mirolor.XForms.Services.CoordinateService>(LifeStyle.Singleton);
            ObjectContainer.Register<IAppSettingService, AppSettingService>(LifeStyle.Singleton);
            ObjectContainer.Register<IDoctorTeamService, DoctorTeamService>(LifeStyle.Singleton);
            ObjectContainer.Register<IDoctorCmsService, DoctorCmsService>(LifeStyle.Singleton);
            ObjectContainer.Register<IGuideService, GuideService>(LifeStyle.Singleton);
            ObjectContainer.Register<IDoctorWorkLogService, DoctorWorkLogService>(LifeStyle.Singleton);
            ObjectContainer.Register<IDoctorPortalService, DoctorPortalService>(LifeStyle.Singleton);
            ObjectContainer.Register<IFeedbackService, FeedbackService>(LifeStyle.Singleton);
            
        }

        /// <summary>
        /// Pairs each page type with its view model type so that ViewFactory.CreatePage can build a
        /// page from a view model type.
        /// </summary>
        private void RegisterViews()
        {
            ViewFactory.Register<RootPage, RootViewModel>();
            ViewFactory.Register<MainPage, MainViewModel>();
            ViewFactory.Register<PatientManagementPage, PatientManagementViewModel>();
            ViewFactory.Register<PatientListPage, PatientListViewModel>();
            // The same page type is used for two view models, so PatientListPage shows whichever
            // of the two list view models it is created for.
            ViewFactory.Register<PatientListPage, PatientAttendanceStatusListViewModel>();
            
            ViewFactory.Register<PatientDetailPage, PatientDetailViewModel>();
            ViewFactory.Register<WorklogAddingPage, WorklogAddingViewModel>();
            ViewFactory.Register<SelectHandlingTagPage, SelectHandlingTagViewModel>();
            ViewFactory.Register<WorkGroupMemberPage, WorkGroupMemberViewModel>();
            ViewFactory.Register<NewDiagnosisPage, NewDiagnosisViewModel>();
            ViewFactory.Register<OperationSearchPage, OperationSearchViewModel>();
            ViewFactory.Register<NewOperationPage, NewOperationViewModel>();
            ViewFactory.Register<SearchDoctorPage, SearchDoctorViewModel>();

            // Fully qualified page names here and below pick the page class from a specific
            // namespace where the short name alone would not.
            ViewFactory.Register<PostOp.Doctor.Views.Personal.SuggestionPage, SuggestionViewModel>();
            ViewFactory.Register<CreateTeamV2Page, CreateTeamV2ViewModel>();
            ViewFactory.Register<MessageTeamListPage, MessageTeamListViewModel>();
            ViewFactory.Register<InviteDoctorPage, InviteDoctorViewModel>();
            ViewFactory.Register<MoreOperationsPage, MoreOperationsViewModel>();

            ViewFactory.Register<PatientMoreInfoEditingPage, PatientMoreInfoEditingViewModel>();
            ViewFactory.Register<CustomPlanPage, CustomPlanViewModel>();
            ViewFactory.Register<DiseasePage, DiseaseViewModel>();
            ViewFactory.Register<DiseaseSearchPage, DiseaseSearchViewModel>();

            ViewFactory.Register<StopFupPage, StopFupViewModel>();
            ViewFactory.Register<ApplicantListPage, ApplicantListViewModel>();
            ViewFactory.Register<ApplicantReceivingPage, ApplicantReceivingViewModel>();
            ViewFactory.Register<CaseAssociatingPage, CaseAssociatingViewModel>();
            ViewFactory.Register<InvitationSendingPage, InvitationSendingViewModel>();
            ViewFactory.Register<PictureSelectPage, PictureSelectViewModel>();
            ViewFactory.Register<SubmitGeniusPage, SubmitGeniusViewModel>();
            ViewFactory.Register<DiseaseDataPage, DiseaseDataViewModel>();
            ViewFactory.Register<OperationDataPage, OperationDataViewModel>();
            ViewFactory.Register<ModifyTextPage, ModifyTextViewModel>();
            ViewFactory.Register<PlanListPage, PlanListViewModel>();
            ViewFactory.Register<RecommentTeamPage, RecommentTeamViewModel>();
            ViewFactory.Register<LoginPage, LoginViewModel>();
            ViewFactory.Register<RegisterPage, RegisterViewModel>();
            ViewFactory.Register<ECardPage, ECardViewModel>();
            ViewFactory.Register<MyEcardPage, ECardPreviewViewModel>();
            ViewFactory.Register<MyEcardEditPage, MyEcardEditViewModel>();
            ViewFactory.Register<DepartmentSectionPage, DepartmentSectionViewModel>();
            ViewFactory.Register<DepartmentSelectPage, DepartmentSelectViewModel>();
            ViewFactory.Register<HospitalPage, HospitalViewModel>();
            ViewFactory.Register<PatientSearchPage, PatientSearchViewModel>();
            ViewFactory.Register<SpecialCaseListPage, SpecialCaseListViewModel>();
            ViewFactory.Register<PatientApplicationPage, PatientApplicationViewModel>();
            ViewFactory.Register<CaseTagsPage, CaseTagsViewModel>();
            ViewFactory.Register<ForgetPasswordPage, ForgetPasswordViewModel>();
            ViewFactory.Register<ProvinceSelectPage, ProvinceSelectViewModel>();
            ViewFactory.Register<CitySelectPage, CitySelectViewModel>();
            ViewFactory.Register<HospitalSearchPage, HospitalSearchViewModel>();
            ViewFactory.Register<HospitalSelectPage, HospitalSelectViewModel>();
            ViewFactory.Register<FollowupItemDetailPage, FollowupItemDetailViewModel>();
            ViewFactory.Register<SelectFollowupTemplatePage, SelectFollowupTemplateViewModel>();
            ViewFactory.Register<SelectFollowupDiagnosisAndOperationPage, SelectFollowupDiagnosisAndOperationViewModel>();
            ViewFactory.Register<SelectFollowupFirstDiagnosisPage, SelectFollowupFirstDiagnosisViewModel>();
            ViewFactory.Register<HtmlPage, HtmlViewModel>();
            ViewFactory.Register<TemplateCommentPage, TemplateCommentViewModel>();
            ViewFactory.Register<PersonalPage, PersonalViewModel>();
            ViewFactory.Register<PersonalInfoPage, PersonalInfoViewModel>();
            ViewFactory.Register<CreateTemplatePage, CreateTemplateViewModel>();
            ViewFactory.Register<TeamListPage, TeamListViewModel>();
            ViewFactory.Register<TeamGroupPage, TeamGroupViewModel>();
            ViewFactory.Register<MemberDetailPage, MemberDetailViewModel>();
            ViewFactory.Register<CreateTeamPage, CreateTeamViewModel>();
            ViewFactory.Register<TeamMemberListPage, TeamMemberListViewModel>();
            ViewFactory.Register<AddressBookPage, AddressBookViewModel>();
            ViewFactory.Register<CreateMemberPage, CreateMemberViewModel>();
            ViewFactory.Register<AboutUsPage, AboutUsViewModel>();
            ViewFactory.Register<TemplateListPage, TemplateListViewModel>();
            ViewFactory.Register<TemplateHtmlPage, TemplateHtmlViewModel>();
            ViewFactory.Register<PreopeducationListPage, PreopeducationListViewModel>();
            ViewFactory.Register<GuidePage, GuideViewModel>();
            ViewFactory.Register<CommentPage, CommentViewModel>();
            ViewFactory.Register<ChangePasswordPage, ChangePasswordViewModel>();
            ViewFactory.Register<PennantsListPage, PennantsViewModel>();
            ViewFactory.Register<SelectTeamGroupPage, PostOp.Shared.ViewModels.Doctors.SelectGroupViewModel>();
            ViewFactory.Register<TnmSelectorPage, TnmSelectorViewModel>();
            ViewFactory.Register<PostOp.Doctor.Views.Personal.SettingPage, SettingViewModel>();
            ViewFactory.Register<TemplateSectionPage, TemplateSectionViewModel>();
            ViewFactory.Register<LeaderPage, IntroductionViewModel>();
            ViewFactory.Register<BootPage, BootViewModel>();
            ViewFactory.Register<WorkBenchPage, WorkBenchViewModel>();
            ViewFactory.Register<DailySummaryPage, DailySummaryViewModel>();
            ViewFactory.Register<GpsLocationPage, GpsLocationViewModel>();
            ViewFactory.Register<PatientStatisticsPage, PatientStatisticsViewModel>();
            ViewFactory.Register<OperationStatisticsPage, OperationStatisticsViewModel>();
            ViewFactory.Register<DoctorWorkingTimePage, DoctorWorkingTimeViewModel>();
            ViewFactory.Register<OperationHistoryPage, OperationHistoryViewModel>();
            ViewFactory.Register<MyRankPage, MyRankViewModel>();
            ViewFactory.Register<TopTenWorkingTimePage, TopTenWorkingTimeViewModel>();
            ViewFactory.Register<PhotoTakingPage, PhotoTakingViewModel>();
            ViewFactory.Register<PhotoEditingPage, PhotoEditingViewModel>();
            ViewFactory.Register<TestPage, TestViewModel>();
            ViewFactory.Register<TreatingDataRankingPage, TreatingDataRankingViewModel>();

            ViewFactory.Register<TemplatePreviewPage, TemplatePreviewViewModel>();
            ViewFactory.Register<PostOp.Doctor.Views.FollowUpTemplate.CategoryItemPage, CategoryItemViewModel>();
            ViewFactory.Register<PostOp.Doctor.Views.FollowUpTemplate.TaskItemPage, TaskItemViewModel>();
            ViewFactory.Register<PostOp.Doctor.Views.FollowUpTemplate.SelectReminderTypePage, ReminderItemViewModel>();
            ViewFactory.Register<PostOp.Doctor.Views.FollowUpTemplate.DrugUsagePage, DrugUsageViewModel>();
            ViewFactory.Register<PostOp.Doctor.Views.FollowUpTemplate.DefaultDrugSelectorPage, DefaultDrugSelectorViewModel>();
            ViewFactory.Register<PostOp.Doctor.Views.FollowUpTemplate.CustomerDrugSelectorPage, CustomerDrugSelectorViewModel>();
            ViewFactory.Register<PostOp.Doctor.Views.FollowUpTemplate.NewCustomerDrugPage, NewCustomerDrugViewModel>();
            ViewFactory.Register<PostOp.Doctor.Views.FollowUpTemplate.DefalutItemsPage, DefalutItemsViewModel>();
            ViewFactory.Register<PostOp.Doctor.Views.FollowUpTemplate.ScalePreviewPage, SeeScaleViewModel>();

            ViewFactory.Register<GlobalChatSettingPage, GlobalChatSettingViewModel>();
            ViewFactory.Register<GroupChatSettingPage, GroupChatSettingViewModel>();
            ViewFactory.Register<MessageCenterPage, MessageCenterViewModel>();
            ViewFactory.Register<IMMessageListPage, IMMessageListViewModel>();

            ViewFactory.Register<GroupListPage, GroupListViewModel>();
            ViewFactory.Register<ModifyGroupNamePage, ModifyGroupNameViewModel>();

			ViewFactory.Register<WeeklyReportPage, WeeklyReportViewModel>();
			ViewFactory.Register<MainMessagePage, MainMessageViewModel>();
			ViewFactory.Register<AddPatientDataPage, AddPatientDataViewModel>();


		    ViewFactory.Register<PostOp.Doctor.Views.Personal.WorkLogListPage, WorkLogListViewModle>();

			// This page type comes from the Droid views namespace that is imported at the top of
			// the file.
			ViewFactory.Register<PostOp.Doctor.Droid.Views.SignListPage, SignListViewModel>();
			ViewFactory.Register<PatientEditMoreInfoPage, PatientEditMoreInfoViewModel>();
			ViewFactory.Register<CommentPage, CommentViewModel>();
			ViewFactory.Register<RoutableWebPage, RoutableWebViewModel>();

			ViewFactory.Register <RoutableIMWebPage, RoutableIMWebViewModel>();

            ViewFactory.Register<PreopeduPatientSelectPage, PreopeduPatientSelectViewModel>();


        }

        /// <summary>
        /// Subscribes to push notifications; the null check lets startup continue when the
        /// container yields no push service.
        /// </summary>
        private void InitJPush()
        {
        
            var pushService = ObjectContainer.Resolve<IPushService>();
            if (pushService != null)
            {
                pushService.RecevieMessage += PushServiceRecevieMessage;
            }
        }
        /// <summary>
        /// Forwards a push payload to the messaging service, using the "mt" entry as the message
        /// value; a payload without that key is dropped.
        /// </summary>
        private void PushServiceRecevieMessage(object sender, Dictionary<string, string> @params)
        {
            if (!@params.ContainsKey("mt"))
            {
                return;
            }

            // The key was just checked, so the indexer cannot throw here; for a payload with mt
            // set to abc, this sends PushMessage.Instance with the string abc.
            var mType = @params["mt"];

         	// Resolving here, not once at startup, still returns the same object, because
         	// IMessagingService is registered as a singleton.
         	var messageService = ObjectContainer.Resolve<IMessagingService>();
            messageService.Send(PushMessage.Instance, mType);
        }

        protected override void OnStart()
        {
        }

        /// <summary>
        /// Raised by Geolocator_PositionChanged with the geolocator's own sender and event
        /// arguments.
        /// </summary>
        public event EventHandler<PositionEventArgs> PositionChanged;

        /// <summary>
        /// Relays a position update to this app's subscribers; the null check skips the call when
        /// nobody has subscribed.
        /// </summary>
        private void Geolocator_PositionChanged(object sender, PositionEventArgs e)
        {
            if (PositionChanged != null)
            {
                PositionChanged(sender, e);
            }
        }

        private bool onSleep = false;

        protected override void OnSleep()
        {
           
        }

        protected override void OnResume()
        {
        }
    }
}
