/*
 * Question-type picker for a follow-up task item: a three-option segment, sized per platform,
 * shows the bound TaskItemViewModel's TaskItemWidget as its selected index and writes the index
 * back when the user picks another option.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using PostOp.Shared.ViewModels.Doctors;

namespace PostOp.Doctor.Views.FollowUpTemplate
{
	public partial class AnswerItemView : Xamarin.Forms.ContentView
	{
		public AnswerItemView ()
		{
			InitializeComponent ();
			segment1.AddSegment ("单选");
			segment1.AddSegment ("多选");
			segment1.AddSegment ("问答");
			segment1.HeightRequest = Xamarin.Forms.Device.OnPlatform (36, 40, 0);
			segment1.WidthRequest = Device.OnPlatform (180, 200, 0);
			var content = segment1.Content as Xamarin.Forms.StackLayout;
			if (content != null) {
				foreach (var item in content.Children) {
					var button = item as Xamarin.Forms.Button;
					button.FontSize = Xamarin.Forms.Device.OnPlatform (14, 12, 0);
				}
			}
		
		}


		protected override void OnBindingContextChanged ()
		{
			base.OnBindingContextChanged ();
			var taskItem = BindingContext as TaskItemViewModel;
			if (taskItem != null) {
				// The index is seeded before the handler is attached, so this first assignment
				// never reaches the lambda that writes back.
				segment1.SelectedSegment = taskItem.TaskItemWidget;
				segment1.SelectedSegmentChanged+=(object sender, int e)=>{
					taskItem.TaskItemWidget=e;
				};
			}
		}
	}
}
