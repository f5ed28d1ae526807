using Mirolor.XForms.Views;

namespace PostOp.Doctor.Views
{
    /// <summary>
    /// The patients already sent the guide.
    /// </summary>
    public partial class PreopeduPatientSendedListPage : ExtContentView
    {
        public PreopeduPatientSendedListPage()
        {
            InitializeComponent();
        }
    }
}
