/*
 * Edits one answer of a follow-up task item bound to a TaskItemViewModel: a four-option segment
 * shows and writes back EidtAnswerItemLevel, the OK button saves through SaveAnswerItem and the
 * other button cancels through CancelAnswerItem, each first hiding the mask service's overlay if
 * it is showing.
 */
using System;
using Xamarin.Forms.Xaml;
using PostOp.Shared.ViewModels.Doctors;
using Mirolor.XCore;
using Mirolor.XForms.Services;
using Mirolor.XCore.Services;

namespace PostOp.Doctor.Views.FollowUpTemplate
{
	public partial class AnswerEditView : Xamarin.Forms.ContentView
	{
		public AnswerEditView ()
		{
			InitializeComponent ();
			btn_additional.Clicked += btn_additional_Clicked;
			btn_ok.Clicked+= btn_ok_Clicked;

			segment.AddSegment ("无");
			segment.AddSegment ("良好");
			segment.AddSegment ("明显");
			segment.AddSegment ("严重");
			// Device.OnPlatform takes iOS, Android, then Windows Phone values, so the segment is
			// 36 high on iOS and 42 on Android; the loop below sizes its buttons' fonts the same
			// way through the segment's StackLayout children.
			segment.HeightRequest = Xamarin.Forms.Device.OnPlatform (36, 42, 0);
			var content = segment.Content as Xamarin.Forms.StackLayout;
			if (content != null) {
				foreach (var item in content.Children) {
					var button = item as Xamarin.Forms.Button;
					button.FontSize = Xamarin.Forms.Device.OnPlatform (14, 13, 0);
				}
			}
		}

		protected override void OnBindingContextChanged ()
		{
			base.OnBindingContextChanged ();
			var item=BindingContext as TaskItemViewModel;
			if (item == null) {
				return;
			}
			segment.SelectedSegment = item.EidtAnswerItemLevel;
			segment.SelectedSegmentChanged+=(object sender, int e)=>{
				item.EidtAnswerItemLevel=e;
			};
		}


		void btn_ok_Clicked (object sender, System.EventArgs e)
		{
			var vm= BindingContext as TaskItemViewModel;
			// An empty title shows a toast and returns before the overlay is hidden or anything is
			// saved.
			if (string.IsNullOrEmpty (vm.EditAnswerItem.Title)) {
				var dialogService = ObjectContainer.Resolve<IDialogService> ();
				dialogService.Toast ("答案内容不能为空", 3);
				return;
			}
			var maskService = ObjectContainer.Resolve<IMaskService> ();
			if (maskService.IsShow) {
				maskService.Hide ();
			}
			vm.SaveAnswerItem ();
		}

		void btn_additional_Clicked (object sender, System.EventArgs e)
		{
			var vm= BindingContext as TaskItemViewModel;
			var maskService = ObjectContainer.Resolve<IMaskService> ();
			if (maskService.IsShow) {
				maskService.Hide ();
			}
			vm.CancelAnswerItem ();
		}
	}
}
