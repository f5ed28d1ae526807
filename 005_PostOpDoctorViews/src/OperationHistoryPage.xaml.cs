/*
 * Shows one of two catalog history views at a time, by diagnosis or by treatment method, chosen
 * with a two-segment control. Both views are stacked full-size in the absolute layout body. The
 * segment index is used directly as the child index in body, so segments and children must be
 * added in matching order. A bound OperationHistoryViewModel gives each child its own sub view
 * model.
 */
using PostOp.Shared.ViewModels;
using Mirolor.XForms.Views;
using PostOp.Shared.ViewModels.Doctors;
using Mirolor.XForms.Controls;

using Xamarin.Forms;
using PostOp.Doctor.ViewCells;

namespace PostOp.Doctor.Views
{
	public partial class OperationHistoryPage : BaseView
	{
        DiagnoseCatalogHistoryPage diagnoseList;
		OperationCatalogHistoryPage operationList;

		public OperationHistoryPage ()
		{
			InitializeComponent();

			segment.AddSegment("按诊断分类");
			segment.AddSegment("按治疗方式分类");

			diagnoseList = new DiagnoseCatalogHistoryPage();
			diagnoseList.IsVisible = true;
			// Proportional bounds (0,0,1,1) with AbsoluteLayoutFlags.All make the child fill the
			// whole of body.
			body.Children.Add(diagnoseList, new Rectangle(0, 0, 1, 1), AbsoluteLayoutFlags.All);

			operationList = new OperationCatalogHistoryPage();
			operationList.IsVisible = false;
			body.Children.Add(operationList, new Rectangle(0, 0, 1, 1), AbsoluteLayoutFlags.All);

			segment.SelectedSegmentChanged+= segment_SelectedSegmentChanged;
			// Applies segment 0 once so the diagnosis view starts visible and gets OnAppearing.
			segment_SelectedSegmentChanged(null, 0);
		}

        protected override void OnBindingContextChanged()
        {
            base.OnBindingContextChanged();
            var vm = this.BindingContext as OperationHistoryViewModel;
            if (vm != null)
            {
                diagnoseList.BindingContext = vm.DiagnoseCatalogViewModel;
                operationList.BindingContext = vm.OperationCatalogViewModel;
            }
        }

		private void segment_SelectedSegmentChanged(object sender, int e)
		{
			// Hides every child but sends OnDisappearing only to the unselected ones; e must be a
			// valid child index.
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
			// Forwards appearance to both children, not only the one of the selected segment.
			base.OnAppearing();
			(this.body.Children[0] as ExtContentView)?.OnAppearing();
			(this.body.Children[1] as ExtContentView)?.OnAppearing();
		}

		protected override void OnDisappearing()
		{
			base.OnDisappearing();
			(this.body.Children[0] as ExtContentView)?.OnDisappearing();
			(this.body.Children[1] as ExtContentView)?.OnDisappearing();
		}
	}
}
