using Mirolor.XForms.Views;

namespace PostOp.Doctor.Views
{
    /// <summary>
    /// 工作时长排行: the ten doctors with the most working time.
    /// </summary>
    public partial class TopTenWorkingTimePage : BaseView
    {
        public TopTenWorkingTimePage()
        {
            InitializeComponent();
        }
    }
}
