/*
 * Two-segment patient editor showing either personal info or the current case, each as a full-size
 * child of the absolute layout body. Both children receive the same PatientEditMoreInfoViewModel,
 * so the case view can watch its Case property. The segment index doubles as the child index. Page
 * lifecycle events reach only the child of the selected segment.
 */
using PostOp.Shared.ViewModels.Doctors;
using Mirolor.XForms.Views;
using Xamarin.Forms;
using PostOp.Shared.ViewModels;
using PostOp.Doctor.ViewCells;
using PostOp.Shared.Models;
using Mirolor.XForms.Controls;

namespace PostOp.Doctor.Views
{
    public partial class PatientEditMoreInfoPage : BaseView
	{
		PatientCaseInfoPage PatientCaseInfoPage;
		PatientPersonalInfoPage PatientPersonalInfoPage;

        public PatientEditMoreInfoPage()
        {
            InitializeComponent();
            EnableFirstLoadingAnimation = false;
            segment.AddSegment("个人信息");
            segment.AddSegment("本次病例");

            this.PatientPersonalInfoPage = new PatientPersonalInfoPage(){ IsVisible = true};
			body.Children.Add(this.PatientPersonalInfoPage, new Rectangle(0, 0, 1, 1), AbsoluteLayoutFlags.All);

			this.PatientCaseInfoPage = new PatientCaseInfoPage() { IsVisible = false };
			body.Children.Add(this.PatientCaseInfoPage, new Rectangle(0, 0, 1, 1), AbsoluteLayoutFlags.All);

			segment.SelectedSegmentChanged += segment_SelectedSegmentChanged;
			// Applies segment 0 once so personal info starts visible with OnAppearing and the case
			// view gets OnDisappearing.
			segment_SelectedSegmentChanged(null, 0);
		}

        protected override void OnBindingContextChanged()
        {
            base.OnBindingContextChanged();
            var vm = this.BindingContext as PatientEditMoreInfoViewModel;

            if (vm != null)
            {
                // Both tabs read and edit the one shared view model rather than separate sub view
                // models.
                this.PatientCaseInfoPage.BindingContext = vm;
                this.PatientPersonalInfoPage.BindingContext = vm;
            }
        }

		private void segment_SelectedSegmentChanged(object sender, int e)
		{
			// All children are hidden first; e must be a valid child index, 0 or 1 here.
			for (var i = 0; i < this.body.Children.Count; i++)
			{
				this.body.Children[i].IsVisible = false;
				if (i != e) {
					(this.body.Children[i] as ExtContentView)?.OnDisappearing();
				}
			}
			var index = e;
			this.body.Children[index].IsVisible = true;
			(this.body.Children[index] as ExtContentView)?.OnAppearing();
		}

		protected override void OnAppearing()
		{
			base.OnAppearing();
			(this.body.Children[segment.SelectedSegment] as ExtContentView)?.OnAppearing();
		}

		protected override void OnDisappearing()
		{
			base.OnDisappearing();
			(this.body.Children[segment.SelectedSegment] as ExtContentView)?.OnDisappearing();
		}

	}
}
