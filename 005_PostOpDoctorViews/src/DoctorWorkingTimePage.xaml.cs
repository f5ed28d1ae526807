using Mirolor.XForms.Views;

namespace PostOp.Doctor.Views
{
    /// <summary>
    /// 工作时长: one doctor's working time, its ranks and latest check-in.
    /// </summary>
    public partial class DoctorWorkingTimePage : BaseView
    {
        public DoctorWorkingTimePage()
        {
            InitializeComponent();
        }
    }
}
