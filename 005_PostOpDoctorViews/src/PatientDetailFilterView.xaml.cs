using Xamarin.Forms;

namespace PostOp.Doctor.Views
{
    /// <summary>
    /// The case detail's filter bar: the category shown, which opens the filter menu when tapped.
    /// </summary>
    public partial class PatientDetailFilterView : ContentView
    {
        public PatientDetailFilterView()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The part the filter menu drops down from.
        /// </summary>
        public View Category
        {
            get
            {
                return category;
            }
        }
    }
}
