/*
 * Turns message center view model changes into view actions. When asked for the guide, it shows
 * three guide pictures stacked under the navigation bar. It also refreshes list images and pushes
 * the unread count into the tab bar badges.
 */
using Xamarin.Forms;
using Mirolor.XForms.Views;
using Mirolor.XForms.Services;
using PostOp.Shared.ViewModels;
using Mirolor.XForms.Controls;
using System.Collections.Generic;
using Mirolor.XCore.Mvvm;
using PostOp.Core;
using PostOp.Shared.ViewModels.Patients;


namespace PostOp.Patient.Views
{
    public partial class MessageCenterPage : BaseView
    {
        public MessageCenterPage()
        {
            InitializeComponent();
            NavigationBar.TitleColor = AppColors.PatientMainColor;
        }

        protected override void OnBindingContextChanged()
        {
            base.OnBindingContextChanged();
            MessageCenterViewModel viewModel = this.BindingContext as MessageCenterViewModel;
            if (viewModel != null)
            {
                viewModel.PropertyChanged += (sender, e) =>
                {
                    // Offsets stack downward from the navigation bar height. For example, a height
                    // of 64 gives firstY 78, secondY 78 + 68 + 14 = 160, and thirdY 235.
                    var statusBarHeight = this.NavigationBar.Height;
                    var firstY = statusBarHeight + 14;
                    var secondY = firstY + 68 + 14;
                    var thirdY = secondY + 75;
                    if (e.PropertyName == "NeedFollowMe1")
                    {
                        // On iPad, no guide pictures are shown.
                        if (FollowMeService.IsNotIPad())
                        {
                            FollowMeService.AddPicture(this, "fm_group.png", firstY, 207);
                            FollowMeService.AddPicture(this, "fm_inform.png", secondY, 161);
                            FollowMeService.AddPicture(this, "fm_doctor.png", thirdY, 155);
                            FollowMeService.Show(this);
                        }
                    }
                    else if (e.PropertyName == "ViewModelList")
                    {
                        // RefreshImage is a delegate on the list view, so it is called only when
                        // one has been set.
                        if (listView.RefreshImage != null)
                        {
                            listView.RefreshImage();
                        }
                    }
                    else if (e.PropertyName == "NotReadMessagesCount")
                    {
                        // One badge per tab in MainPage's order. Only index 1, the message center
                        // tab, carries the unread count; the others are "0".
                        var badges = new List<string> { "0", viewModel.NotReadMessagesCount.ToString(),"0", "0" };
                        Device.BeginInvokeOnMainThread(() => {
                            // On Android the parent is treated as ExtTabbedPage; on other
                            // platforms it is treated as the XLabs ExtendedTabbedPage.
                            if (Device.OS == TargetPlatform.Android)
                            {
                                (this.ParentView as ExtTabbedPage).Badges = badges as List<string>;
                            }
                            else
                            {
                                (this.ParentView as XLabs.Forms.Controls.ExtendedTabbedPage).Badges = badges as List<string>;
                            }
                        });
                    }
                };
            }
        }
    }
}
