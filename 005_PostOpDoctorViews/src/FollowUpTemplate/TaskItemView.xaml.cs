using Xamarin.Forms;

namespace PostOp.Doctor.Views.FollowUpTemplate
{
    /// <summary>
    /// The title of a task item (advice, emergency and other items).
    /// </summary>
    public partial class TaskItemView : ContentView
    {
        public TaskItemView()
        {
            InitializeComponent();
        }
    }
}
