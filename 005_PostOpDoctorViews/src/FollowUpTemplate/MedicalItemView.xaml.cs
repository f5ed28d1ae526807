using Xamarin.Forms;

namespace PostOp.Doctor.Views.FollowUpTemplate
{
    /// <summary>
    /// A medication item: its medicine, amount and usage.
    /// </summary>
    public partial class MedicalItemView : ContentView
    {
        public MedicalItemView()
        {
            InitializeComponent();
        }
    }
}
