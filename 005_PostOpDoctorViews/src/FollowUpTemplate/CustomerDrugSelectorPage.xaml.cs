using Mirolor.XForms.Views;

namespace PostOp.Doctor.Views.FollowUpTemplate
{
    /// <summary>
    /// The doctor's own medicines: the ticked ones become items of the section, and a new one can
    /// be added.
    /// </summary>
    public partial class CustomerDrugSelectorPage : BaseView
    {
        public CustomerDrugSelectorPage()
        {
            InitializeComponent();
            EnableFirstLoadingAnimation = false;
        }
    }
}
