using Mirolor.XForms.Controls;
using Mirolor.XForms.Views;
using PostOp.Shared.ViewModels.Doctors;
using Xamarin.Forms;

namespace PostOp.Doctor.Views
{
    /// <summary>
    /// 个人资料: the doctor's photo, name, title, hospital and department; tapping the photo row
    /// picks a new photo.
    /// </summary>
    public partial class PersonalInfoPage : BaseView
    {
        public PersonalInfoPage()
        {
            EnableFirstLoadingAnimation = false;
            InitializeComponent();
            var tap = new TapGestureRecognizer();
            tap.Tapped += (s, e) => Device.BeginInvokeOnMainThread(() => new MediaPicker(UserPhotoSeleted, true));
            layout1.GestureRecognizers.Add(tap);
        }

        void UserPhotoSeleted(string path)
        {
            var vm = BindingContext as PersonalInfoViewModel;
            if (vm != null)
                Device.BeginInvokeOnMainThread(async () => await vm.UserPhotoSeleted(path));
        }
    }
}
