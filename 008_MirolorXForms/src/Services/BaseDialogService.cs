/*
 * Supplies the shared dialog behaviour on top of the page dialogs, leaving toasts, success and
 * error pictures and the loading overlay abstract. Every dialog opens on the main page of that
 * moment, and two fixed labels fill in any missing button text. The void methods queue their work
 * on the main thread, return at once and report the outcome through the config's callback, while
 * the Task methods return what the dialog returns. Progress pairs ShowLoading with a disposable
 * that calls HideLoading once.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Mirolor.XCore.Services;
using Xamarin.Forms;

namespace Mirolor.XForms.Services
{
    /// <summary>
    /// IDialogService over Xamarin.Forms' page dialogs (DisplayAlert, DisplayActionSheet,
    /// DisplayPromptAsync) on the application's main page. Toasts, result pictures and the loading
    /// overlay are the platform's: each platform's DialogService supplies them.
    /// </summary>
    public abstract class BaseDialogService : IDialogService
    {
        /// <summary>
        /// Fallback button labels, used wherever a config or argument leaves its button text null.
        /// </summary>
        const string DefaultOkText = "确定";
        const string DefaultCancelText = "取消";

        protected Page CurrentPage
        {
            // Read on every call, so each dialog appears on whatever page is the main page when it
            // opens.
            get { return Application.Current.MainPage; }
        }

        public abstract void Toast(string message, int timeoutSeconds = 3, Action onClick = null, MaskType maskType = MaskType.None, bool centered = true);

        public abstract void ShowSuccess(string message, int timeout = 3);

        public abstract void ShowError(string message, int timeout = 3);

        public abstract void ShowLoading(string title = null, MaskType? maskType = null);

        public abstract void HideLoading();

        /// <summary>
        /// Takes down the loading overlay before another overlay is shown.
        /// </summary>
        protected void HideRLoading()
        {
            HideLoading();
        }

        /// <summary>
        /// Maps this library's mask types onto the Acr.UserDialogs ones for platform subclasses.
        /// Any value without a case, None included, becomes None.
        /// </summary>
        protected Acr.UserDialogs.MaskType ConvertMaskType(MaskType maskType)
        {
            switch (maskType)
            {
                case MaskType.Clear:
                    return Acr.UserDialogs.MaskType.Clear;
                case MaskType.Black:
                    return Acr.UserDialogs.MaskType.Black;
                case MaskType.Gradient:
                    return Acr.UserDialogs.MaskType.Gradient;
                default:
                    return Acr.UserDialogs.MaskType.None;
            }
        }

        /// <summary>
        /// The entries are offered as a list; the chosen entry's command runs with its DataContext.
        /// </summary>
        public virtual void ShowDropDown(List<DropDownConfig> configs, double x = 0, double y = 0)
        {
            // x and y are not used. The list opens as an untitled action sheet queued on the main
            // thread, and this method returns before a choice is made.
            Device.BeginInvokeOnMainThread(async () => await ShowActionSheet(configs, null));
        }

        public virtual async Task ShowActionSheet(List<DropDownConfig> configs, string title)
        {
            // The only button besides the entries is the fallback cancel label. Choosing it, or
            // dismissing the sheet, gives a string or null that normally matches no entry.
            var choice = await CurrentPage.DisplayActionSheet(title, DefaultCancelText, null, configs.Select(c => c.Title).ToArray());
            // Entries are matched by title, so when two titles are equal, the first entry's
            // command runs.
            var config = configs.FirstOrDefault(c => c.Title == choice);
            // Nothing runs when the command is missing or when its CanExecute refuses the entry's
            // DataContext.
            if (config != null && config.Command != null && config.Command.CanExecute(config.DataContext))
            {
                config.Command.Execute(config.DataContext);
            }
        }

        public virtual void Alert(string message, string title = null, string okText = null)
        {
            Alert(new AlertConfig { Message = message, Title = title, OkText = okText });
        }

        public virtual void Alert(AlertConfig config)
        {
            // Returns before the alert closes; OnOk, if set, runs later on the main thread.
            Device.BeginInvokeOnMainThread(async () => await AlertAsync(config));
        }

        public virtual Task AlertAsync(string message, string title = null, string okText = null)
        {
            return AlertAsync(new AlertConfig { Message = message, Title = title, OkText = okText });
        }

        public virtual async Task AlertAsync(AlertConfig config)
        {
            await CurrentPage.DisplayAlert(config.Title, config.Message, config.OkText ?? DefaultOkText);
            if (config.OnOk != null)
            {
                // Runs only after the alert has been dismissed.
                config.OnOk();
            }
        }

        public virtual void ActionSheet(ActionSheetConfig config)
        {
            Device.BeginInvokeOnMainThread(async () =>
            {
                // Without a Cancel option the cancel text is null, and no cancel button is asked
                // for.
                var cancelText = config.Cancel == null ? null : config.Cancel.Text;
                var choice = await CurrentPage.DisplayActionSheet(config.Title, cancelText, null, config.Options.Select(o => o.Text).ToArray());
                // Options are matched before Cancel, so an option whose text equals the cancel
                // text wins over Cancel.
                var option = config.Options.FirstOrDefault(o => o.Text == choice);
                if (option == null && config.Cancel != null && choice == cancelText)
                {
                    option = config.Cancel;
                }
                if (option != null)
                {
                    option.Action();
                }
            });
        }

        public virtual void Confirm(ConfirmConfig config)
        {
            Device.BeginInvokeOnMainThread(async () =>
            {
                var ok = await ConfirmAsync(config);
                if (config.OnConfirm != null)
                {
                    // ok is true only when the OK button closed the dialog.
                    config.OnConfirm(ok);
                }
            });
        }

        public virtual Task<bool> ConfirmAsync(string message, string title = null, string okText = null, string cancelText = null)
        {
            return ConfirmAsync(new ConfirmConfig { Message = message, Title = title, OkText = okText, CancelText = cancelText });
        }

        public virtual Task<bool> ConfirmAsync(ConfirmConfig config)
        {
            // With two buttons, DisplayAlert returns true for the accept button and false for the
            // cancel button.
            return CurrentPage.DisplayAlert(config.Title, config.Message, config.OkText ?? DefaultOkText, config.CancelText ?? DefaultCancelText);
        }

        /// <summary>
        /// Tells the user what sharing earned them.
        /// </summary>
        public virtual void ShareConfirm(int point)
        {
            // The point count follows the plus sign, so 5 ends the message in +5. It is shown
            // through the platform's success picture for the default three seconds.
            ShowSuccess("分享成功 +" + point);
        }

        public virtual void Prompt(PromptConfig config)
        {
            Device.BeginInvokeOnMainThread(async () =>
            {
                // Goes through the private overload, which is the only path by which Message
                // reaches the dialog.
                var result = await PromptAsync(config.Title, config.OkText, config.CancelText, config.Text, config.InputType, config.Placeholder, config.Message);
                if (config.OnResult != null)
                {
                    config.OnResult(result);
                }
            });
        }

        public virtual Task<PromptResult> PromptAsync(string title, string okText, string cancelText, string text = "", InputType inputType = InputType.Default, string placeHolder = "")
        {
            // Passes no message.
            return PromptAsync(title, okText, cancelText, text, inputType, placeHolder, null);
        }

        async Task<PromptResult> PromptAsync(string title, string okText, string cancelText, string text, InputType inputType, string placeHolder, string message)
        {
            // A maxLength of -1 sets no length limit, and a null text becomes empty so the field
            // starts blank.
            var answer = await CurrentPage.DisplayPromptAsync(title, message, okText ?? DefaultOkText, cancelText ?? DefaultCancelText, placeHolder, -1, ToKeyboard(inputType), text ?? string.Empty);
            // Cancel returns null, giving Ok false with a null Text. Pressing OK on an empty field
            // returns an empty string, which counts as Ok.
            return new PromptResult { Ok = answer != null, Text = answer };
        }

        static Keyboard ToKeyboard(InputType inputType)
        {
            // Input types without a case fall back to the default keyboard.
            switch (inputType)
            {
                case InputType.Email:
                    return Keyboard.Email;
                case InputType.Number:
                    return Keyboard.Numeric;
                case InputType.Phone:
                    return Keyboard.Telephone;
                case InputType.Url:
                    return Keyboard.Url;
                default:
                    return Keyboard.Default;
            }
        }

        public virtual IDisposable Progress(ProgressDialogConfig config)
        {
            // Always shows the overlay, because show is passed as true.
            return Progress(config.Title, config.OnCancel, config.CancelText, true, config.MaskType);
        }

        /// <summary>
        /// Shows the loading overlay (when show is set) until the returned object is disposed.
        /// </summary>
        public virtual IDisposable Progress(string title = null, Action onCancel = null, string cancelText = null, bool show = true, MaskType? maskType = null)
        {
            if (show)
            {
                ShowLoading(title, maskType);
            }
            // A scope is returned even when show is false, so disposing it still calls
            // HideLoading.
            return new LoadingScope(this);
        }

        class LoadingScope : IDisposable
        {
            /// <summary>
            /// Set to null on the first Dispose, so later calls do nothing and HideLoading runs at
            /// most once per scope.
            /// </summary>
            BaseDialogService service;

            public LoadingScope(BaseDialogService service)
            {
                this.service = service;
            }

            public void Dispose()
            {
                if (service != null)
                {
                    service.HideLoading();
                    service = null;
                }
            }
        }
    }
}
