using Mirolor.XForms.Views;

namespace PostOp.Patient.Views
{
    /// <summary>
    /// The guides of one category (common questions, recovery guidance), filtered by department,
    /// with a search.
    /// </summary>
    public partial class FaqPage : BaseView
    {
        public FaqPage()
        {
            InitializeComponent();
        }
    }
}
