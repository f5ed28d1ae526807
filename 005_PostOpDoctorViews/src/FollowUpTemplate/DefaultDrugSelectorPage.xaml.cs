using Mirolor.XForms.Views;

namespace PostOp.Doctor.Views.FollowUpTemplate
{
    /// <summary>
    /// The default medicines by group; the tapped one becomes the item's medicine.
    /// </summary>
    public partial class DefaultDrugSelectorPage : BaseView
    {
        public DefaultDrugSelectorPage()
        {
            InitializeComponent();
            EnableFirstLoadingAnimation = false;
        }
    }
}
