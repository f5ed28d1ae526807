using Mirolor.XForms.Views;

namespace PostOp.Doctor.Views.FollowUpTemplate
{
    /// <summary>
    /// A new medicine of the doctor's own.
    /// </summary>
    public partial class NewCustomerDrugPage : BaseView
    {
        public NewCustomerDrugPage()
        {
            InitializeComponent();
            EnableFirstLoadingAnimation = false;
        }
    }
}
