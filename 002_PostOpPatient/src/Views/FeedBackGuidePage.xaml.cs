/*
 * Code-behind for a XAML page that turns EnableFirstLoadingAnimation off before its markup loads.
 */
using Mirolor.XForms.Views;

namespace PostOp.Patient.Views
{
    public partial class FeedBackGuidePage : BaseView
    {
        public FeedBackGuidePage()
        {
            EnableFirstLoadingAnimation = false;
            InitializeComponent();
        }
    }
}
