using Mirolor.XForms.Views;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace PostOp.Doctor.Views
{
    public partial class TeamListPage : BaseView
    {
        public TeamListPage()
        {
            InitializeComponent();
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();
            // When the page three from the top is a RecommentTeamPage, the page just below this
            // one (the create page) is removed, so back returns straight to RecommentTeamPage.
            if (this.Navigation.NavigationStack.Count >= 3 && this.Navigation.NavigationStack[this.Navigation.NavigationStack.Count - 3] as RecommentTeamPage != null)
            {
                this.Navigation.RemovePage(this.Navigation.NavigationStack[this.Navigation.NavigationStack.Count - 2]);
            }
        }
    }
}
