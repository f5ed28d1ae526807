/*
 * Code-behind for a XAML page: it turns EnableFirstLoadingAnimation off, then builds the
 * components.
 */
using Mirolor.XForms.Views;

namespace PostOp.Doctor.Views
{
    public partial class CaseAssociatingPage : BaseView
    {
        public CaseAssociatingPage()
        {
            EnableFirstLoadingAnimation = false;
            InitializeComponent();
        }
    }
}
