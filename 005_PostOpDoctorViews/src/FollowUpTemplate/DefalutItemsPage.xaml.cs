using Mirolor.XForms.Views;

namespace PostOp.Doctor.Views.FollowUpTemplate
{
    /// <summary>
    /// The standard items of a section; a tapped one is added to or taken from the section.
    /// </summary>
    public partial class DefalutItemsPage : BaseView
    {
        public DefalutItemsPage()
        {
            InitializeComponent();
            EnableFirstLoadingAnimation = false;
        }
    }
}
