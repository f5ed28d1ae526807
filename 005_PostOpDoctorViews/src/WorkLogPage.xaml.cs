/*
 * Keeps two list views stacked in the body, each filling it, and shows one at a time chosen by the
 * segment control. The segment index is used directly as the child index, so segments and children
 * are added in the same order: segment 0 maps to the sign list and segment 1 to the statistics
 * list. The page's own appearing and disappearing events are forwarded only to the selected child.
 */
using Mirolor.XForms.Views;
using PostOp.Shared.ViewModels.Doctors;
using Xamarin.Forms;
using Mirolor.XForms.Controls;

namespace PostOp.Doctor.Views
{
	public partial class WorkLogPage : BaseView
	{
		private SignListPage signlist;
		private StatisticsListPage statiscsList;

		public WorkLogPage()
		{
			InitializeComponent();

			segment.AddSegment ("签到记录");
			segment.AddSegment ("收治记录");

			signlist = new SignListPage ();
			signlist.IsVisible = true;
			// The proportional rectangle (0, 0, 1, 1) with all flags set makes the child fill the
			// whole body.
			body.Children.Add (signlist, new Rectangle(0, 0, 1, 1), AbsoluteLayoutFlags.All);

			statiscsList = new StatisticsListPage ();
			statiscsList.IsVisible = false;
			body.Children.Add (statiscsList, new Rectangle(0, 0, 1, 1), AbsoluteLayoutFlags.All);

			segment.SelectedSegmentChanged += segment_SelectedSegmentChanged;

			// Calling the handler with 0 shows the first list and calls its OnAppearing while the
			// page is still being constructed.
			segment_SelectedSegmentChanged (null, 0);
		}

		protected override void OnBindingContextChanged ()
		{
			base.OnBindingContextChanged ();
			var viewModel = BindingContext as WorkLogViewModel;
			if(viewModel != null)
			{
				// A binding context of any other type leaves both children's contexts unchanged.
				signlist.BindingContext = viewModel.SignListViewModel;
				statiscsList.BindingContext = viewModel.StatisticsListViewModel;
			}
		}

		private void segment_SelectedSegmentChanged (object sender, int e)
		{
			// Every child is hidden, and every child except the selected one gets OnDisappearing;
			// with e = 1, child 0 is hidden and disappears, then child 1 is shown and appears.
			for(var i=0; i<body.Children.Count; i++)
			{
				body.Children [i].IsVisible = false;
				if (i != e) {
					(body.Children [i] as ExtContentView).OnDisappearing ();
				}
			}
			body.Children [e].IsVisible = true;
			(body.Children [e] as ExtContentView).OnAppearing (); 
		}

		protected override void OnAppearing ()
		{
			base.OnAppearing ();

			(body.Children [segment.SelectedSegment] as ExtContentView).OnAppearing (); 
		}

		protected override void OnDisappearing ()
		{
			base.OnDisappearing ();
			(body.Children [segment.SelectedSegment] as ExtContentView).OnDisappearing (); 
		}
	}
}
