using Mirolor.XForms.Views;

namespace PostOp.Patient.Views
{
    /// <summary>
    /// The 我的任务 tab of the reassurance log: the tasks that earn points.
    /// </summary>
    public partial class TaskListPage : ExtContentView
    {
        public TaskListPage()
        {
            InitializeComponent();
        }
    }
}
