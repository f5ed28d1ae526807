/*
 * Coordinates a follow-up detail page's scroll view, comment entry and mask overlay with its
 * FollowupItemDetailViewModel by assigning page-side callbacks on the view model each time the
 * binding context changes. The shared scrollX and scrollY fields are written by the TagAdding and
 * Expanding callbacks and read back by TagAdded and Expanded, so each pair must run in that order
 * for the restored position to match. One reply view is shown in the mask for short phrases, and
 * the back button hides that mask before normal back handling.
 */
using System;
using System.Threading.Tasks;
using Xamarin.Forms;
using Mirolor.XCore.Mvvm;
using PostOp.Shared.ViewModels;
using Mirolor.XCore;
using Mirolor.XPlatforms;
using AutoMapper;
using Mirolor.XForms.Services;
using Mirolor.XForms.Views;
using PostOp.Shared.Models;
using Acr.UserDialogs;
using PostOp.Core;
using Device = Xamarin.Forms.Device;

namespace PostOp.Doctor.Views
{
    public partial class FollowupItemDetailPage : BaseView
    {
        /// <summary>
        /// Built once in the constructor and reused every time the mask shows short phrases; its
        /// binding context follows the page's.
        /// </summary>
        private FollowupItemDetailReplyView replyView;
        private IMaskService maskService;
        private double scrollX;
        private double scrollY;
        public FollowupItemDetailPage()
        {
            
            InitializeComponent();
            this.txt_comment.Focused+=txt_comment_Focused;
            this.maskService = ObjectContainer.Resolve<IMaskService>();
            this.replyView = new FollowupItemDetailReplyView();
        }
        protected override bool OnBackButtonPressed()
        {
            if (this.maskService.IsShow)
            {
                this.maskService.Hide();
            }
            
            return base.OnBackButtonPressed();
        }
        private async void txt_comment_Focused(object sender, FocusEventArgs e)
        {
           
            // Only on Android, this scrolls the view so the comment entry sits at the top of the
            // visible area when it gains focus.
            Device.OnPlatform(Android: async () => {
                await this.scrollView.ScrollToAsync(this.txt_comment, ScrollToPosition.Start, true);
            });
        }
        private async Task ResetScrollPostion()
        {
            Device.OnPlatform(Android: async () =>
            {
                // Runs 100 ms after the call and skips scrolling if there is no view model or its
                // HasDisappear flag is set.
                await Task.Delay(100);
                var viewModel = (FollowupItemDetailViewModel)this.BindingContext;
                if (viewModel == null || viewModel.HasDisappear)
                {
                    return;
                }
                // Scrolls only when the main stack is taller than the page: a bottom stack that
                // fits in the page is aligned by its end, and a taller one by its start so its top
                // stays visible.
                if (this.stack_main.Height > this.Height)
                {
                    if (this.stack_bottom.Height < this.Height)
                    {
                        await this.scrollView.ScrollToAsync(this.stack_bottom, ScrollToPosition.End, true);
                    }
                    else
                    {
                        await this.scrollView.ScrollToAsync(this.stack_bottom, ScrollToPosition.Start, true);
                    }
                }
            });
        }
        protected override void OnBindingContextChanged()
        {
            base.OnBindingContextChanged();
            this.replyView.BindingContext = this.BindingContext;

            if (this.BindingContext != null && this.BindingContext is BaseViewModel)
            {
                var viewModel = (FollowupItemDetailViewModel)this.BindingContext;
                if (viewModel != null)
                {
                    viewModel.OnCommented = async ()=>{
                        await this.ResetScrollPostion();
                    };
                    viewModel.GetLongRunningContextDelegate = () =>
                    {
                        return ObjectContainer.Resolve<ILongRunningContext>();
                    };

                    viewModel.TagAdding = () =>
                    {
                        this.scrollX = this.scrollView.ScrollX;
                        this.scrollY = this.scrollView.ScrollY;
                    };
                    viewModel.TagAdded = () =>
                    {
                        return this.scrollView.ScrollToAsync(this.scrollX, this.scrollY, false);
                    };
                    viewModel.Expanding = (bool expand) =>
                    {
                        this.scrollX = this.scrollView.ScrollX;
                        if (expand)
                        {
                            // When expanding, this saves the distance from the scroll offset to
                            // the bottom of the main stack, not the offset itself: with Height
                            // 2000 and ScrollY 1500 it stores 500.
                            this.scrollY = this.stack_main.Height - this.scrollView.ScrollY;
                        }
                        else
                        {
                            this.scrollY = this.scrollView.ScrollY;
                        }
                    };
                    viewModel.Expanded = (bool expand) =>
                    {
                        if (expand)
                        {
                            // Applies the saved distance to the new height: if the stack grows to
                            // 2600, it scrolls to 2600 - 500 = 2100, keeping the same distance
                            // from the stack's bottom.
                            return this.scrollView.ScrollToAsync(this.scrollX, this.stack_main.Height - this.scrollY, false);
                        }
                        else
                        {
                            return this.scrollView.ScrollToAsync(this.scrollX, this.scrollY, false);
                        }
                    };
                    viewModel.OnHideAndFocus = () =>
                    {
                        this.maskService.Hide();
                        this.txt_comment.Focus();
                    };

                    viewModel.OnShowShortPhrases = async () => 
                    {
                        // If the comment entry has focus, it is unfocused and the mask waits a
                        // second before appearing, so the overlay shows only after focus has left
                        // the entry.
                        if (this.txt_comment.IsFocused)
                        {
                            this.txt_comment.Unfocus();
                            await Task.Delay(1000);
                        }
                        this.maskService.Show(this.replyView, this.ParentView, 0);
                    };
                    viewModel.OnShortPhraseSelected = async () =>
                    {
                        this.maskService.Hide();
                    };
                }
            }
        }
    }
}
