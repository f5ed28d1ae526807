using Mirolor.XForms.Views;

namespace PostOp.Doctor.Views
{
    /// <summary>
    /// The follow-up templates to make a case's plan from; one opens in the template web page.
    /// </summary>
    public partial class SelectFollowupTemplatePage : BaseView
    {
        public SelectFollowupTemplatePage()
        {
            InitializeComponent();
        }
    }
}
