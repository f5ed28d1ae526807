/*
 * Shows the doctor search screen without a navigation bar. It focuses the search entry on the
 * first appearance and hides the keyboard whenever the page disappears.
 */
using Mirolor.XForms.Views;
using Mirolor.XPlatforms.Devices;
using Mirolor.XCore;
using Mirolor.XCore.Mvvm;
using Mirolor.XForms.Services;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace PostOp.Doctor.Views
{
    public partial class SearchDoctorPage : BaseView
    {
        private bool isFirstAppearing = true;
        public SearchDoctorPage()
        {
            EnableFirstLoadingAnimation = false;
            InitializeComponent();
            SetHasNavgationBar(false,false);

            if (Device.OS == TargetPlatform.iOS)
            {
                // With the navigation bar hidden, iOS content is offset 20 units from the top of
                // the screen.
                Padding = new Thickness(0, 20, 0, 0);
            }
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();
            // Focus is requested only the first time, so returning to this page does not reopen
            // the keyboard.
            if (isFirstAppearing==true)
            {
                //等待获得焦点时弹出键盘
                textEntryView.Focus();
                isFirstAppearing = false;
            }
        }

        protected override void OnDisappearing()
        {
            // The keyboard is hidden before the base handling runs, while the page is still
            // current.
            ObjectContainer.Resolve <IDeviceExtend>().HideKeyBrod();
            base.OnDisappearing();
        }
    }
}
