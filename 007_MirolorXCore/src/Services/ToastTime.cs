namespace Mirolor.XCore.Services
{
    /// <summary>
    /// How long a toast or an error notice stays on screen; the value is the number of seconds.
    /// </summary>
    public enum ToastTime
    {
        ShortTime = 2
    }
}

namespace Mirolor.XCore
{
    using Mirolor.XCore.Services;

    /// <summary>
    /// Toast and error notices with a ToastTime (callers name the time, e.g. time: ToastTime.ShortTime).
    /// </summary>
    public static class ToastTimeExtensions
    {
        public static void Toast(this IDialogService dialogService, string message, ToastTime time)
        {
            dialogService.Toast(message, (int)time);
        }

        public static void ShowError(this IDialogService dialogService, string message, ToastTime showTime)
        {
            dialogService.ShowError(message, (int)showTime);
        }
    }
}
