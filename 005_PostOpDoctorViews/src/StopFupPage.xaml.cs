using Mirolor.XForms.Views;

namespace PostOp.Doctor.Views
{
    /// <summary>
    /// 终止随访: the reason and a note for ending a case's follow-up.
    /// </summary>
    public partial class StopFupPage : BaseView
    {
        public StopFupPage()
        {
            InitializeComponent();
            EnableFirstLoadingAnimation = false;
        }
    }
}
