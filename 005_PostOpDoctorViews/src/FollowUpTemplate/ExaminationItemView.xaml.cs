using Xamarin.Forms;

namespace PostOp.Doctor.Views.FollowUpTemplate
{
    /// <summary>
    /// The title of an examination item.
    /// </summary>
    public partial class ExaminationItemView : ContentView
    {
        public ExaminationItemView()
        {
            InitializeComponent();
        }
    }
}
