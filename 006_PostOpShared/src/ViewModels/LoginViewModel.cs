/*
 * Signs a user in with a mobile number and password. LoginCommand checks both fields, calls the
 * login service of the running app, and stores the returned user in the context. The next page
 * depends on that user: a patient with IsDefaultPwd is sent to SetInitialPasswordViewModel, and
 * everyone else gets a new main page built on RootViewModel. The other two commands only push the
 * reset page and the registration page.
 */
using System;
using System.Windows.Input;
using Mirolor.XCore;
using Mirolor.XCore.Mvvm;
using PostOp.Shared.Models;
using PostOp.Shared.Services;

namespace PostOp.Shared.ViewModels
{
    /// <summary>
    /// Sign-in of both apps with mobile number and password; the doctor app (AppType 0) signs in
    /// through the doctor service, the patient app through the patient service. A signed-in user
    /// goes on through the root page, as the boot page does; a patient still on the initial
    /// password sets a new one first.
    /// </summary>
    public class LoginViewModel : BaseViewModel
    {
        string mobile;
        string password;
        ICommand loginCommand;
        ICommand gotoRegisterCommand;
        ICommand forgetPasswordCommand;

        public LoginViewModel()
        {
            Title = "登录";
        }

        protected virtual IContextService ContextService
        {
            get { return ObjectContainer.Resolve<IContextService>(); }
        }

        public string Mobile
        {
            get { return mobile; }
            set
            {
                if (string.Equals(mobile, value, StringComparison.Ordinal))
                    return;
                mobile = value;
                OnPropertyChanged("Mobile");
            }
        }

        public string Password
        {
            get { return password; }
            set
            {
                if (string.Equals(password, value, StringComparison.Ordinal))
                    return;
                password = value;
                OnPropertyChanged("Password");
            }
        }

        public ICommand LoginCommand
        {
            get
            {
                return loginCommand ?? (loginCommand = new Command(async () =>
                {
                    if (string.IsNullOrWhiteSpace(Mobile))
                    {
                        DialogService.Toast("请输入手机号");
                        return;
                    }
                    // Only emptiness is checked, so a password of spaces is sent as typed. The
                    // mobile number is trimmed before sending.
                    if (string.IsNullOrEmpty(Password))
                    {
                        DialogService.Toast("请输入密码");
                        return;
                    }
                    DialogService.ShowLoading("登录中");
                    try
                    {
                        User user;
                        if (ContextService.AppType == 0)
                            user = await ObjectContainer.Resolve<IDoctorBaseService>().LoginAsync(Mobile.Trim(), Password);
                        else
                            user = await ObjectContainer.Resolve<IPatientBaseService>().LoginAsync(Mobile.Trim(), Password);
                        DialogService.HideLoading();
                        // A null user with no exception is treated as a failed login; nothing is
                        // stored and the page stays.
                        if (user == null)
                        {
                            DialogService.ShowError("登录失败");
                            return;
                        }
                        // Stored before any navigation so the pages opened next can read the
                        // signed-in user from the context.
                        ContextService.CurrentUser = user;
                        var patient = user as PostOp.Shared.Models.Patient;
                        if (patient != null && patient.IsDefaultPwd)
                        {
                            // Returns without building the main page; the patient stays signed in
                            // on the context while setting the password.
                            await NavigationService.PushAsync<Patients.SetInitialPasswordViewModel>(true);
                            return;
                        }
                        // Any existing root view model drops its message subscriptions before a
                        // new main page is built, so only the new one receives messages.
                        if (RootViewModel.Current != null)
                            RootViewModel.Current.UnregisterMessages();
                        NavigationService.PushToMain<RootViewModel>(false);
                    }
                    catch (WebServiceException e)
                    {
                        DialogService.HideLoading();
                        DialogService.ShowError(e.Message);
                    }
                }, 1000));
            }
        }

        public ICommand ForgetPasswordCommand
        {
            get
            {
                return forgetPasswordCommand ?? (forgetPasswordCommand = new Command(async () =>
                {
                    await NavigationService.PushAsync<ForgetPasswordViewModel>(true);
                }, 1000));
            }
        }

        public ICommand GotoRegisterCommand
        {
            get
            {
                return gotoRegisterCommand ?? (gotoRegisterCommand = new Command(async () =>
                {
                    await NavigationService.PushAsync<RegisterViewModel>(true);
                }, 1000));
            }
        }
    }
}
