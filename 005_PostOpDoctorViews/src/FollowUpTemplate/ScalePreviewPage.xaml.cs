using Mirolor.XForms.Views;

namespace PostOp.Doctor.Views.FollowUpTemplate
{
    /// <summary>
    /// A scale with its questions and answers.
    /// </summary>
    public partial class ScalePreviewPage : BaseView
    {
        public ScalePreviewPage()
        {
            InitializeComponent();
        }
    }
}
