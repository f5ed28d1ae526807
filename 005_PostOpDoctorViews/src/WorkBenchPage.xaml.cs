/*
 * Runs a workbench page whose list header holds a drop-down that is pinned to the top when
 * scrolled past, like the patient list page. Once a WorkBenchViewModel is bound, the page gives it
 * delegates and handlers. These locate the visible search label on screen, push badge counts to
 * the parent tabbed page and show a QR code overlay. They also react to property changes to show
 * guide pictures through FollowMeService. OnAppearing forwards to the header, and ShowQrCodeView
 * shows the overlay through the shared mask service.
 */
using System;
using PostOp.Shared.ViewModels;

using Xamarin.Forms;
using Mirolor.XForms.Services;
using Mirolor.XCore;
using Mirolor.XPlatforms.Devices;
using PostOp.Core;
using PostOp.Core.Views;
using System.Collections.Generic;
using System.Linq;

namespace PostOp.Doctor.Views
{
    public partial class WorkBenchPage
    {
        private IMaskService maskService;
        RelativeLayout qrCodeBackgroundLayout;
        float offY = 64;

        public WorkBenchPage()
        {
            InitializeComponent();
            SetHasNavgationBar(false, true);
            NavigationBar.TintColor = Color.White;
            this.EnableFirstLoadingAnimation = true;
      
            BackgroundColor = AppColors.BackgroundGrayColor;
            maskService = ObjectContainer.Resolve<IMaskService>();
           
            if (Device.OS == TargetPlatform.Android)
            {
                offY = 44f;
            }
            // After InitializeComponent, the list header is expected to be a WorkBenchHeaderView;
            // its pinned drop-down starts hidden.
            var listHeaderView = (this.listView.Header as WorkBenchHeaderView);
            listHeaderView.TopDropDownHeaderView.IsVisible = false;

            layout.Children.Add(
      listHeaderView.TopDropDownHeaderView,
      Constraint.Constant(0),
      Constraint.Constant(0),
      Constraint.RelativeToParent((c) =>
      {
          return c.Width;
      }),
              Constraint.Constant(CaseDropDownHeaderView.ViewHeight));

      listView.OnScrolled += (object sender, double e) =>
      {
          // Flooring the header height makes a fractional height, such as 300.6, count as 300. The
          // copy then appears as soon as the offset reaches the point where the filter area begins
          // to scroll off.
          if(e >= Math.Floor(listHeaderView.Height) - WorkBenchHeaderView.FilterViewHeight)
          {
              listHeaderView.TopDropDownHeaderView.IsVisible = true;
          }
          else{
              listHeaderView.TopDropDownHeaderView.IsVisible = false;
          }
      };
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();
            var header = (this.listView.Header as WorkBenchHeaderView);
            if (header != null)
            {
                // The header gets its own appearing call, because it is a view and receives no
                // page lifecycle events.
                header.OnAppearing();
            }
        }


        protected override void OnParentSet()
        {
            base.OnParentSet();
        }

        protected override void OnBindingContextChanged()
        {
            base.OnBindingContextChanged();
            var vm = (this.BindingContext as WorkBenchViewModel);
            if (vm != null)
            {
                // Returns a point 2 units below the centre of whichever search label is on screen:
                // the pinned copy's when it is visible, otherwise the in-list one's.
                vm.MessageTypePosDelegate = () => {
                    var header = (this.listView.Header as WorkBenchHeaderView);
                    View view = null;
                    if (header.TopDropDownHeaderView.IsVisible)
                    {
                        view = header.TopDropDownHeaderView.SearchLabel;
                    }
                    else
                    {
                        view = header.DropDownHeaderView.SearchLabel;
                    }

                    var deviceExtend = ObjectContainer.Resolve<IDeviceExtend>();
                    var rect = deviceExtend.GetBoundsToWindow(view);

                    return new Tuple<double, double>(rect.X + rect.Width / 2.0, rect.Y + rect.Height + 2);
        
                };
                // The handler is added with +=, and it returns early when the page has no parent
                // yet, so badges only apply once the page sits inside a tabbed page.
                vm.SetBadgesDelegate += (List<int> ary) =>
                {
                    if (ParentView == null)
                    {
                        return;
                    }
                    // Badges are set on the main thread because the view model may call this from
                    // elsewhere. Android and iOS use different tabbed page types, so the cast is
                    // chosen per platform, and each count is turned into a string.
                    Device.BeginInvokeOnMainThread(() =>
                    {
                        if (Device.OS == TargetPlatform.Android)
                        {
                            (ParentView as Mirolor.XForms.Views.ExtTabbedPage).Badges = new List<string>(ary.Select(c => c.ToString()));
                        }
                        else{
                            (ParentView as XLabs.Forms.Controls.ExtendedTabbedPage).Badges = new List<string>(ary.Select(c => c.ToString()));
                        }
                    });
                };


                vm.ShowQrCodeDelegate = ShowQrCodeView;


                vm.PropertyChanged += (object sender, System.ComponentModel.PropertyChangedEventArgs e) =>
                {
                    if (e.PropertyName == "NeedFollowMe")
                    {
                        var vm1 = (this.BindingContext as WorkBenchViewModel);
                        // On devices other than iPad, the first two guide pictures are added at
                        // fixed positions and shown when NeedFollowMe turns true.
                        if (vm1.NeedFollowMe)
                        {
                            if (FollowMeService.IsNotIPad())
                            {
                                FollowMeService.AddPicture(this, "erweima.png", 23, 138, false);
                                FollowMeService.AddPicture(this, "huanzhedongtai.png", 40, 241.5, false);
                                FollowMeService.Show(this);
                            }
                        }
                    }
                      
                    if (e.PropertyName == "AdList")
                    {
                        // When the ad list arrives while the guide is still pending, the stats
                        // picture is added and shown, and NeedFollowMe is cleared so this runs
                        // only once.
                        if (vm.NeedFollowMe)
                        {
                            if(vm.AdList.Count == 0)
                            {
                                // With no ads, the picture moves left by 13.3% of the window
                                // width. For example, a width of 375 gives 273 - 49.875 = 223.125.
                                FollowMeService.AddPicture(this, "tongjibiaoqian.png", 273 - Application.Current.MainPage.Width * 0.133, 104.5, false);
                                }
                                else
                                {
                                    FollowMeService.AddPicture(this, "tongjibiaoqian.png", 273, 104.5, false);
                                }
                                FollowMeService.Show(this);

                            vm.NeedFollowMe = false;

                        }

                    }
                };
            }


        }



        void ShowQrCodeView()
        {
            try
            {
                var maskService = ObjectContainer.Resolve<IMaskService>();
                // Returns early if the mask is already showing, so a second overlay is never
                // stacked on the first.
                if (maskService.IsShow)
                {
                    return;
                }
                var model = this.BindingContext as WorkBenchViewModel;
                qrCodeBackgroundLayout = new DoctorQrCodeView(model.DoctorCard);


                // Tapping anywhere on the overlay hides the mask and closes the QR code.
                qrCodeBackgroundLayout.GestureRecognizers.Add(new TapGestureRecognizer()
                {
                    Command = new Command(() =>
                    {
                        if (maskService.IsShow)
                        {
                            maskService.Hide();
                        }
                    })
                });
                maskService.Show(qrCodeBackgroundLayout);
            }
            catch (Exception ex)
            {

                // Any failure while building or showing the overlay is only logged, and the stored
                // layout is cleared so no half-built view is kept.
                Console.WriteLine("Exception = " + ex.Message);
                qrCodeBackgroundLayout = null;
            }
        }
    }
}
