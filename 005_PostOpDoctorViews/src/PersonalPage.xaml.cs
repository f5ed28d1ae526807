using Mirolor.XForms.Views;

namespace PostOp.Doctor.Views
{
    /// <summary>
    /// 我: the doctor's profile and the menu of the Me pages.
    /// </summary>
    public partial class PersonalPage : BaseView
    {
        public PersonalPage()
        {
            EnableFirstLoadingAnimation = false;
            InitializeComponent();
        }
    }
}
