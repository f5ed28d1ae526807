/*
 * Backs the doctor settings screen: it sets the page title and exposes three commands that push
 * the change-password, about-us and global chat setting view models. Each command is created on
 * first read and cached, so every binding gets the same instance.
 */
using PostOp.Shared.Messages;
using Mirolor.XCore;
using Mirolor.XCore.Mvvm;
using Mirolor.XCore.Services;
using System;
using System.Windows.Input;

namespace PostOp.Shared.ViewModels.Doctors
{
    public class SettingViewModel : BaseViewModel
    {
        /// <summary>
        /// Backing fields for the cached commands; each stays null until its property is first
        /// read.
        /// </summary>
        private ICommand navigateToChangePwdCommand;

        private ICommand navigateToAboutUsCommand;

        private ICommand settingChatCommand;

        public ICommand NavigateToChangePwdCommand
        {
            get
            {
                if (this.navigateToChangePwdCommand == null)
                {
                    // The command parameter is ignored, and the push runs in an async delegate, so
                    // the navigation is awaited there rather than by the caller.
                    this.navigateToChangePwdCommand = new Command(async delegate (object t)
                    {
                        await this.NavigationService.PushAsync<ChangePasswordViewModel>(true);
                    }, 1000);
                }
                return this.navigateToChangePwdCommand;
            }
        }

        public ICommand NavigateToAboutUsCommand
        {
            get
            {
                if (this.navigateToAboutUsCommand == null)
                {
                    this.navigateToAboutUsCommand = new Command(async delegate (object t)
                    {
                        await this.NavigationService.PushAsync<AboutUsViewModel>(true);
                    }, 1000);
                }
                return this.navigateToAboutUsCommand;
            }
        }

        public ICommand SettingChatCommand
        {
            get
            {
                if (this.settingChatCommand == null)
                {
                    this.settingChatCommand = new Command(async delegate (object t)
                    {
                        await this.NavigationService.PushAsync<GlobalChatSettingViewModel>(true);
                    }, 1000);
                }
                return this.settingChatCommand;
            }
        }

        public SettingViewModel()
        {
            base.Title = "设置";
        }

        /// <summary>
        /// Only forwards to the base Init, and the argument is not used here.
        /// </summary>
        public override void Init<TArg>(TArg arg)
        {
            base.Init<TArg>(arg);
        }
    }
}
