namespace Mirolor.XCore.Services
{
    /// <summary>
    /// The kind of a toast: an error toast is shown as an error notice, the others as a plain
    /// toast.
    /// </summary>
    public enum ToastType
    {
        Info = 0,
        Success = 1,
        Warning = 2,
        Error = 3
    }

    public static class ToastTypeExtensions
    {
        public static void Toast(this IDialogService dialogService, string message, ToastType type)
        {
            if (type == ToastType.Error)
                dialogService.ShowError(message);
            else if (type == ToastType.Success)
                dialogService.ShowSuccess(message);
            else
                dialogService.Toast(message);
        }
    }
}
