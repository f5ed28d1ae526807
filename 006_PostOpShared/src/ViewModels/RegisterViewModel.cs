/*
 * Collects the registration fields, gets a verification code for the mobile number and creates the
 * account, choosing the doctor or patient service by the app type each time. GetCodeCommand asks
 * for a code and then runs a 60-second countdown through CodeWaitSeconds, which also drives the
 * code button's text and enablement. RegisterCommand checks the fields in a fixed order and stops
 * at the first failing one with a toast. It then registers, stores the new user as the current
 * user, binds push to its id and opens the next setup page.
 */
using System;
using System.Threading.Tasks;
using System.Windows.Input;
using Mirolor.XCore;
using Mirolor.XCore.Mvvm;
using PostOp.Shared.Models;
using PostOp.Shared.Services;

namespace PostOp.Shared.ViewModels
{
    /// <summary>
    /// Registration of both apps: mobile number, the verification code sent to it, name and
    /// password, and the accepted agreement. The doctor app (AppType 0) registers through the
    /// doctor service, the patient app through the patient service; the new user then goes on
    /// through the root page.
    /// </summary>
    public class RegisterViewModel : BaseViewModel
    {
        /// <summary>
        /// Length of the countdown, in seconds, after a code has been sent.
        /// </summary>
        const int CodeWaitTotal = 60;

        string mobile;
        string randCode;
        string userName;
        string password;
        /// <summary>
        /// Starts accepted, so registration is blocked only if the user unticks it.
        /// </summary>
        bool agreement = true;
        int codeWaitSeconds;
        ICommand getCodeCommand;
        ICommand registerCommand;
        ICommand agreementCommand;
        ICommand showAgreementCommand;

        public RegisterViewModel()
        {
            Title = "注册";
        }

        protected virtual IContextService ContextService
        {
            get { return ObjectContainer.Resolve<IContextService>(); }
        }

        bool IsDoctorApp
        {
            get { return ContextService.AppType == 0; }
        }

        public string Mobile
        {
            get { return mobile; }
            set
            {
                // Ordinal comparison: a change in letter case alone still notifies.
                if (string.Equals(mobile, value, StringComparison.Ordinal))
                    return;
                mobile = value;
                OnPropertyChanged("Mobile");
            }
        }

        public string RandCode
        {
            get { return randCode; }
            set
            {
                if (string.Equals(randCode, value, StringComparison.Ordinal))
                    return;
                randCode = value;
                OnPropertyChanged("RandCode");
            }
        }

        public string UserName
        {
            get { return userName; }
            set
            {
                if (string.Equals(userName, value, StringComparison.Ordinal))
                    return;
                userName = value;
                OnPropertyChanged("UserName");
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

        /// <summary>
        /// The user accepts the registration agreement; the page greys the finish button without it.
        /// </summary>
        public bool Agreement
        {
            get { return agreement; }
            set
            {
                if (agreement == value)
                    return;
                agreement = value;
                OnPropertyChanged("Agreement");
            }
        }

        /// <summary>
        /// Seconds until another code may be asked for; 0 when it may.
        /// </summary>
        public int CodeWaitSeconds
        {
            get { return codeWaitSeconds; }
            set
            {
                if (codeWaitSeconds == value)
                    return;
                codeWaitSeconds = value;
                OnPropertyChanged("CodeWaitSeconds");
                // CodeButtonText and CanGetCode are computed from this value, so they are
                // announced with it.
                OnPropertyChanged("CodeButtonText");
                OnPropertyChanged("CanGetCode");
            }
        }

        public bool CanGetCode
        {
            get { return CodeWaitSeconds == 0; }
        }

        public string CodeButtonText
        {
            get { return CodeWaitSeconds == 0 ? "获取验证码" : CodeWaitSeconds + "秒后重发"; }
        }

        public ICommand GetCodeCommand
        {
            get
            {
                return getCodeCommand ?? (getCodeCommand = new Command(async () =>
                {
                    // A tap during the countdown does nothing, so no second countdown can start.
                    if (!CanGetCode)
                        return;
                    // Only the trimmed length is checked, so any 11 characters pass; the trimmed
                    // value is what goes to the server.
                    if (string.IsNullOrWhiteSpace(Mobile) || Mobile.Trim().Length != 11)
                    {
                        DialogService.Toast("请输入正确的手机号");
                        return;
                    }
                    try
                    {
                        if (IsDoctorApp)
                            await ObjectContainer.Resolve<IDoctorBaseService>().GetRegCodeAsync(Mobile.Trim());
                        else
                            await ObjectContainer.Resolve<IPatientBaseService>().GetRegCodeAsync(Mobile.Trim());
                        DialogService.Toast("验证码已发送");
                        // Runs only after the send succeeded. The command's task stays pending for
                        // the whole countdown.
                        await CountDownAsync();
                    }
                    catch (WebServiceException e)
                    {
                        // A failed send leaves CodeWaitSeconds at 0, so the user may ask again at
                        // once.
                        DialogService.ShowError(e.Message);
                    }
                }, 1000));
            }
        }

        async Task CountDownAsync()
        {
            // Sixty one-second delays take the value from 60 down to 0. Each decrement goes
            // through the setter, so the button text updates every second and the button comes
            // back at 0.
            CodeWaitSeconds = CodeWaitTotal;
            while (CodeWaitSeconds > 0)
            {
                await Task.Delay(1000);
                CodeWaitSeconds--;
            }
        }

        public ICommand AgreementCommand
        {
            get
            {
                return agreementCommand ?? (agreementCommand = new Command(() =>
                {
                    // Toggles the same flag that RegisterCommand checks first, so unticking blocks
                    // registration even if the button is tapped.
                    Agreement = !Agreement;
                }));
            }
        }

        public ICommand ShowAgreementCommand
        {
            get
            {
                return showAgreementCommand ?? (showAgreementCommand = new Command(async () =>
                {
                    // Each app opens its own agreement page by a site-relative path.
                    if (IsDoctorApp)
                        await NavigationService.PushAsync<HtmlViewModel, string, string>("注册协议", "/m/doctorRegister.html");
                    else
                        await NavigationService.PushAsync<HtmlViewModel, string, string>("注册协议", "/m/patientRegister.html");
                }, 1000));
            }
        }

        public ICommand RegisterCommand
        {
            get
            {
                return registerCommand ?? (registerCommand = new Command(async () =>
                {
                    // The checks run in this order: agreement, mobile, code, name, password. Only
                    // the first failure is reported.
                    if (!Agreement)
                    {
                        DialogService.Toast("请阅读并同意注册协议");
                        return;
                    }
                    if (string.IsNullOrWhiteSpace(Mobile) || Mobile.Trim().Length != 11)
                    {
                        DialogService.Toast("请输入正确的手机号");
                        return;
                    }
                    if (string.IsNullOrWhiteSpace(RandCode))
                    {
                        DialogService.Toast("请输入验证码");
                        return;
                    }
                    if (string.IsNullOrWhiteSpace(UserName))
                    {
                        DialogService.Toast("请输入姓名");
                        return;
                    }
                    // The password is checked and sent untrimmed, unlike the other fields; none at
                    // all, or fewer than 6 characters, is refused.
                    if (string.IsNullOrEmpty(Password) || Password.Length < 6)
                    {
                        DialogService.Toast("密码至少6位");
                        return;
                    }
                    // The loading indicator is hidden both on success, before the null check, and
                    // on WebServiceException. Other exception types are not caught here.
                    DialogService.ShowLoading("注册中");
                    try
                    {
                        User user;
                        // Both services take mobile, password, name and code in that order, with
                        // every field but the password trimmed.
                        if (IsDoctorApp)
                            user = await ObjectContainer.Resolve<IDoctorBaseService>().RegisterAsync(Mobile.Trim(), Password, UserName.Trim(), RandCode.Trim());
                        else
                            user = await ObjectContainer.Resolve<IPatientBaseService>().RegisterUserAsync(Mobile.Trim(), Password, UserName.Trim(), RandCode.Trim());
                        DialogService.HideLoading();
                        if (user == null)
                        {
                            DialogService.ShowError("注册失败");
                            return;
                        }
                        // Stored before navigating, so the next page sees the new user.
                        ContextService.CurrentUser = user;
                        // The push alias is the user id as text. The null-conditional skips it
                        // when the container gives no push service.
                        ObjectContainer.Resolve<Mirolor.XCore.Services.IPushService>()?.SetAlias(user.Id.ToString());
                        DialogService.ShowSuccess("注册成功");
                        // A new doctor fills in the e-card first, a new patient the personal details;
                        // completing them enters the app.
                        if (IsDoctorApp)
                            await NavigationService.PushAsync<ECardViewModel>(true);
                        else
                            await NavigationService.PushAsync<Patients.CompletePersonalViewModel>(true);
                    }
                    catch (WebServiceException e)
                    {
                        DialogService.HideLoading();
                        DialogService.ShowError(e.Message);
                    }
                }, 1000));
            }
        }
    }
}
