using Mirolor.XForms.Views;

namespace PostOp.Doctor.Views
{
    /// <summary>
    /// The comment of a template.
    /// </summary>
    public partial class TemplateCommentPage : BaseView
    {
        public TemplateCommentPage()
        {
            InitializeComponent();
            EnableFirstLoadingAnimation = false;
        }
    }
}
