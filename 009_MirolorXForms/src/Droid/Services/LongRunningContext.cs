using Mirolor.XCore;
using Mirolor.XCore.Services;
using Mirolor.XForms.Services;

namespace Mirolor.XForms.Droid.Services
{
    /// <summary>
    /// Shows the dialog service's loading indicator while the work runs; disposing hides it.
    /// </summary>
    public class LongRunningContext : ILongRunningContext
    {
        readonly IDialogService dialogService;
        bool disposed;

        public LongRunningContext()
        {
            dialogService = ObjectContainer.Resolve<IDialogService>();
            dialogService.ShowLoading();
        }

        public void Dispose()
        {
            if (disposed)
                return;
            disposed = true;
            dialogService.HideLoading();
        }
    }
}
