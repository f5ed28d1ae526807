using Mirolor.XCore.Mvvm;

namespace PostOp.Shared.ViewModels.Patients
{
    /// <summary>
    /// 定心丸: the page's two tabs, the tasks that earn points (我的任务) and every point gained
    /// (定心丸明细), each with its own view model.
    /// </summary>
    public class ReassuranceLogViewModel : BaseViewModel
    {
        public ReassuranceLogViewModel()
        {
            Title = "定心丸";
            TaskListViewModel = new ReassureTaskListViewModel();
            ReassurancelListViewModel = new ReassurancelListViewModel();
        }

        public ReassureTaskListViewModel TaskListViewModel { get; private set; }

        public ReassurancelListViewModel ReassurancelListViewModel { get; private set; }
    }
}
