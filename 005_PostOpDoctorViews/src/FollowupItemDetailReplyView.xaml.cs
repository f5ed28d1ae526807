using Xamarin.Forms;

namespace PostOp.Doctor.Views
{
    /// <summary>
    /// The short phrase panel of the doctor's task detail: a tapped phrase goes into the message box,
    /// 自定义回复 closes the panel for a message of one's own.
    /// </summary>
    public partial class FollowupItemDetailReplyView : ContentView
    {
        public FollowupItemDetailReplyView()
        {
            InitializeComponent();
        }
    }
}
