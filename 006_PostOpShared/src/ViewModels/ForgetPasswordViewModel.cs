/*
 * Runs the two-step password reset: GetCodeCommand asks the server to send a code for the entered
 * mobile number, and ResetCommand sends that number, the code and the new password. The two
 * commands share only the three bound fields; the server links the code to the number. Each
 * command checks its input first and returns after a toast if a check fails. A WebServiceException
 * thrown by the service becomes an error dialog. On success, the reset page is popped off the
 * navigation stack.
 */
using System;
using System.Windows.Input;
using Mirolor.XCore;
using Mirolor.XCore.Mvvm;
using PostOp.Shared.Services;

namespace PostOp.Shared.ViewModels
{
    /// <summary>
    /// Password reset of both apps: a code sent to the mobile number, then a new password. The
    /// doctor app (AppType 0) resets through the doctor service, the patient app through the
    /// patient service; the user then signs in again on the login page.
    /// </summary>
    public class ForgetPasswordViewModel : BaseViewModel
    {
        string mobile;
        string randCode;
        string newPassword;
        ICommand getCodeCommand;
        ICommand resetCommand;

        public ForgetPasswordViewModel()
        {
            Title = "找回密码";
        }

        /// <summary>
        /// Resolved on every read rather than cached. It is virtual so a subclass can supply its
        /// own context.
        /// </summary>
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

        public string NewPassword
        {
            get { return newPassword; }
            set
            {
                if (string.Equals(newPassword, value, StringComparison.Ordinal))
                    return;
                newPassword = value;
                OnPropertyChanged("NewPassword");
            }
        }

        /// <summary>
        /// A shared check for both commands. It accepts a number that is exactly 11 characters once
        /// trimmed, so a 10-character entry fails, while " " plus 11 characters passes. A failing
        /// number gets a toast and returns false.
        /// </summary>
        bool MobileIsValid()
        {
            if (string.IsNullOrWhiteSpace(Mobile) || Mobile.Trim().Length != 11)
            {
                DialogService.Toast("请输入正确的手机号");
                return false;
            }
            return true;
        }

        public ICommand GetCodeCommand
        {
            get
            {
                // Built once on first read and then reused, so the view keeps binding to the same
                // command instance.
                return getCodeCommand ?? (getCodeCommand = new Command(async () =>
                {
                    if (!MobileIsValid())
                        return;
                    try
                    {
                        // The number is sent trimmed, the same way ResetCommand sends it, so both
                        // calls name the same account.
                        if (IsDoctorApp)
                            await ObjectContainer.Resolve<IDoctorBaseService>().GetResetPasswordCodeAsync(Mobile.Trim());
                        else
                            await ObjectContainer.Resolve<IPatientBaseService>().GetResetPasswordCodeAsync(Mobile.Trim());
                        DialogService.Toast("验证码已发送");
                    }
                    catch (WebServiceException e)
                    {
                        DialogService.ShowError(e.Message);
                    }
                }, 1000));
            }
        }

        public ICommand ResetCommand
        {
            get
            {
                return resetCommand ?? (resetCommand = new Command(async () =>
                {
                    if (!MobileIsValid())
                        return;
                    // The checks run in a fixed order: number, then code, then password. Only the
                    // first failing check is reported.
                    if (string.IsNullOrWhiteSpace(RandCode))
                    {
                        DialogService.Toast("请输入验证码");
                        return;
                    }
                    // The length is counted without trimming, so six spaces pass. The password is
                    // sent as typed, while the number and the code are trimmed.
                    if (string.IsNullOrEmpty(NewPassword) || NewPassword.Length < 6)
                    {
                        DialogService.Toast("密码至少6位");
                        return;
                    }
                    DialogService.ShowLoading("正在提交");
                    try
                    {
                        if (IsDoctorApp)
                            await ObjectContainer.Resolve<IDoctorBaseService>().ResetPasswordAsync(Mobile.Trim(), NewPassword, RandCode.Trim());
                        else
                            await ObjectContainer.Resolve<IPatientBaseService>().ResetPasswordAsync(Mobile.Trim(), NewPassword, RandCode.Trim());
                        // Loading is hidden before the success dialog so the two are not shown
                        // together.
                        DialogService.HideLoading();
                        DialogService.ShowSuccess("密码已重置，请重新登录");
                        // Runs only after the reset call succeeded; on a WebServiceException the
                        // page stays open with its input kept.
                        await NavigationService.PopAsync();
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
