using Mirolor.XForms.Views;

namespace PostOp.Doctor.Views
{
    /// <summary>
    /// The doctor's patient education: the articles sent, and the pre-operation ones to send.
    /// </summary>
    public partial class GuidePage : BaseView
    {
        public GuidePage()
        {
            InitializeComponent();
        }
    }
}
