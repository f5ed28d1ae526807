using Mirolor.XForms.Views;

namespace PostOp.Doctor.Views
{
    /// <summary>
    /// The pre-operation education articles; one opens in the web page or is sent to patients.
    /// </summary>
    public partial class PreopeducationListPage : BaseView
    {
        public PreopeducationListPage()
        {
            InitializeComponent();
        }
    }
}
