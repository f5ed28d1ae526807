using Mirolor.XForms.Views;

namespace PostOp.Doctor.Views
{
    /// <summary>
    /// The patients not yet sent the guide; a tap ticks or unticks one for sending.
    /// </summary>
    public partial class PreopeduPatientUnsendListPage : ExtContentView
    {
        public PreopeduPatientUnsendListPage()
        {
            InitializeComponent();
        }
    }
}
