/*
 * Shows the new-doctor list and, when the view model raises NeedFollowMe, overlays three guide
 * images on non-iPad devices. Each image's vertical position is the page-level top of the section
 * it points at.
 */
using System.ComponentModel;

using Xamarin.Forms;

using Mirolor.XForms.Views;
using Mirolor.XForms.Services;

namespace PostOp.Patient.Views
{
    public partial class NewDoctorListPage : BaseView
    {
        public NewDoctorListPage()
        {
            InitializeComponent ();
        }

        protected override void OnBindingContextChanged()
        {
            base.OnBindingContextChanged();
            (BindingContext as PostOp.Shared.ViewModels.Patients.NewDoctorListViewModel).PropertyChanged += delegate(object sender, PropertyChangedEventArgs e)
            {
                // Other property changes are ignored. Only this notification triggers the guide.
                if (e.PropertyName == "NeedFollowMe") {
                  
                    // On iPad no pictures are added and nothing is shown.
                    if(FollowMeService.IsNotIPad()){
                        var navigationBarHeight =this.NavigationBar.Height;
                        // Bounds.Top is relative to each view's parent, so nested tops are summed
                        // to reach a page offset. For example, a bar height of 44 plus listView 0
                        // plus searchView 10 gives 54.
                        FollowMeService.AddPicture(this, "fm_search.png", navigationBarHeight + listView.Bounds.Top + searchView.Bounds.Top, 160, false); 
                        // Scan and hospital sit inside findDoctorView, so its top is added as
                        // well. For example, 44 + 0 + 120 + 30 = 194.
                        FollowMeService.AddPicture(this, "fm_scan.png", navigationBarHeight+listView.Bounds.Top+findDoctorView.Bounds.Top + scanView.Bounds.Top, 173, false); 
                        FollowMeService.AddPicture(this, "fm_hospital.png", navigationBarHeight+listView.Bounds.Top+findDoctorView.Bounds.Top + hospitalView.Bounds.Top, 167, false); 
                        // Show runs after all three AddPicture calls, so the pictures are added
                        // before the guide is displayed.
                        FollowMeService.Show(this);
                    }
                }
            };
        }

    }
}
