/*
 * Code-behind for a XAML page whose constructor only builds its components.
 */
using Mirolor.XForms.Views;

namespace PostOp.Doctor.Views
{
    public partial class OperationDataPage : BaseView
    {
        public OperationDataPage()
        {
            InitializeComponent();
        }
    }
}
