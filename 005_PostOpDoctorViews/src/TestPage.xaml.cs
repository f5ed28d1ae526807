using Mirolor.XForms.Views;

namespace PostOp.Doctor.Views
{
    /// <summary>
    /// The developer's test page, which App.cs registers and nothing opens.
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
