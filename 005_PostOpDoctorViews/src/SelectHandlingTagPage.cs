/*
 * Page whose constructor only loads its XAML-defined layout.
 */
using Mirolor.XForms.Views;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace PostOp.Doctor.Views
{
    public partial class SelectHandlingTagPage : BaseView
    {
        public SelectHandlingTagPage()
        {
            InitializeComponent();
        }
    }
}
