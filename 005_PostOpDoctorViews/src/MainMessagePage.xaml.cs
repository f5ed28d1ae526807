using Mirolor.XForms.Views;

namespace PostOp.Doctor.Views
{
    /// <summary>
    /// The doctor's messages tab: the conversations, then the system notices, one segment each.
    /// </summary>
    public partial class MainMessagePage : BaseView
    {
        public MainMessagePage()
        {
            InitializeComponent();
            segment.AddSegment("消息");
            segment.AddSegment("系统消息");
            // The segment index is the child index in body.
            segment.SelectedSegmentChanged += (sender, index) =>
            {
                for (var i = 0; i < body.Children.Count; i++)
                    body.Children[i].IsVisible = i == index;
            };
        }
    }
}
