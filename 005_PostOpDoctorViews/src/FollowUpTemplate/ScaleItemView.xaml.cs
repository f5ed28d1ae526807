using Xamarin.Forms;

namespace PostOp.Doctor.Views.FollowUpTemplate
{
    /// <summary>
    /// A scale item: its title and the scale it asks, which can be looked at.
    /// </summary>
    public partial class ScaleItemView : ContentView
    {
        public ScaleItemView()
        {
            InitializeComponent();
        }
    }
}
