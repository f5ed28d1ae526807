using System.Threading.Tasks;

namespace Mirolor.XCore.Services
{
    /// <summary>
    /// The shorter PromptAsync form the view models call: only the title is required, and the
    /// buttons default to 确定 / 取消; and Toast with its time named duration.
    /// </summary>
    public static class DialogServiceExtensions
    {
        public static Task<PromptResult> PromptAsync(this IDialogService dialogService, string title, string ok = "确定", string cancel = "取消", string defaultText = "", InputType inputType = InputType.Default, string placeholder = "")
        {
            return dialogService.PromptAsync(title, ok, cancel, defaultText, inputType, placeholder);
        }

        /// <summary>
        /// Toast with its time in seconds named duration.
        /// </summary>
        public static void Toast(this IDialogService dialogService, string message, int duration)
        {
            dialogService.Toast(message, timeoutSeconds: duration);
        }
    }
}
