using System;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using Mirolor.XCore;
using Mirolor.XCore.Mvvm;
using PostOp.Shared.Messages;
using PostOp.Shared.Models;
using PostOp.Shared.Services;

namespace PostOp.Shared.ViewModels
{
    /// <summary>
    /// The root page of both apps: it shows the start-up ad (once per run) and then decides by
    /// the login state where to go: the app's main page for a signed-in user, else the doctor's
    /// intro on its first start, the boot page on a start, the login page otherwise. While it is
    /// the current root it listens for account messages (logout, an invalid or lost session) and
    /// sends the user back to the login page.
    /// </summary>
    public class RootViewModel : BaseViewModel
    {
        /// <summary>
        /// The page's hooks for the ad: LoadAd shows the ad page at the url, CompleteAd hides it
        /// and shows the loading view.
        /// </summary>
        public class RootSettingAd
        {
            public Action<string> LoadAd { get; set; }

            public Action CompleteAd { get; set; }
        }

        static bool adShown;
        readonly RootSettingAd rootSettingAd = new RootSettingAd();
        ICommand closeAdPageCommand;
        bool leaving;
        bool launching;

        public RootViewModel()
        {
        }

        /// <summary>
        /// The root view model last initialised; BootViewModel drops its subscriptions before a
        /// new root is pushed.
        /// </summary>
        public static RootViewModel Current { get; private set; }

        public RootSettingAd RootSettingAdInstance
        {
            get { return rootSettingAd; }
        }

        protected virtual IContextService ContextService
        {
            get { return ObjectContainer.Resolve<IContextService>(); }
        }

        protected virtual IAppSettingService AppSettingService
        {
            get { return ObjectContainer.Resolve<IAppSettingService>(); }
        }

        bool IsDoctorApp
        {
            // AppType 0 is the doctor app, any other value the patient app.
            get { return ContextService.AppType == 0; }
        }

        public override async void Init()
        {
            base.Init();
            Current = this;
            RegisterMessages();

            string adUrl = null;
            if (!adShown)
            {
                adShown = true;
                launching = true;
                try
                {
                    var ads = IsDoctorApp
                        ? await ObjectContainer.Resolve<IDoctorCmsService>().GetAdvListAsync()
                        : await ObjectContainer.Resolve<IPatientCmsService>().GetAdvListAsync();
                    var ad = ads == null ? null : ads.FirstOrDefault(a => !string.IsNullOrEmpty(a.LinkUrl));
                    if (ad != null)
                        adUrl = ad.LinkUrl;
                }
                catch (Exception)
                {
                    // No ad can be had: the app goes on without one.
                }
            }

            if (adUrl != null && RootSettingAdInstance.LoadAd != null)
            {
                // The page closes the ad through CloseAdPageCommand after its countdown.
                RootSettingAdInstance.LoadAd(adUrl);
            }
            else
            {
                await GoOnAsync();
            }
        }

        public ICommand CloseAdPageCommand
        {
            get
            {
                return closeAdPageCommand ?? (closeAdPageCommand = new Command(async () =>
                {
                    if (RootSettingAdInstance.CompleteAd != null)
                        RootSettingAdInstance.CompleteAd();
                    await GoOnAsync();
                }));
            }
        }

        /// <summary>
        /// Leaves the root page once: to the main page when the session belongs to a user, else
        /// to the login page.
        /// </summary>
        async Task GoOnAsync()
        {
            if (leaving)
                return;
            leaving = true;

            // The session's user is always asked of the server: a root pushed after a sign-in
            // runs this inside the push that shows it, and the next page must come after it.
            User user;
            try
            {
                if (IsDoctorApp)
                    user = await ObjectContainer.Resolve<IDoctorBaseService>().GetCurrentUserAsync();
                else
                    user = await ObjectContainer.Resolve<IPatientBaseService>().GetCurrentUserAsync();
            }
            catch (Exception)
            {
                // No user for this session (or no answer): sign in again.
                user = null;
            }

            if (user != null && user.Id > 0)
            {
                ContextService.CurrentUser = user;
                ObjectContainer.Resolve<Mirolor.XCore.Services.IPushService>()?.SetAlias(user.Id.ToString());
                if (IsDoctorApp)
                    NavigationService.PushToMain<Doctors.MainViewModel>(true);
                else
                    NavigationService.PushToMain<Patients.MainViewModel>(true);
            }
            else if (launching && IsDoctorApp && !AppSettingService.IntroShown)
            {
                // A doctor who starts the app signed out for the first time sees the intro slides
                // first; their start pushes a new root.
                AppSettingService.IntroShown = true;
                UnregisterMessages();
                NavigationService.PushToMain<Doctors.IntroductionViewModel>(true);
            }
            else if (launching)
            {
                // A signed-out start (a doctor's after the first) shows the boot page first.
                NavigationService.PushToMain<BootViewModel>(true);
            }
            else
            {
                NavigationService.PushToMain<LoginViewModel>(true);
            }
        }

        void RegisterMessages()
        {
            MessagingService.Subscribe<AccountMessage>(this, AccountMessage.MessageType.Logout, m => BackToLogin(null));
            MessagingService.Subscribe<AccountMessage>(this, AccountMessage.MessageType.Invalid, m => BackToLogin("您的账号已经在其他地方登录，请重新登录"));
            MessagingService.Subscribe<AccountMessage>(this, AccountMessage.MessageType.Recheck, m => BackToLogin("登录已失效，请重新登录"));
        }

        public void UnregisterMessages()
        {
            MessagingService.Unsubscribe<AccountMessage>(this, AccountMessage.MessageType.Logout);
            MessagingService.Unsubscribe<AccountMessage>(this, AccountMessage.MessageType.Invalid);
            MessagingService.Unsubscribe<AccountMessage>(this, AccountMessage.MessageType.Recheck);
        }

        void BackToLogin(string message)
        {
            ContextService.CurrentUser = null;
            if (!string.IsNullOrEmpty(message))
                DialogService.Toast(message);
            NavigationService.PushToMain<LoginViewModel>(true);
        }
    }
}
