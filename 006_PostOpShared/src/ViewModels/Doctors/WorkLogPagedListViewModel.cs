using Mirolor.XCore;
using PostOp.Shared.Services;

namespace PostOp.Shared.ViewModels.Doctors
{
    /// <summary>
    /// A work-log list read page by page: it loads also when pushed (on its own page or as a tab of
    /// the work log, which does not appear by itself).
    /// </summary>
    public abstract class WorkLogPagedListViewModel<T> : PagedListViewModel<T>
    {
        protected virtual IDoctorWorkLogService WorkLogService
        {
            get { return ObjectContainer.Resolve<IDoctorWorkLogService>(); }
        }

        public override async void OnPushed()
        {
            base.OnPushed();
            if (IsFirstAppear)
            {
                IsFirstAppear = false;
                await LoadAsync(true);
            }
        }
    }
}
