/*
 * Shows the signed-in user, opens the account pages and signs the user out. Init copies the
 * current user and subscribes to OnCurrentUserChanged, so User follows later changes without any
 * reload on appearance. Logout asks for confirmation first. It then calls the server, resets the
 * push alias, hides the loading indicator, and sends the Logout AccountMessage for other code to
 * handle.
 */
using System;
using System.Windows.Input;
using Mirolor.XCore;
using Mirolor.XCore.Mvvm;
using Mirolor.XCore.Services;
using PostOp.Shared.Messages;
using PostOp.Shared.Models;
using PostOp.Shared.Services;

namespace PostOp.Shared.ViewModels.Patients
{
    /// <summary>
    /// The patient app's "more" tab: the signed-in user (followed through the context service),
    /// the way to the profile, password, about-us and suggestion pages, and signing out.
    /// </summary>
    public class MoreViewModel : BaseViewModel
    {
        User user;
        ICommand personalInfoCommand;
        ICommand changePasswordCommand;
        ICommand aboutUsCommand;
        ICommand suggestionCommand;
        ICommand logoutCommand;

        public MoreViewModel()
        {
            Title = "更多";
            Icon = "btn_more_n.png";
        }

        protected virtual IPatientBaseService PatientBaseService
        {
            get { return ObjectContainer.Resolve<IPatientBaseService>(); }
        }

        protected virtual IContextService ContextService
        {
            get { return ObjectContainer.Resolve<IContextService>(); }
        }

        public User User
        {
            get { return user; }
            set
            {
                if (user == value)
                    return;
                user = value;
                OnPropertyChanged("User");
            }
        }

        public override void Init()
        {
            base.Init();
            User = ContextService.CurrentUser;
            // Removing the handler before adding it keeps a single subscription when Init runs
            // more than once. The handler is never removed here, so the context service keeps a
            // reference to this view model.
            ContextService.OnCurrentUserChanged -= CurrentUserChanged;
            ContextService.OnCurrentUserChanged += CurrentUserChanged;
        }

        void CurrentUserChanged(object sender, EventArgs e)
        {
            // Reads the current user from the service again instead of from the event arguments.
            User = ContextService.CurrentUser;
        }

        public override void OnViewAppearing()
        {
            base.OnViewAppearing();
            // Nothing is reloaded on appearance, because User is kept current by the event.
            IsFirstAppear = false;
        }

        public ICommand PersonalInfoCommand
        {
            get
            {
                return personalInfoCommand ?? (personalInfoCommand = new Command(async () =>
                {
                    // Nothing happens while no user is set.
                    if (User != null)
                        await NavigationService.PushAsync<PersonalInfoViewModel, User>(User);
                }, 1000));
            }
        }

        public ICommand ChangePasswordCommand
        {
            get
            {
                return changePasswordCommand ?? (changePasswordCommand = new Command(async () =>
                {
                    await NavigationService.PushAsync<ChangePasswordViewModel>();
                }, 1000));
            }
        }

        public ICommand AboutUsCommand
        {
            get
            {
                return aboutUsCommand ?? (aboutUsCommand = new Command(async () =>
                {
                    await NavigationService.PushAsync<AboutUsViewModel>();
                }, 1000));
            }
        }

        public ICommand SuggestionCommand
        {
            get
            {
                return suggestionCommand ?? (suggestionCommand = new Command(async () =>
                {
                    await NavigationService.PushAsync<SuggestionViewModel>();
                }, 1000));
            }
        }

        /// <summary>
        /// After the server ends the session, the logout message takes the app back to the login
        /// page; a failure leaves the user signed in and shows why.
        /// </summary>
        public ICommand LogoutCommand
        {
            get
            {
                return logoutCommand ?? (logoutCommand = new Command(async () =>
                {
                    // Cancelling returns before any request is made or the loading indicator is
                    // shown.
                    if (!await DialogService.ConfirmAsync("是否退出？", "退出", "确认", "取消"))
                        return;
                    try
                    {
                        DialogService.ShowLoading("正在登出");
                        await PatientBaseService.LogoutAsync();
                        // The push service is resolved here and checked for null, so a missing
                        // push service skips only the SetAlias call, which passes an empty string.
                        var pushService = ObjectContainer.Resolve<IPushService>();
                        if (pushService != null)
                            pushService.SetAlias(string.Empty);
                        DialogService.HideLoading();
                        // The message is sent only after LogoutAsync succeeds and loading is
                        // hidden. A WebServiceException from the server skips both steps and only
                        // shows its message.
                        MessagingService.Send(AccountMessage.Instance, AccountMessage.MessageType.Logout);
                    }
                    catch (WebServiceException e)
                    {
                        DialogService.Toast(e.Message);
                    }
                }, 1000));
            }
        }
    }
}
