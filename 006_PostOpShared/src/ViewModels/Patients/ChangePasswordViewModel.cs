/*
 * Backs a change-password page. Three bindable text fields hold the old, new and confirmation
 * entries. SaveOrUpdateCommand checks them in order and stops at the first failing rule with a
 * toast. Only when all checks pass does it show a loading indicator and send the old and new
 * passwords to the doctor service. The returned string then either raises an alert and keeps the
 * page open, or is toasted before the page is popped.
 */
using System;
using System.Windows.Input;

namespace PostOp.Shared.ViewModels.Patients
{
    /// <summary>
    /// 医生修改密码
    /// </summary>
    public class ChangePasswordViewModel : Mirolor.XCore.Mvvm.BaseViewModel
    {
        public ChangePasswordViewModel()
        {
            this.Title = "修改密码";
        }

        /// <summary>
        /// 旧密码
        /// </summary>
        private string oldPassword;
        public virtual string OldPassword
        {
            get
            {
                return this.oldPassword;
            }
            set
            {
                // The comparison is ordinal, so a change in letter case counts as a new value and
                // raises a notification.
                if (string.Equals(this.oldPassword, value, StringComparison.Ordinal))
                {
                    return;
                }
                this.oldPassword = value;
                this.OnPropertyChanged("OldPassword");
            }
        }
        /// <summary>
        /// 新密码
        /// </summary>
        private string newPassword;
        public virtual string NewPassword
        {
            get
            {
                return this.newPassword;
            }
            set
            {
                if (string.Equals(this.newPassword, value, StringComparison.Ordinal))
                {
                    return;
                }
                this.newPassword = value;
                this.OnPropertyChanged("NewPassword");
            }
        }
        /// <summary>
        /// 确认新密码
        /// </summary>
        private string confirmPassword;
        public virtual string ConfirmPassword
        {
            get
            {
                return this.confirmPassword;
            }
            set
            {
                if (string.Equals(this.confirmPassword, value, StringComparison.Ordinal))
                {
                    return;
                }
                this.confirmPassword = value;
                this.OnPropertyChanged("ConfirmPassword");
            }
        }

        private Services.IDoctorBaseService doctorBaseService;
        protected virtual Services.IDoctorBaseService DoctorBaseService
        {
            // The field stays null unless the private setter is used, so each read resolves the
            // service again from the object container.
            get { return this.doctorBaseService ?? Mirolor.XCore.ObjectContainer.Resolve<Services.IDoctorBaseService>(); }
            private set
            {
                if (this.doctorBaseService == value)
                {
                    return;
                }
                this.doctorBaseService = value;
                this.OnPropertyChanged("DoctorBaseService");
            }
        }


        public ICommand SaveOrUpdateCommand
        {
            get
            {
                // A new Command is built on every read of this property.
                return new Command(async t =>
                {

                    // IsNullOrWhiteSpace rejects null, "" and text of only spaces, such as "   ".
                    if (string.IsNullOrWhiteSpace(this.OldPassword))
                    {
                        this.DialogService.Toast("原密码不能为空");
                        return;
                    }
                    if (string.IsNullOrWhiteSpace(this.NewPassword))
                    {
                        this.DialogService.Toast("新密码不能为空");
                        return;
                    }
                    // Both bounds are inclusive: lengths 6 and 16 pass, while 5 and 17 fail.
                    // Length counts UTF-16 characters, spaces included.
                    if (this.NewPassword.Length < 6 || this.NewPassword.Length > 16)
                    {

                        this.DialogService.Toast("新密码长度为6-16位，请重新输入");
                        return;
                    }
                    // This runs only after the length check, so a mismatch is reported only for a
                    // new password of valid length. A null ConfirmPassword never equals a
                    // non-empty new password.
                    if (this.NewPassword != this.ConfirmPassword)
                    {

                        this.DialogService.Toast("两次输入密码不一致");
                        return;
                    }

                    try
                    {
                        // This is reached only after every local check passes, so invalid input
                        // never reaches the service.
                        this.DialogService.ShowLoading("正在提交");
                        var result = await this.DoctorBaseService.ChangePasswordAsync(this.OldPassword, this.NewPassword);

                        // The service reports a wrong old password through its returned text, not
                        // an exception, so the string has to match exactly; any other result
                        // counts as success: it is shown and the page is popped.
                        if (result.Equals("原始密码错误"))
                        {
                            this.DialogService.Alert("原始密码错误","提示","确认");
                            return;
                        }
                        // The service's own message is shown as the success notice before the page
                        // is popped.
                        this.DialogService.Toast(result);
                        await this.NavigationService.PopAsync();

                    }
                    catch (Exception e)
                    {
                        // An exception from the service call or from popping the page is reported
                        // only as a toast of its message, and the page stays open.
                        this.DialogService.Toast(e.Message);
                    }
                }, 1000);
            }
        }
    }
}
