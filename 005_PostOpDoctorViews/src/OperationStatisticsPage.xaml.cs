/*
 * Shows one of two catalog statistics views at a time, by diagnosis or by treatment method,
 * switched by a two-segment control. Both children fill the absolute layout body. The segment
 * index equals the child index, so AddSegment and Children.Add calls must keep the same order. A
 * bound OperationStatisticsViewModel gives each child its own sub view model.
 */
using PostOp.Shared.ViewModels;
using Mirolor.XForms.Views;
using PostOp.Shared.ViewModels.Doctors;
using Mirolor.XForms.Controls;

using Xamarin.Forms;
using PostOp.Doctor.ViewCells;

namespace PostOp.Doctor.Views
{
	public partial class OperationStatisticsPage : BaseView
	{
        DiagnoseCatalogPage diagnoseList;
		OperationCatalogPage operationList;

		public OperationStatisticsPage ()
		{
			EnableFirstLoadingAnimation = false;
			InitializeComponent();

			segment.AddSegment("按诊断分类");
			segment.AddSegment("按治疗方式分类");

			diagnoseList = new DiagnoseCatalogPage();
			diagnoseList.IsVisible = true;
			body.Children.Add(diagnoseList, new Rectangle(0, 0, 1, 1), AbsoluteLayoutFlags.All);

			operationList = new OperationCatalogPage();
			operationList.IsVisible = false;
			body.Children.Add(operationList, new Rectangle(0, 0, 1, 1), AbsoluteLayoutFlags.All);

			segment.SelectedSegmentChanged+= segment_SelectedSegmentChanged;
			// Selects index 0 up front, so the diagnosis view is visible and the other view has
			// received OnDisappearing.
			segment_SelectedSegmentChanged(null, 0);
		}

        protected override void OnBindingContextChanged()
        {
            base.OnBindingContextChanged();
            var vm = this.BindingContext as OperationStatisticsViewModel;
            if (vm != null)
            {
                diagnoseList.BindingContext = vm.DiagnoseCatalogViewModel;
                operationList.BindingContext = vm.OperationCatalogViewModel;
            }
        }

		private void segment_SelectedSegmentChanged(object sender, int e)
		{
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
			// Only the child at SelectedSegment is told the page appeared; OnDisappearing below
			// does the same.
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
