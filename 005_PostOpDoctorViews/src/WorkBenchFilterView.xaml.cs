using Xamarin.Forms;

namespace PostOp.Doctor.Views
{
    /// <summary>
    /// The workbench's filter bar: the dynamics' category, which drops the categories down when
    /// tapped. The header holds one copy and the page pins another at its top.
    /// </summary>
    public partial class WorkBenchFilterView : ContentView
    {
        public WorkBenchFilterView()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The category label, under which the categories drop down.
        /// </summary>
        public View SearchLabel
        {
            get { return lbl_search; }
        }
    }
}
