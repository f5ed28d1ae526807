/*
 * Code-behind for a follow-up item detail page with a comment editor inside a scroll view. On
 * Android it scrolls the editor into view on focus and, after a successful comment, scrolls toward
 * the send button, leaving iOS to scroll by itself. The bound FollowupItemDetailViewModel is given
 * callbacks for commenting and for getting an ILongRunningContext. It is also given a SaveCallback
 * that shows the confirm popup for three seconds and a BackCallback that shows the back popup.
 * When the page appears, a FeedbackSurveyPage directly beneath it in the navigation stack is
 * removed, so going back skips it.
 */
using System;
using System.Threading.Tasks;
using PostOp.Core;
using PostOp.Shared.Models;
using PostOp.Shared.ViewModels.Patients;
using Mirolor.XCore;
using Mirolor.XCore.Mvvm;
using Mirolor.XForms.Services;
using Mirolor.XForms.Views;
using Mirolor.XPlatforms;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Device = Xamarin.Forms.Device;

namespace PostOp.Patient.Views
{
	public partial class FollowupItemDetailPage : BaseView
	{
        FeedbackSurveyConfirmView popupView;
        BackConfirmPopUpView backPopupView;

        public FollowupItemDetailPage ()
		{
			InitializeComponent ();
			editor.Focused += txt_comment_Focused;
			btn_comment.Clicked += (sender, e) => {
				// Tapping btn_comment takes focus away from the editor, which closes the keyboard.
				editor.Unfocus ();
			};
			this.NavigationBar.TintColor = AppColors.TextColor;
			this.NavigationBar.BackButtonClicked = () => { 
                var vm = this.BindingContext as FollowupItemDetailViewModel;
                if (vm != null && vm.BackCommand != null)
                    vm.BackCommand.Execute (null);
            };
          
            // Passing false selects the variant of the confirm view that the survey page does not
            // use.
            popupView = new FeedbackSurveyConfirmView(false);
            popupView.OKButton.Clicked += (sender, e) =>
            {
                var mask = ObjectContainer.Resolve<IMaskService>();
                mask.Hide();
            };
            popupView.AdditionalButton.Clicked += (sender, e) =>
            {
                var mask = ObjectContainer.Resolve<IMaskService>();
                mask.Hide();
            };
            backPopupView = new BackConfirmPopUpView();
        }
        protected override void OnAppearing()
        {
            base.OnAppearing();
            // Count - 2 is the page just below this one; when it is the survey page, it is removed
            // so Back returns past it.
            if (Navigation.NavigationStack[Navigation.NavigationStack.Count - 2] is FeedbackSurveyPage)
            {
                Navigation.RemovePage(Navigation.NavigationStack[Navigation.NavigationStack.Count - 2]);
            }
        }
        /// <summary>
        /// Only Android scrolls the editor to the top of the visible area; on other platforms
        /// focusing does nothing extra.
        /// </summary>
        async void txt_comment_Focused(object sender, FocusEventArgs e)
        {
            //ios键盘会自动滚动，而android键盘不会自动滚动
            Device.OnPlatform(Android: async () =>
           {
               //滚动到评论发表框位置
                await scrollView.ScrollToAsync(editor, ScrollToPosition.Start, true);
           });
        }
        async Task ResetScrollPostion()
        {
            // The async lambda is passed to Device.OnPlatform as an Action, so a caller awaiting
            // this method does not wait for the delay or the scroll.
            Device.OnPlatform(Android: async () =>
            {
                // After a 100 ms wait, the page scrolls only if the view model has not disappeared
                // and stack_main is taller than the page, so there is something to scroll.
                await Task.Delay(100);
                var vm = (FollowupItemDetailViewModel)this.BindingContext;
                //当界面有滚动条时才进行滚动操作
                if (vm != null && vm.HasDisappear == false && stack_main.Height > this.Height)
                    await scrollView.ScrollToAsync(btn_send, ScrollToPosition.End, true);
            });
        }

        protected override void OnBindingContextChanged ()
		{
            base.OnBindingContextChanged();
            popupView.BindingContext = backPopupView.BindingContext = this.BindingContext;
            if (this.BindingContext != null && this.BindingContext is BaseViewModel)
            {
                var vm = (FollowupItemDetailViewModel)this.BindingContext;                
                if(vm !=  null)
                {
                    //评论成功回调
                    vm.OnCommented = async () => { await ResetScrollPostion(); };
                    //获取加载器
                    vm.GetLongRunningContextDelegate = () => ObjectContainer.Resolve<ILongRunningContext>();
                    //保存成功回调
                    vm.SaveCallback = async () =>
                    {
                        var mask = ObjectContainer.Resolve<IMaskService>();
                        mask.Show(popupView, this.ParentView, 0);
                        // Unlike the survey page, the confirm popup here hides itself after 3000
                        // ms if no button has hidden the mask first.
                        await Task.Delay(3000);
                        mask.Hide();
                    };
                    vm.BackCallback = () => {
                        var mask = ObjectContainer.Resolve<IMaskService>();
                        mask.Show(backPopupView, this.ParentView, 0);
                    };
                }
            }
        }
	}
}
