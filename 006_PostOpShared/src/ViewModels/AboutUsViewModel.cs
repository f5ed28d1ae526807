/*
 * Backs an About Us screen: it shows the app version, checks for updates, opens agreement and
 * privacy pages, opens settings and feedback pages, and offers call options. OnViewAppearing
 * copies the version from the context service into CurrentVersion. The update check runs from
 * UpdateCommand, asks the common service about the current version, and drives dialogs from the
 * answer. Each service is resolved from ObjectContainer when it is read. Each command is created
 * on first read and then reused, so bindings always get the same instance.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Input;
using Mirolor.XCore;
using Mirolor.XCore.Mvvm;
using Mirolor.XCore.Services;
using PostOp.Shared.Services;
using System.Threading.Tasks;
using PostOp.Shared.Models;
using PostOp.Shared.ViewModels.Doctors;

namespace PostOp.Shared.ViewModels
{
    public class AboutUsViewModel : BaseViewModel
    {
        IPickerDialogService pickerService;

        /// <summary>
        /// Resolved on the first read and stored in the backing field, so later reads return that
        /// same instance.
        /// </summary>
        protected virtual IPickerDialogService PickerService
        {
            get
            {
                return pickerService ?? (pickerService = ObjectContainer.Resolve<IPickerDialogService>());
            }
        }

        IContextService contextService;
        /// <summary>
        /// While no instance has been assigned, every read resolves from ObjectContainer again,
        /// because the getter does not store the result. Assigning an instance overrides
        /// resolution, and a change is raised only when the reference differs.
        /// </summary>
        protected virtual IContextService ContextService
        {
            get
            {
                return contextService ?? ObjectContainer.Resolve<IContextService>();
            }
            set
            {
                if (contextService == value)
                {
                    return;
                }
                contextService = value;
                OnPropertyChanged();
            }
        }

        IDeviceService deviceService;
        /// <summary>
        /// Same pattern as ContextService: it resolves on every read until an instance is set, and
        /// setting the same reference does nothing.
        /// </summary>
        protected virtual IDeviceService DeviceService
        {
            get
            {
                return deviceService ?? ObjectContainer.Resolve<IDeviceService>();
            }
            set
            {
                if (deviceService == value)
                {
                    return;
                }
                deviceService = value;
                OnPropertyChanged();
            }
        }
        ICommonService commonService3;
        /// <summary>
        /// Same lazy-resolve-or-override pattern. CheckAppUpdate uses it to reach the update
        /// endpoint.
        /// </summary>
        protected virtual ICommonService CommonService3
        {
            get
            {
                return commonService3 ?? ObjectContainer.Resolve<ICommonService>();
            }
            set
            {
                if (commonService3 == value)
                {
                    return;
                }
                commonService3 = value;
                OnPropertyChanged();
            }
        }

        public AboutUsViewModel()
        {
            Title = "关于我们";
            // Both picker lists start empty rather than null, so bindings see a list from the
            // beginning.
            list1 = new List<PickerData>();
            list2 = new List<PickerData>();
        }

        public override void OnViewAppearing()
        {
            base.OnViewAppearing();
            // The version is read again each time the view appears, rather than once in the
            // constructor.
            CurrentVersion = ContextService.AppVersion;
        }

        /// <summary>
        /// Returns the service's update info, with IsAccept set only if the user chose to open the
        /// download here. It returns null when the service returned nothing. If the service call
        /// throws WebServiceException, the error message is shown as a toast and null is returned.
        /// isShowMessage only controls the "already latest" toast when no update applies.
        /// </summary>
        public async Task<AppUpdateInformation> CheckAppUpdate(bool isShowMessage = false)
        {
            DialogService.ShowLoading();
            AppUpdateInformation appUpdateInformation = null;
            try
            {
                appUpdateInformation = await CommonService3.CheckAppUpdateAsync(ContextService.AppVersion);
                DialogService.HideLoading();
                if (appUpdateInformation != null)
                {
                    // IsAccept is reset first, so whatever value the service sent cannot leak
                    // through. The caller sees true only after a download link was opened below.
                    appUpdateInformation.IsAccept = false;
                }

                // An update is offered only when the info exists and has a non-empty DownloadUrl.
                // Otherwise the result counts as "no update".
                if (appUpdateInformation != null && !string.IsNullOrEmpty(appUpdateInformation.DownloadUrl))
                {
                    // Release notes are separated by "|" and each part becomes its own line. For
                    // example, "Fix A||Fix B|" splits into "Fix A" and "Fix B" because empty
                    // entries are dropped, and it is joined as "Fix A\r\nFix B".
                    var spilt = appUpdateInformation.ReleaseNote.Split(new string[] { "|" }, StringSplitOptions.RemoveEmptyEntries);
                    string alertStr = string.Join("\r\n", spilt);
                    // A forced update shows a one-button alert, so the download link is opened
                    // once the alert's await completes, with no option to decline.
                    if (appUpdateInformation.IsForceUpdate)
                    {
                        await DialogService.AlertAsync(alertStr, "新版本有重要更新", "马上升级");
                        DeviceService.OpenUri(new Uri(appUpdateInformation.DownloadUrl));
                        appUpdateInformation.IsAccept = true;
                    }
                    else
                    {
                        // An optional update asks for confirmation. Declining leaves IsAccept
                        // false and opens nothing.
                        bool isAccept = await DialogService.ConfirmAsync(alertStr, "新版本更新", "马上升级", "忽略");
                        if (isAccept)
                        {
                            DeviceService.OpenUri(new Uri(appUpdateInformation.DownloadUrl));
                            appUpdateInformation.IsAccept = true;
                        }
                    }
                }
                else
                {
                    // Manual checks pass true here, so the user sees the up-to-date toast. Callers
                    // that pass the default false stay silent.
                    if (isShowMessage)
                    {
                        DialogService.Toast("您已经是最新版本", 3);
                    }
                }
            }
            catch (WebServiceException e)
            {
                DialogService.Toast(e.Message, 3);
            }
            return appUpdateInformation;
        }

        string currentVersion;

        public string CurrentVersion
        {
            get { return currentVersion; }
            set
            {
                // The comparison ignores case, so "1.0-Beta" replacing "1.0-beta" raises no change
                // notification.
                if (string.Equals(currentVersion, value, StringComparison.OrdinalIgnoreCase))
                {
                    return;
                }
                currentVersion = value;
                OnPropertyChanged();
            }
        }

        List<PickerData> list1Items;

        /// <summary>
        /// The setter raises a change only when a different list instance is assigned. Adding items
        /// to the existing list raises nothing.
        /// </summary>
        public List<PickerData> list1
        {
            get { return list1Items; }
            set
            {
                if (list1Items == value)
                {
                    return;
                }
                list1Items = value;
                OnPropertyChanged();
            }
        }

        List<PickerData> list2Items;

        public List<PickerData> list2
        {
            get { return list2Items; }
            set
            {
                if (list2Items == value)
                {
                    return;
                }
                list2Items = value;
                OnPropertyChanged();
            }
        }

        ICommand starsCommand;

        public ICommand StarsCommand
        {
            get
            {
                // Shows a "feature not open yet" toast and does nothing else.
                return starsCommand ?? (starsCommand = new Command((t) =>
                {
                    DialogService.Toast("暂未开放此功能");
                }, 1000));
            }
        }

        ICommand settingChatCommand;

        public ICommand SettingChatCommand
        {
            get
            {
                // Opens the global chat settings page. The true argument is passed through to the
                // navigation service.
                return settingChatCommand ?? (settingChatCommand = new Command(async (t) =>
                {
                   await NavigationService.PushAsync<GlobalChatSettingViewModel>(true);
                }, 1000));
            }
        }

        int defaultCountValue;

        /// <summary>
        /// A private property that raises a change when its value differs. In the shown code it is
        /// only set by UpdateCommand.
        /// </summary>
        int defaultcount
        {
            get { return defaultCountValue; }
            set
            {
                if (defaultCountValue == value)
                {
                    return;
                }
                defaultCountValue = value;
                OnPropertyChanged();
            }
        }

        ICommand updateCommand;

        public ICommand UpdateCommand
        {
            get
            {
                return updateCommand ?? (updateCommand = new Command(async (t) =>
                {
                    // Sets the counter to 1 before the check. Setting it again when it is already
                    // 1 raises no notification.
                    defaultcount = 1;

                    // Passes true so the user gets feedback even when no update is found.
                    AppUpdateInformation appUpdateInformation = await CheckAppUpdate(true);

                }, 1000));
            }
        }

        ICommand regAgreementCommand;

        public ICommand RegAgreementCommand
        {
            get
            {
                return regAgreementCommand ?? (regAgreementCommand = new Command(async (t) =>
                {
                    // AppType 0 opens the doctor registration page. Any other value opens the
                    // patient page. The title string is the page heading.
                    if (ContextService.AppType == 0)
                        await NavigationService.PushAsync<HtmlViewModel, string, string>("注册协议", "/m/doctorRegister.html");
                    else
                        await NavigationService.PushAsync<HtmlViewModel, string, string>("注册协议", "/m/patientRegister.html");

                }, 1000));
            }
        }

        ICommand privacyCommand;

        public ICommand PrivacyCommand
        {
            get
            {
                return privacyCommand ?? (privacyCommand = new Command(async (t) =>
                {
                    // Same AppType split as RegAgreementCommand, but for the privacy policy pages.
                    if (ContextService.AppType == 0)
                        await NavigationService.PushAsync<HtmlViewModel, string, string>("隐私政策", "/m/doctor/privacy.html");
                    else
                        await NavigationService.PushAsync<HtmlViewModel, string, string>("隐私政策", "/m/patient/privacy.html");

                }, 1000));
            }
        }

        ICommand contactUsCommand;

        public ICommand ContactUsCommand
        {
            get
            {
                return contactUsCommand ?? (contactUsCommand = new Command((t) =>
                {
                    // The sheet is built from this list, so each string added here becomes one
                    // entry with the same call handler.
                    List<string> list = new List<string>();
                    list.Add("呼叫400-555-010");

                    ActionSheetConfig config = new ActionSheetConfig()
                    .SetTitle("工作时间：9:00—20:00")
                    .SetCancel("取消");

                    foreach (var s in list)
                    {
                        // The phone service is resolved when the entry is tapped, not when the
                        // sheet is built. Dialing happens only after the confirm dialog returns
                        // true.
                        config = config.Add(s, async () =>
                        {
                            var phone = ObjectContainer.Resolve<IPhoneService>();
                            var isCall = await DialogService.ConfirmAsync("呼叫400-555-0100", string.Empty, "拨打", "取消");
                            if (isCall)
                            {
                                phone.DialNumber("4005550100");
                            }
                        });
                    }
                    DialogService.ActionSheet(config);
                }, 1000));
            }
        }

        ICommand contactUsPatientCommand;

        public ICommand ContactUsPatientCommand
        {
            get
            {
                // Both sheet entries run the same confirm-then-dial handler. The cancel button is
                // set last in the fluent chain.
                return contactUsPatientCommand ?? (contactUsPatientCommand = new Command((t) =>
                {
                    List<string> list = new List<string>();
                    list.Add("联系App客服");
                    list.Add("呼叫400-555-0100");
                    ActionSheetConfig config = new ActionSheetConfig()
                    .SetTitle("工作时间：9:00—20:00")
                    .Add("呼叫App客服", async () =>
                    {
                        var phone = ObjectContainer.Resolve<IPhoneService>();
                        var isCall = await DialogService.ConfirmAsync("呼叫400-555-0100", string.Empty, "拨打", "取消");
                        if (isCall)
                        {
                            phone.DialNumber("4005550100");
                        }
                    })
                    .Add("呼叫400-555-010", async () =>
                    {
                        var phone = ObjectContainer.Resolve<IPhoneService>();
                        var isCall = await DialogService.ConfirmAsync("呼叫400-555-0100", string.Empty, "拨打", "取消");
                        if (isCall)
                        {
                            phone.DialNumber("4005550100");
                        }
                    })
                    .SetCancel("取消");
                    DialogService.ActionSheet(config);
                }, 1000));
            }
        }

        ICommand commentCommand;

        public ICommand CommentCommand
        {
            get
            {
                return commentCommand ?? (commentCommand = new Command( async(t) =>
                {
                    // Opens the feedback page. Like the other commands, it is created once and
                    // reused.
                    await NavigationService.PushAsync<SuggestionViewModel>(true);
                }, 1000));
            }
        }
    }
}
