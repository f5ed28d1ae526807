using Mirolor.XForms.Views;

namespace PostOp.Patient.Views
{
    /// <summary>
    /// Reads a doctor's QR code with the camera or from a picture.
    /// </summary>
    public partial class RichScanPage : BaseView
    {
        public RichScanPage()
        {
            InitializeComponent();
        }
    }
}
