using System.Collections.Generic;
using System.Windows.Input;
using Mirolor.XCore;
using Mirolor.XCore.Mvvm;
using Mirolor.XCore.Services;
using PostOp.Shared.Services;

namespace PostOp.Shared.ViewModels.Doctors
{
    /// <summary>
    /// The doctor's chat settings: the one switch that turns message reminders off (disturb) for
    /// all chat groups. The muted groups the server reports are handed to the IM service, which
    /// rings for no message of theirs.
    /// </summary>
    public class GlobalChatSettingViewModel : BaseViewModel
    {
        bool isDisturb;
        bool isLoading;
        ICommand disturbSwitchCommand;

        public GlobalChatSettingViewModel()
        {
            Title = "聊天设置";
        }

        protected virtual IDoctorChatService ChatService
        {
            get { return ObjectContainer.Resolve<IDoctorChatService>(); }
        }

        /// <summary>
        /// Reminders are off for the chat groups.
        /// </summary>
        public bool IsDisturb
        {
            get { return isDisturb; }
            set
            {
                if (isDisturb == value)
                    return;
                isDisturb = value;
                OnPropertyChanged("IsDisturb");
            }
        }

        public override async void OnViewAppearing()
        {
            base.OnViewAppearing();
            if (!IsFirstAppear)
                return;
            isLoading = true;
            try
            {
                var disturbList = await ChatService.GetDisturbListAsync();
                ApplyDisturbList(disturbList);
                IsDisturb = disturbList != null && disturbList.Count > 0;
            }
            catch (WebServiceException e)
            {
                DialogService.ShowError(e.Message);
            }
            finally
            {
                isLoading = false;
                IsFirstAppear = false;
            }
        }

        /// <summary>
        /// Run by the page when the switch toggles; the switch is bound to IsDisturb, so the new
        /// state is read from there. Setting the switch from the loaded state sends nothing.
        /// </summary>
        public ICommand DisturbSwitchCommand
        {
            get
            {
                return disturbSwitchCommand ?? (disturbSwitchCommand = new Command(async () =>
                {
                    if (isLoading)
                        return;
                    try
                    {
                        await ChatService.UpdateDisturbAllAsync(IsDisturb ? 1 : 0);
                        ApplyDisturbList(await ChatService.GetDisturbListAsync());
                    }
                    catch (WebServiceException e)
                    {
                        DialogService.ShowError(e.Message);
                    }
                }));
            }
        }

        static void ApplyDisturbList(List<string> disturbList)
        {
            var imService = ObjectContainer.Resolve<IIMService>();
            if (imService != null)
                imService.NoSoundSessions = disturbList ?? new List<string>();
        }
    }
}
