using Mirolor.XForms.Views;

namespace PostOp.Doctor.Views
{
    /// <summary>
    /// 点评: the doctor writes a comment on a patient's task feedback.
    /// </summary>
    public partial class CommentPage : BaseView
    {
        public CommentPage()
        {
            InitializeComponent();
            EnableFirstLoadingAnimation = false;
        }
    }
}
