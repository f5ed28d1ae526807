using Mirolor.XForms.Views;

namespace PostOp.Doctor.Views
{
    /// <summary>
    /// The intro slides shown before the first start; the start button enters the app.
    /// </summary>
    public partial class LeaderPage : BaseView
    {
        public LeaderPage()
        {
            EnableFirstLoadingAnimation = false;
            InitializeComponent();
            SetHasNavgationBar(false, false);
        }
    }
}
