using Mirolor.XForms.Views;

namespace PostOp.Doctor.Views
{
    /// <summary>
    /// The developer's test page: opens a routed web page at the address typed.
    /// </summary>
    public partial class TestPage : BaseView
    {
        public TestPage()
        {
            EnableFirstLoadingAnimation = false;
            InitializeComponent();
        }
    }
}
