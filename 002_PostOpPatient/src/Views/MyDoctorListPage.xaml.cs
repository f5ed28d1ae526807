/*
 * Shows the user's doctor list and adds a right-side navigation button once the bound
 * MyDoctorListViewModel reports a non-empty MedicalGroupList. The page listens to the view model's
 * PropertyChanged after the binding context is set. Only then does it build a text label whose tap
 * runs the view model's AddDoctorCommand.
 */
using Xamarin.Forms;

using PostOp.Core;
using PostOp.Shared.ViewModels;
using Mirolor.XForms.Views;
using Mirolor.XForms.Controls;
using Mirolor.XCore.Services;
using PostOp.Shared.ViewModels.Patients;

namespace PostOp.Patient.Views
{
    public partial class MyDoctorListPage : BaseView
    {
        public MyDoctorListPage()
        {
            InitializeComponent ();

            EnableFirstLoadingAnimation = true;
        }

        protected override void OnBindingContextChanged()
        {
            base.OnBindingContextChanged();
            var context = BindingContext as MyDoctorListViewModel;
            if (context != null)
            {
				// The subscription is the only route to SetRightNavigationbar, so a binding
				// context of any other type leaves the navigation bar without the add button.
				context.PropertyChanged += MyPage_PropertyChanged;
            }
        }

		void MyPage_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
		{
			var context = BindingContext as MyDoctorListViewModel;
			// An empty list leaves the bar unchanged. The button appears only after at least one
			// group has loaded.
			if (e.PropertyName == "MedicalGroupList" && context.MedicalGroupList.Count > 0)
			{
				SetRightNavigationbar();
			}
		}
        protected override void OnPropertyChanged(string propertyName = null)
        {
            base.OnPropertyChanged(propertyName);
        }

		public Xamarin.Forms.Label finishBtn { get; set; }
        private void SetRightNavigationbar()
        {
			// A plain Label with a tap recognizer stands in for a button. End alignment inside its
			// 45-unit width keeps the text against the right edge.
			finishBtn = new Label { Text = "添加", FontSize = 18.0, TextColor = AppColors.TextLightColor, WidthRequest = 45.0, HeightRequest = 44.0, BackgroundColor = Color.Transparent, XAlign = TextAlignment.End, YAlign = TextAlignment.Center };
			var ges = new TapGestureRecognizer();
			// The command is bound by name, so renaming AddDoctorCommand on the view model breaks
			// the tap without a compile error.
			ges.SetBinding(TapGestureRecognizer.CommandProperty, "AddDoctorCommand");
			finishBtn.GestureRecognizers.Add(ges);
			// Assigning a new collection replaces the right items, so each qualifying list update
			// leaves a single button instead of adding another.
			NavigationBar.RightButtonItems = new System.Collections.ObjectModel.ObservableCollection<View> { finishBtn };
        }

    }
}
