/*
 * Hosts two full-size panels stacked in one absolute layout, a task list and a reassurance detail
 * list, and shows only the one picked in the segment control. The page's binding context gives
 * each panel its own child view model. The page also passes its own appearing and disappearing on
 * to the selected panel.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using PostOp.Shared.ViewModels.Patients;

namespace PostOp.Patient.Views
{
	public partial class ReassuranceLogPage : Mirolor.XForms.Views.BaseView
	{	

		TaskListPage signlist;
		ReassuranceListDetailPage statiscsList;

		public ReassuranceLogPage() : base()
		{
			this.InitializeComponent();
			this.EnableFirstLoadingAnimation = false;
			// Segment order must match the order in which panels are added to body, because the
			// selected index is used directly as a child index.
			segment.AddSegment("我的任务");
			segment.AddSegment("定心丸明细");
			signlist = new TaskListPage ();
			signlist.IsVisible = true;
			body.Children.Add (signlist, new Rectangle (0, 0, 1.0, 1.0), AbsoluteLayoutFlags.All);
			statiscsList = new ReassuranceListDetailPage ();
			statiscsList.IsVisible = false;
			body.Children.Add (statiscsList, new Rectangle (0, 0, 1.0, 1.0), AbsoluteLayoutFlags.All);

			segment.SelectedSegmentChanged += segment_SelectedSegmentChanged;
			// Shows the first panel at start, before the user picks anything.
			this.segment_SelectedSegmentChanged (null, 0);
		}
		protected override void OnBindingContextChanged ()
		{
			base.OnBindingContextChanged ();
			var vm  = BindingContext as ReassuranceLogViewModel;
			if (vm != null) {
				signlist.BindingContext = vm.TaskListViewModel;
				statiscsList.BindingContext = vm.ReassurancelListViewModel;
			}
		}

		void segment_SelectedSegmentChanged (object sender, int e)
		{
			// Hides every panel and notifies each unselected one that it disappeared, then shows
			// and notifies only the selected one.
			for (int i = 0; i < this.body.Children.Count; i++) {
				this.body.Children [i].IsVisible = false;
				if (i != e) {
					(this.body.Children[i] as Mirolor.XForms.Views.ExtContentView).OnDisappearing();
				}
			}
			this.body.Children[e].IsVisible = true;
			(this.body.Children[e] as Mirolor.XForms.Views.ExtContentView).OnAppearing();
		}
		 
		protected override void OnAppearing ()
		{
			base.OnAppearing ();
			(this.body.Children[segment.SelectedSegment] as Mirolor.XForms.Views.ExtContentView).OnAppearing();
		}
		protected override void OnDisappearing ()
		{
			base.OnDisappearing ();

			(this.body.Children[segment.SelectedSegment] as Mirolor.XForms.Views.ExtContentView).OnDisappearing();
		}


	}
}
