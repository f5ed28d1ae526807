/*
 * Bootstraps the patient app: the App constructor hooks modal navigation events to view model
 * callbacks, styles the navigation bar, sets TLS certificate checking, fills the ObjectContainer
 * and ViewFactory registries, wires push messages, stamps the device record, builds the root page,
 * then sets up object maps and URL-style routes. Order matters: services and views must be
 * registered before anything resolves IDeviceService or creates the RootViewModel page. Incoming
 * push payloads travel from the push service's event through PushServiceRecevieMessage to the
 * messaging service, where other code can listen. Object-map setup runs on a background task that
 * the constructor does not await.
 */
using System;
using System.Net;
using System.Reflection;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Net.Security;
using System.Security.Cryptography.X509Certificates;
using AutoMapper;
using XLabs;
using PostOp.Patient.Views;
using PostOp.Shared.Messages;
using PostOp.Shared.ViewModels;
using PostOp.Shared.ViewModels.Patients;
using PostOp.Shared.ViewModels.Patient;
using Mirolor.XCore;
using Mirolor.XCore.IM;
using Mirolor.XCore.Mvvm;
using Mirolor.XCore.Routes;
using Mirolor.XCore.Services;
using Mirolor.XForms;
using Mirolor.XForms.Services;
using Xamarin.Forms;
using XLabs.Platform.Services;
using XLabs.Serialization;
using PostOp.Core;
using PostOp.Core.Services;
using PostOp.Shared.Services;
using Mirolor.XForms.Controls;
using XLabs.Platform.Device;
using PostOp.Shared.Models;
using XLabs.Ioc;
using Mirolor.XPlatforms.Services;
using Mirolor.XPlatforms;
using FollowupItemDetailViewModel = PostOp.Shared.ViewModels.Patients.FollowupItemDetailViewModel;

namespace PostOp.Patient
{
    public class App : Application
    {
        public App()
        {
            // Each of the four modal events reads the modal page's BindingContext and calls the
            // matching lifecycle hook only when it is a BaseViewModel; pages bound to anything
            // else, or to null, are passed over without error.
            ModalPushing += (sender, e) =>
            {
                BaseViewModel vm = e.Modal.BindingContext is BaseViewModel ? e.Modal.BindingContext as BaseViewModel : null;
                if (vm != null)
                {
                    vm.OnPushing();
                }
            };
            ModalPushed += (sender, e) =>
            {
                BaseViewModel vm = e.Modal.BindingContext is BaseViewModel ? e.Modal.BindingContext as BaseViewModel : null;
                if (vm != null)
                {
                    vm.OnPushed();
                }
            };
            ModalPopped += (sender, e) =>
            {
                BaseViewModel vm = e.Modal.BindingContext is BaseViewModel ? e.Modal.BindingContext as BaseViewModel : null;
                if (vm != null)
                {
                    vm.OnPoped();
                }
            };
            ModalPopping += (sender, e) =>
            {
                BaseViewModel vm = e.Modal.BindingContext is BaseViewModel ? e.Modal.BindingContext as BaseViewModel : null;
                if (vm != null)
                {
                    vm.OnPoping();
                }
            };

            // These static navigation-bar defaults are set before the root page is created later
            // in the constructor.
            ExtNavigationBar.DefaultNavigationBarColor=Color.White;
            ExtNavigationBar.DefaultNavigationBarTitleColor=AppColors.TextColor;
            ExtNavigationBar.DefaultNavigationBarTintColor=AppColors.TextGrayColor;
            ExtNavigationBar.DefaultNavigationBarSeparatorColor=Color.FromHex("#cfcfcf");


            // Delegate.Combine keeps any earlier validation handler in the invocation list, but a
            // multicast delegate returns the value of the last handler invoked, so the outcome is
            // decided by this lambda: a server certificate is accepted only when there are no SSL
            // policy errors.
            ServicePointManager.ServerCertificateValidationCallback = (RemoteCertificateValidationCallback)Delegate.Combine(ServicePointManager.ServerCertificateValidationCallback, new RemoteCertificateValidationCallback((object sender, X509Certificate certificate, X509Chain chain, SslPolicyErrors sslPolicyErrors) => sslPolicyErrors == SslPolicyErrors.None));
          
            // Registration must come first: InitJPush and the IDeviceService lookup below resolve
            // from ObjectContainer, and ViewFactory.CreatePage needs the RootPage mapping that
            // RegisterViews adds.
            RegisterServices();
            RegisterViews();
            InitJPush();

            // The device record gets an app type code and this assembly's version;
            // Version.ToString gives all four parts, for example 1.2.0.0.
            IDeviceService deviceSvc = ObjectContainer.Resolve<IDeviceService>();
            PostOp.Shared.Models.Device device = deviceSvc.Get();
            device.AppType = 1L;
            Assembly assembly = Assembly.GetExecutingAssembly();
            device.AppVersion = assembly.GetName().Version.ToString();
      
            // CreatePage builds the page registered for RootViewModel, with its view model as
            // BindingContext; Init runs before the page becomes MainPage. Both casts are expected
            // to succeed, since a null result would throw when used on the next lines.
            Page page = ViewFactory.CreatePage<RootViewModel>() as Page;
            var viewModel = page.BindingContext as BaseViewModel;
            viewModel.Init();
            MainPage = page;

            // CreateMaps is async void and does its work on a pool thread, so the constructor goes
            // on to RegisterRoute and returns before the maps exist, and an exception thrown
            // inside it is not raised here.
            CreateMaps();
           
            RegisterRoute();
        
        }
        /// <summary>
        /// Looked up from the container on each read; nothing is cached in App, and being protected
        /// virtual it can be overridden by a subclass.
        /// </summary>
        protected virtual IIMService IMService
        {
            get { return ObjectContainer.Resolve<IIMService>(); }
        }

        /// <summary>
        /// Scans the assembly that defines User and creates an identity map (type to the same type)
        /// for every type whose full name carries the PostOp.Shared.Models. prefix, so Mapper can
        /// copy one model instance onto another of the same type.
        /// </summary>
        private async void CreateMaps()
        {
            await Task.Run(() =>
            {
                Assembly modelAssembly = Assembly.GetAssembly(typeof(User));
                foreach (Type type in modelAssembly.GetTypes())
                {
                    string fullName = type.FullName;
                    // The trailing dot keeps out a namespace such as PostOp.Shared.ModelsX; nested
                    // types still match because their FullName begins with the outer type's
                    // namespace.
                    if (fullName.StartsWith("PostOp.Shared.Models."))
                    {
                        Mapper.CreateMap(type, type);
                    }
                }
            });
        }

        /// <summary>
        /// Each template pairs a path pattern with the view model it opens; the braced segments
        /// name parameters, most with a type suffix, while itemName has none. This runs only after
        /// MainPage has been set.
        /// </summary>
        private void RegisterRoute()
        {
            RouteConfig.AddMap("RecoverPlan/{caseId:int}", typeof(RecoverPlanViewModel));
            RouteConfig.AddMap("FupTask/{taskId:long}", typeof(FollowupItemDetailViewModel));
            RouteConfig.AddMap("DoctorCard/{doctorId:int}", typeof(DoctorDetailViewModel));
            RouteConfig.AddMap("FeedbackSurvey/{type:int}/{caseId:int}/{itemName}", typeof(FeedbackSurveyViewModel));
        }
   

        #region Config

 
        /// <summary>
        /// Every service is registered as a singleton, so repeated Resolve calls share one
        /// instance. The two IPhoneService entries are different interfaces, one from XLabs and one
        /// from Mirolor.XCore, each bound to its own implementation.
        /// </summary>
        private void RegisterServices()
        {
            ObjectContainer.Register<IMessagingService, MessagingService>(LifeStyle.Singleton);
            ObjectContainer.Register<INavigationService, NavigationService>(LifeStyle.Singleton);
            ObjectContainer.Register<IDeviceService, DeviceService>(LifeStyle.Singleton);
            ObjectContainer.Register<IContextService, ContextService>(LifeStyle.Singleton);
            ObjectContainer.Register<IJsonSerializer, XLabs.Serialization.JsonNET.JsonSerializer>(LifeStyle.Singleton);
            ObjectContainer.Register<XLabs.Platform.Services.IPhoneService, XLabs.Platform.Services.PhoneService>(LifeStyle.Singleton);
            ObjectContainer.Register<Mirolor.XCore.Services.IPhoneService, Mirolor.XPlatforms.Services.PhoneService>(LifeStyle.Singleton);
            ObjectContainer.Register<IPatientBaseService, PatientBaseService>(LifeStyle.Singleton);
            ObjectContainer.Register<ICommonService, PatientCommonService>(LifeStyle.Singleton);
            ObjectContainer.Register<IWebService, WebServiceExt>(LifeStyle.Singleton);
            ObjectContainer.Register<IDoctorBaseService, DoctorBaseService>(LifeStyle.Singleton);
            ObjectContainer.Register<IPickerDialogService, PickerDialogService>(LifeStyle.Singleton);
            ObjectContainer.Register<IAppSettingService, AppSettingService>(LifeStyle.Singleton);
            ObjectContainer.Register<IPatientPortalService, PatientPortalService>(LifeStyle.Singleton);
            ObjectContainer.Register<IPatientTeamService, PatientTeamService>(LifeStyle.Singleton);
            ObjectContainer.Register<IPatientCmsService, PatientCmsService>(LifeStyle.Singleton);
            ObjectContainer.Register<IGuideService, GuideService>(LifeStyle.Singleton);
            ObjectContainer.Register<IPatientFollowupService, PatientFollowupService>(LifeStyle.Singleton);
            ObjectContainer.Register<IPatientFollowupService3, PatientFollowupService3>(LifeStyle.Singleton);
            ObjectContainer.Register<ITemplateService, TemplateService>(LifeStyle.Singleton);
            ObjectContainer.Register<IPatientChatService, PatientChatService>(LifeStyle.Singleton);
        }

        /// <summary>
        /// Pairs each page type with its view model so ViewFactory can build the matching page for
        /// a view model type; the constructor relies on the RootPage entry, and the routes added in
        /// RegisterRoute name view models registered here (RecoverPlanViewModel,
        /// FollowupItemDetailViewModel, DoctorDetailViewModel, FeedbackSurveyViewModel).
        /// </summary>
        private void RegisterViews()
        {
            ViewFactory.Register<RootPage, RootViewModel>();
            ViewFactory.Register<LoginPage, LoginViewModel>();
            ViewFactory.Register<MainPage, MainViewModel>();
            ViewFactory.Register<HealthPage, HealthViewModel>();
            ViewFactory.Register<KnowledgePage, KnowledgeViewModel>();
            ViewFactory.Register<MorePage, MoreViewModel>();
            ViewFactory.Register<NewDoctorListPage, NewDoctorListViewModel>();
            ViewFactory.Register<NewDoctorSearchPage, NewDoctorSearchViewModel>();
            ViewFactory.Register<RichScanPage, RichScanViewModel>();
            ViewFactory.Register<AboutUsPage, AboutUsViewModel>();
            ViewFactory.Register<DoctorECardPage, DoctorECardViewModel>();
            ViewFactory.Register<MyDoctorListPage, MyDoctorListViewModel>();
            ViewFactory.Register<AddDoctorPage, AddDoctorViewModel>();
            ViewFactory.Register<DoctorDetailPage, DoctorDetailViewModel>();
            ViewFactory.Register<TemplateListPage, TemplateListViewModel>();
            ViewFactory.Register<PersonalInfoPage, PersonalInfoViewModel>();
            ViewFactory.Register<DoctorExperiencePage, DoctorExperienceViewModel>();
            ViewFactory.Register<BannerSendingPage, BannerSendingViewModel>();
            ViewFactory.Register<ChangePasswordPage, ChangePasswordViewModel>();
            ViewFactory.Register<MyRecoveryPlanPage, MyRecoveryPlanViewModel>();
            ViewFactory.Register<ModifyTextPage, ModifyTextViewModel>();
            ViewFactory.Register<FeedBackPage, SuggestionViewModel>();
            ViewFactory.Register<RecoverPlanView, RecoverPlanViewModel>();
            ViewFactory.Register<DiseaseSearchPage, PatientDiseaseSearchViewModel>();
            ViewFactory.Register<OperationSearchPage, PatientOperationSearchViewModel>();
            ViewFactory.Register<ProvinceSelectPage, ProvinceSelectViewModel>();
            ViewFactory.Register<CitySelectPage, CitySelectViewModel>();
            ViewFactory.Register<HospitalSelectPage, HospitalSelectViewModel>();
            ViewFactory.Register<HospitalDoctorListPage, HospitalDoctorListViewModel>();
            ViewFactory.Register<ReassuranceLogPage, ReassuranceLogViewModel>();
            ViewFactory.Register<RecoverPage, RecoverViewModel>();
            ViewFactory.Register<FeedbackSurveyPage, FeedbackSurveyViewModel>();
            ViewFactory.Register<MessageListPage, MessageListViewModel>();
            ViewFactory.Register<FollowupItemDetailPage, FollowupItemDetailViewModel>();
            ViewFactory.Register<NewDoctorListPage, NewDoctorListViewModel>();
            ViewFactory.Register<SignPageV2, SignViewModelV2>();
            ViewFactory.Register<SetInitialPasswordPage, SetInitialPasswordViewModel>();
            ViewFactory.Register<HealthEmptyPage, HealthEmptyViewModel>();
            ViewFactory.Register<RecoveryPlanSettingPage, RecoveryPlanSettingViewModel>();
            ViewFactory.Register<DiseasePage, DiseaseViewModel>();
            ViewFactory.Register<FaqPage, FaqViewModel>();
            ViewFactory.Register<FaqSearchPage, FaqSearchViewModel>();
            ViewFactory.Register<HtmlPage, HtmlViewModel>();
            ViewFactory.Register<PreopeducationListPage, PreopeducationListViewModel>();
            ViewFactory.Register<RegisterPage, RegisterViewModel>();
            ViewFactory.Register<ForgetPasswordPage, ForgetPasswordViewModel>();
            ViewFactory.Register<CompletePersonalPage, CompletePersonalViewModel>();
            ViewFactory.Register<FeedBackGuidePage, FeedBackGuideViewModel>();
            ViewFactory.Register<BootPage, BootViewModel>();
            ViewFactory.Register<MessageCenterPage, MessageCenterViewModel>();
            ViewFactory.Register<ChartSettingPage, ChatSettingViewModel>();
            ViewFactory.Register<GroupListPage, GroupListViewModel>();
            ViewFactory.Register<GroupChartSettingPage, GroupChatSettingViewModel>();
            ViewFactory.Register<ModifyNamePage, ModifyNameViewModel>();
            ViewFactory.Register<IMMessageListPage, IMMessageListViewModel>();
            ViewFactory.Register<MakeTestPage, MakeTestViewModel>();
            ViewFactory.Register<RoutableWebPage, RoutableWebViewModel>();
            ViewFactory.Register<RoutableIMWebPage, RoutableIMWebViewModel>();
            ViewFactory.Register<SupportChatPage, SupportChatViewModel>();
       
        }


        #endregion

  
        /// <summary>
        /// The handler is attached only when the container returns an IPushService; if it returns
        /// null, push messages are simply not handled.
        /// </summary>
        private void InitJPush()
        {
            IPushService pushService = ObjectContainer.Resolve<IPushService>();
            if (pushService != null)
            {
                pushService.RecevieMessage += PushServiceRecevieMessage;
            }
        }

        /// <summary>
        /// Payloads without an mt key are dropped; otherwise only the mt value is sent on, keyed by
        /// PushMessage.Instance, and every other dictionary entry is discarded. Resolving
        /// IMessagingService here returns the singleton registered in RegisterServices.
        /// </summary>
        private void PushServiceRecevieMessage(object sender, Dictionary<string, string> @params)
        {

            if (!@params.ContainsKey("mt"))
            {
                return;
            }
            IMessagingService ms = ObjectContainer.Resolve<IMessagingService>();
            ms.Send(PushMessage.Instance, @params["mt"]);
        }
        /// <summary>
        /// The lifecycle hooks are empty; all startup work happens in the constructor.
        /// </summary>
        protected override void OnStart()
        {
         

        }

        protected override void OnSleep()
        {

        }

        protected override void OnResume()
        {
        }
    }
}
