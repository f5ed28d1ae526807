/*
 * Builds a patient list page with a custom navigation bar and a header whose drop-down stays
 * pinned while scrolling. The navigation bar gets three parts: a search title view, a left "add
 * patient" button and a team drop-down on the right. The list header is a
 * PatientManagementHeaderView, and a second copy of its drop-down is placed at the top of the
 * page's layout. A scroll handler shows that copy once the in-list drop-down scrolls out of sight.
 * When the binding context changes, it is passed to the header, and a CaseListViewModel gets a
 * delegate that locates the team button on screen.
 */
using System;
using Xamarin.Forms;

using Mirolor.XForms.Services;
using Mirolor.XCore;
using PostOp.Shared.ViewModels;
using Mirolor.XPlatforms.Devices;

namespace PostOp.Doctor.Views
{
    public partial class PatientManagementPage
    {
        private IMaskService maskService;
        /// <summary>
        /// Defaults to 64 and is lowered to 44 by the constructor on Android.
        /// </summary>
        float offY = 64;

        public PatientManagementPage()
        {
            InitializeComponent();
            base.NavigationBarColor = PostOp.Core.AppColors.DoctorMainColor;
            base.NavigationBar.TintColor = Color.White;
            this.EnableFirstLoadingAnimation = true;
  
            maskService = ObjectContainer.Resolve<IMaskService>();

            if (Device.OS == TargetPlatform.Android)
            {
                offY = 44f;
            }

            // The navigation bar views are built in a queued main-thread action, so they are set
            // after the constructor has returned.
            Device.BeginInvokeOnMainThread(() =>
            {
                var titleView = new StackLayout()
                {
                    BackgroundColor = Color.FromHex("0e8163"),
                    WidthRequest = 190,
                    VerticalOptions = LayoutOptions.Center,
                    HeightRequest = 30,
                    Children =
                {
                    new StackLayout(){
                        HorizontalOptions = LayoutOptions.Center,
                        VerticalOptions = LayoutOptions.FillAndExpand,
                        Orientation = StackOrientation.Horizontal,
                        Children = {
                            new Image(){VerticalOptions = LayoutOptions.Center, Source = ImageSource.FromFile("icon_search.png")},
                            new Label(){ Text = "输入姓名或手机号码", TextColor = Color.FromHex("ebebeb"), FontSize = 13, VerticalOptions = LayoutOptions.Center}
                        }
                    }
                }
                };
                // Tapping the title runs SearchCommand, but only when the binding context is a
                // CaseListViewModel.
                titleView.GestureRecognizers.Add(new TapGestureRecognizer((sender, e) => {
                    var vm = this.BindingContext as CaseListViewModel;
                    if (vm != null)
                    {
                        vm.SearchCommand.Execute(null);
                    }
                }));
                base.NavigationBar.TitleView = titleView;



                var leftButton = new StackLayout()
                {
                    Children = {
                        new Image()
                        {
                            WidthRequest = 21,
                            HeightRequest = 23,
                            VerticalOptions = LayoutOptions.Center,
                            Source = ImageSource.FromFile("patient_btn_add.png"),
                            Aspect = Aspect.AspectFit
                        }
                    },
                    HeightRequest = 44,
                    WidthRequest = 50,
                    Padding = new Thickness(15, 10, 8, 10),
                };
                // The add button casts to PatientManagementViewModel rather than
                // CaseListViewModel. It does nothing unless the binding context is that type.
                leftButton.GestureRecognizers.Add(new TapGestureRecognizer((sender, e) =>
                {
                    var vm = this.BindingContext as PatientManagementViewModel;
                    if (vm != null)
                    {
                        vm.CreatePatientCommand.Execute(null);
                    }
                }));
                base.NavigationBar.LeftButtonItem = leftButton;
                NavigationBar.RightButtonItems = new System.Collections.ObjectModel.ObservableCollection<View>()
                {
                    new TeamDropDownHeaderView(Color.White, "huanzhe_icon_white.png")
                };
            });




            // The header is created in code and set on the list here, before any binding context
            // arrives; OnBindingContextChanged relies on this.
            PatientManagementHeaderView listHeaderView = new PatientManagementHeaderView();
            this.listView.Header = listHeaderView;
            var headerView = listHeaderView.DropDownHeaderView;
            listHeaderView.TopDropDownHeaderView.IsVisible = false;
            // The pinned copy spans the parent's full width at the top-left, with the drop-down's
            // own height, and overlays the list.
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
                // Shows the pinned copy once the offset passes the header's height minus the
                // drop-down's height, which is when the in-list drop-down starts to leave the top.
                // For example, if the drop-down were 44 high, the copy would appear once the
                // offset passed 136 (180 - 44).
                if (e > listHeaderView.ViewHeight - CaseDropDownHeaderView.ViewHeight)
                {
                    listHeaderView.TopDropDownHeaderView.IsVisible = true;
                }
                else
                {
                    listHeaderView.TopDropDownHeaderView.IsVisible = false;
                }
            };
        }

        protected override void OnBindingContextChanged()
        {
            base.OnBindingContextChanged();
            // No null check is needed: the constructor always sets Header to a
            // PatientManagementHeaderView.
            var headerView = this.listView.Header as PatientManagementHeaderView;
            headerView.BindingContext = this.BindingContext;

            CaseListViewModel vm = this.BindingContext as CaseListViewModel;
            if(vm != null)
            {
                // Gives the view model a point just below the centre of the team button, in window
                // coordinates. For example, bounds with left 300, width 40, top 20 and height 44
                // give (320, 66).
                vm.TeamButtonPosDelegate = () =>
                {
                    var teamButton = base.NavigationBar.RightButtonLayout;
                    var deviceExtend = ObjectContainer.Resolve<IDeviceExtend>();
                    var rect = deviceExtend.GetBoundsToWindow(teamButton);

                    return new Tuple<double, double>(rect.Left + rect.Width / 2.0, rect.Top + rect.Height + 2);
                };
            }

        }
    }
}
