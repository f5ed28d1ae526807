/*
 * Declares the app's dialog surface: menus, alerts, action sheets, confirms, prompts, progress and
 * loading indicators, and toasts. Each kind is offered either as a plain call taking a config
 * object or strings, or as a Task to await. One DropDownConfig list can back either ShowDropDown
 * or ShowActionSheet.
 */
using System;
using System.Threading.Tasks;

namespace Mirolor.XCore.Services
{
    public interface IDialogService
    {


        /// <summary>
        /// 使用DropDown控制显示菜单
        /// </summary>
        /// <param name="configs"></param>
        /// <param name="x">X: 0(=left),0.5(=center),1(=right)</param>
        /// <param name="y">Y: 0(=top),0.5(=middle),1(=bottom)</param>
        void ShowDropDown(System.Collections.Generic.List<DropDownConfig> configs, double x = 0, double y = 0);
        void Alert(string message, string title = null, string okText = null);
        void Alert(AlertConfig config);

        void ActionSheet(ActionSheetConfig config);
        Task ShowActionSheet(System.Collections.Generic.List<DropDownConfig> configs, string title);
        void Confirm(ConfirmConfig config);
        void ShareConfirm(int point);
        void Prompt(PromptConfig config);
        /// <summary>
        /// Awaits the user's input. text and placeHolder default to empty strings, and inputType
        /// takes a value from InputType below.
        /// </summary>
        Task<PromptResult> PromptAsync(string title,string okText, string cancelText,string text="", InputType inputType = InputType.Default, string placeHolder = "");

        /// <summary>
        /// Both overloads return an IDisposable, so a caller can tie the dialog's lifetime to a
        /// using block.
        /// </summary>
        System.IDisposable Progress(ProgressDialogConfig config);
        System.IDisposable Progress(string title = null, System.Action onCancel = null, string cancelText = null, bool show = true, MaskType? maskType = null);
        void ShowLoading(string title = null, MaskType? maskType = null);
        void HideLoading();


        void Toast(string message, int timeoutSeconds = 3, Action onClick = null, MaskType maskType = MaskType.None, bool centered = true);
        Task AlertAsync(string message, string title = null, string okText = null);
        Task AlertAsync(AlertConfig config);
        Task<bool> ConfirmAsync(string message, string title = null, string okText = null, string cancelText = null);
        Task<bool> ConfirmAsync(ConfirmConfig config);
        void ShowSuccess(string message, int timeout = 3);
        void ShowError(string message, int timeout = 3);
    }


    /// <summary>
    /// 输入类型
    /// </summary>
    public enum InputType
    {
        /// <summary>
        /// The values are set explicitly, so their numbers stay the same if members are reordered.
        /// </summary>
        Default = 0,
        Email = 1,
        Name = 2,
        Number = 3,
        Password = 4,
        Phone = 5,
        Url = 6
    }
}
