/*
 * Checks a new password and its confirmation, then sends it to the patient service to replace the
 * account's initial password and moves on to the main root page. Nothing is sent until all checks
 * pass, and the loading indicator is shown only from then on.
 */
using System;
using System.Windows.Input;
using Mirolor.XCore;
using Mirolor.XCore.Mvvm;
using PostOp.Shared.Services;

namespace PostOp.Shared.ViewModels.Patients
{
    /// <summary>
    /// After a first sign-in with the initial password the account was given, the patient sets a
    /// password of their own (ChangeDefaultPwd) and then goes on through the root page.
    /// </summary>
    public class SetInitialPasswordViewModel : BaseViewModel
    {
        string newPassword;
        string confirmPassword;
        ICommand saveCommand;

        public SetInitialPasswordViewModel()
        {
            Title = "设置密码";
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

        public string ConfirmPassword
        {
            get { return confirmPassword; }
            set
            {
                if (string.Equals(confirmPassword, value, StringComparison.Ordinal))
                    return;
                confirmPassword = value;
                OnPropertyChanged("ConfirmPassword");
            }
        }

        public ICommand SaveCommand
        {
            get
            {
                return saveCommand ?? (saveCommand = new Command(async () =>
                {
                    // Runs the checks in order and stops at the first failure: empty or blank,
                    // then length, then match.
                    if (string.IsNullOrWhiteSpace(NewPassword))
                    {
                        DialogService.Toast("新密码不能为空");
                        return;
                    }
                    // Length counts characters with inclusive bounds: 6 and 16 pass, 5 and 17
                    // fail; spaces count too once the text is not all blank.
                    if (NewPassword.Length < 6 || NewPassword.Length > 16)
                    {
                        DialogService.Toast("新密码长度为6-16位，请重新输入");
                        return;
                    }
                    // Ordinal comparison; a null confirmation never matches a filled password.
                    if (NewPassword != ConfirmPassword)
                    {
                        DialogService.Toast("两次输入密码不一致");
                        return;
                    }
                    DialogService.ShowLoading("正在提交");
                    try
                    {
                        await ObjectContainer.Resolve<IPatientBaseService>().ChangeDefaultPwd(NewPassword);
                        DialogService.HideLoading();
                        // The current root, when there is one, drops its message subscriptions
                        // before a new root page is pushed as main.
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
    }
}
