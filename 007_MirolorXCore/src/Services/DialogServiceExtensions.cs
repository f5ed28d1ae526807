using System.Threading.Tasks;

namespace Mirolor.XCore.Services
{
    /// <summary>
    /// The shorter PromptAsync form the view models call: only the title is required, and the
    /// buttons default to 确定 / 取消.
    /// </summary>
    public static class DialogServiceExtensions
    {
        public static Task<PromptResult> PromptAsync(this IDialogService dialogService, string title, string ok = "确定", string cancel = "取消", string defaultText = "", InputType inputType = InputType.Default, string placeholder = "")
        {
            return dialogService.PromptAsync(title, ok, cancel, defaultText, inputType, placeholder);
        }
    }
}
