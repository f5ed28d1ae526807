using Mirolor.XForms.Views;

namespace PostOp.Doctor.Views
{
    /// <summary>
    /// 患者标签: the team's case tags, the case's own ones marked; a tap marks or clears one.
    /// </summary>
    public partial class CaseTagsPage : BaseView
    {
        public CaseTagsPage()
        {
            InitializeComponent();
        }
    }
}
