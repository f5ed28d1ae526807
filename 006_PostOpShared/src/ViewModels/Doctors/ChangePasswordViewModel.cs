/*
 * Collects the old, new and confirmation passwords through bound properties and submits a password
 * change through the doctor service when the save command runs. The command checks the inputs in
 * order and toasts a message at the first failure. If all checks pass, it shows a loading
 * indicator, awaits the service, toasts the message the service returns and pops the page. If any
 * of these steps throws, the exception's message is toasted instead.
 */
using System;
using Mirolor.XCore.Mvvm;
using Mirolor.XCore;
using PostOp.Shared.Services;
using System.Windows.Input;

namespace PostOp.Shared.ViewModels.Doctors
{
	public class ChangePasswordViewModel : BaseViewModel
	{
		string oldPassword;
		string newPassword;
		string confirmPassword;

		public ChangePasswordViewModel ()
		{
			Title = "修改密码";
		}

		public virtual string OldPassword {
			get {
				return oldPassword;
			}
			set {
				// Equal values are compared ordinally and ignored, so no change notification fires
				// for unchanged text.
				if (string.Equals(oldPassword, value, StringComparison.Ordinal))
				{
					return;
				}
				oldPassword = value;
				OnPropertyChanged("OldPassword");
			}
		}

		public virtual string NewPassword {
			get {
				return newPassword;
			}
			set {
				if (string.Equals(newPassword, value, StringComparison.Ordinal))
				{
					return;
				}
				newPassword = value;
				OnPropertyChanged("NewPassword");
			}
		}

		public virtual string ConfirmPassword {
			get {
				return confirmPassword;
			}
			set {
				if (string.Equals(confirmPassword, value, StringComparison.Ordinal))
				{
					return;
				}
				confirmPassword = value;
				OnPropertyChanged("ConfirmPassword");
			}
		}

		IDoctorBaseService doctorBaseService;

		protected virtual IDoctorBaseService DoctorBaseService
		{
			get {
				if (this.doctorBaseService != null)
					return this.doctorBaseService;
				// The resolved service is not stored, so each read without an injected field
				// resolves again.
				return ObjectContainer.Resolve<IDoctorBaseService>();
			}
			private set {
				if (this.doctorBaseService == value)
				{
					return;
				}
				doctorBaseService = value;
				OnPropertyChanged("DoctorBaseService");
			}
		}

		public ICommand SaveOrUpdateCommand
		{
			get
			{
				return new BaseViewModel.Command (async t => {
					if (string.IsNullOrWhiteSpace(OldPassword)) {
						DialogService.Toast ("旧密码不能为空");
						return;
					}
					if (string.IsNullOrWhiteSpace(NewPassword)) {
						DialogService.Toast ("新密码不能为空");
						return;
					}
					// With the whitespace checks above, lengths 6 to 16 pass; for example, 5 or 17
					// characters are rejected.
					if (NewPassword.Length < 6 || NewPassword.Length > 16) {
						DialogService.Toast ("新密码长度为6-16位，请重新输入");
						return;
					}
					// The comparison is ordinal, so a null ConfirmPassword never matches a
					// non-empty new password.
					if (NewPassword != ConfirmPassword) {
						DialogService.Toast ("两次输入的新密码不一致");
						return;
					}
					try {
						DialogService.ShowLoading("正在提交");
						var hintMessage = await DoctorBaseService.ChangePasswordAsync(OldPassword,NewPassword);
						DialogService.Toast(hintMessage);
						// The page is left only after the service call succeeds, so a failure
						// keeps the user on it.
						await NavigationService.PopAsync();
					}
					catch (Exception e) {
						DialogService.Toast (e.Message);
					}
				}, 1000);
			}
		}
	}
}
