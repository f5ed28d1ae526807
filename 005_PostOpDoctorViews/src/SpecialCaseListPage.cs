/*
 * Shows a case-list page whose navigation bar carries a team selector. Once a `CaseListViewModel`
 * is bound, the page gives it a delegate that reports where in the window the selector sits. The
 * selector shows the current team's name and an icon, runs the team-expand command when tapped,
 * and is visible only while a current team is set.
 */
using System;

using PostOp.Core;
using PostOp.Core.Converters;
using PostOp.Shared.ViewModels;

using Mirolor.XForms.Views;

using Xamarin.Forms;
using System.Collections.ObjectModel;
using Mirolor.XForms.Controls;
using Mirolor.XForms.Services;
using Mirolor.XCore;
using Mirolor.XPlatforms.Devices;

namespace PostOp.Doctor.Views
{
    public partial class SpecialCaseListPage : BaseView
    {
        IMaskService maskService;
        /// <summary>
        /// This is the navigation bar offset, 64 by default and 44 on Android, the same heights
        /// `ShowPopup` adds in the header view.
        /// </summary>
        float offY = 64;

        public SpecialCaseListPage()
        {
            InitializeComponent();
            maskService = ObjectContainer.Resolve<IMaskService>();

            EnableFirstLoadingAnimation = true;

            if (Device.OS == TargetPlatform.Android)
            {
                offY = 44;
            }

            // The right-hand button is queued on the main thread, so it is assigned after the
            // constructor has returned.
            Device.BeginInvokeOnMainThread(() =>
            {
                NavigationBar.RightButtonItems = new ObservableCollection<View>
                {
                    new TeamDropDownHeaderView(AppColors.TextColor,"icon_xiala.png"),
                };
            });
        }

        protected override void OnBindingContextChanged()
        {
            base.OnBindingContextChanged();

            var vm = BindingContext as CaseListViewModel;
            if (vm != null)
            {
                // The delegate returns the horizontal centre and a point 2 below the bottom of the
                // right button area. For example, X 300, width 60, Y 20 and height 44 give (330,
                // 66).
                vm.TeamButtonPosDelegate = () =>
                {
                    var rbLayout = NavigationBar.RightButtonLayout;
                    IDeviceExtend device = ObjectContainer.Resolve<IDeviceExtend>();
                    var boundsToWindow = device.GetBoundsToWindow(rbLayout);

                    return new System.Tuple<double, double>(boundsToWindow.X + boundsToWindow.Width / 2, boundsToWindow.Y + boundsToWindow.Height + 2);
                };
            }
        }
    }

    public class TeamDropDownHeaderView : StackLayout
    {
        public TeamDropDownHeaderView(Color textColor, string icon = "icon_xiala.png")
        {
            var label = new Label
            {
                HorizontalOptions = LayoutOptions.FillAndExpand,
                VerticalOptions = LayoutOptions.Center,
                FontSize = 17,
                TextColor = textColor,
                XAlign = TextAlignment.End,
                LineBreakMode = LineBreakMode.TailTruncation,
            };
            label.SetBinding(Label.TextProperty, new Binding
            {
                Path = "CurrentTeam.TeamName",
            });

            // The fixed width of 65 means a long team name is tail-truncated by the filling,
            // end-aligned label.
            WidthRequest = 65;
            Spacing = 5;
            Orientation = StackOrientation.Horizontal;
            VerticalOptions = LayoutOptions.Center;
            Children.Add(label);
            Children.Add(new Image
            {
                HorizontalOptions = LayoutOptions.End,
                VerticalOptions = LayoutOptions.Center,
                Source = ImageSource.FromFile(icon)
            });

            // The tap has no effect unless a `CaseListViewModel` is bound.
            GestureRecognizers.Add(new TapGestureRecognizer(
                (sender, e) =>
                {
                    var vm = BindingContext as CaseListViewModel;
                    if (vm != null)
                    {
                        vm.TeamExpandCommand.Execute(null);
                    }
                }));


            // The selector stays hidden while `CurrentTeam` is null.
            SetBinding(IsVisibleProperty, new Binding
            {
                Path = "CurrentTeam",
                Converter = new ObjectIsNotNullConverter(),
                Mode = BindingMode.OneWay
            });
        }
    }
}
