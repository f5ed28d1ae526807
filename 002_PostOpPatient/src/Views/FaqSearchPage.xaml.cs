using Mirolor.XForms.Views;

namespace PostOp.Patient.Views
{
    /// <summary>
    /// Searches the guides of a category by a key word.
    /// </summary>
    public partial class FaqSearchPage : BaseView
    {
        public FaqSearchPage()
        {
            EnableFirstLoadingAnimation = false;
            InitializeComponent();
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();
            keyEntry.Focus();
        }
    }
}
