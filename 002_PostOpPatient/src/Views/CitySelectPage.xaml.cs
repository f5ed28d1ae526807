using Mirolor.XForms.Views;

namespace PostOp.Patient.Views
{
    /// <summary>
    /// Picks a city of the province.
    /// </summary>
    public partial class CitySelectPage : BaseView
    {
        public CitySelectPage()
        {
            InitializeComponent();
        }
    }
}
