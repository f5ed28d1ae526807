/*
 * An embeddable content view whose contents come entirely from its XAML.
 */
using Mirolor.XForms.Views;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace PostOp.Doctor.Views
{
    public partial class SystemMessagePage : ExtContentView
    {
        public SystemMessagePage()
        {
            InitializeComponent();
        }
    }
}
