/*
 * XAML page code-behind: EnableFirstLoadingAnimation is switched off, then the markup is loaded.
 */
using Mirolor.XForms.Views;

namespace PostOp.Patient.Views
{
    public partial class MakeTestPage : BaseView
    {
        public MakeTestPage()
        {
            EnableFirstLoadingAnimation = false;
            InitializeComponent();
        }
    }
}
