using Mirolor.XForms.Views;

namespace PostOp.Patient.Views
{
    /// <summary>
    /// The pre-operation education articles; one opens in the web page.
    /// </summary>
    public partial class PreopeducationListPage : BaseView
    {
        public PreopeducationListPage()
        {
            InitializeComponent();
        }
    }
}
