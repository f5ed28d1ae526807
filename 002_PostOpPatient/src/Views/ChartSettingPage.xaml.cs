/*
 * Code-behind for a XAML page; its constructor only loads the page's markup.
 */
using Mirolor.XForms.Views;

namespace PostOp.Patient.Views
{
    public partial class ChartSettingPage : BaseView
    {
        public ChartSettingPage()
        {
            InitializeComponent();
        }
    }
}
