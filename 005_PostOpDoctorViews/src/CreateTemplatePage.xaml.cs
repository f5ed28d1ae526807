using Mirolor.XForms.Views;

namespace PostOp.Doctor.Views
{
    /// <summary>
    /// A new template of the doctor's own: its name, a diagnosis and the standard template to
    /// start from.
    /// </summary>
    public partial class CreateTemplatePage : BaseView
    {
        public CreateTemplatePage()
        {
            InitializeComponent();
            EnableFirstLoadingAnimation = false;
        }
    }
}
