/*
 * Splits a recovery screen into two child views, a to-do list and a history list, stacked in the
 * `body` layout and switched by a two-entry segment control. The index of each entry in
 * `body.Children` is used directly as the segment index. Page appearing and disappearing are
 * passed on only to the visible child. When a `RecoverViewModel` is bound, the children's view
 * models are registered as its sub-view-models, and they receive its `Case` whenever it changes.
 * The file also has a template selector, a to-do view that shows or hides its emergency block, and
 * a header that animates a progress ring whose end markers follow the animation callbacks.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

using Mirolor.XForms.Views;
using Mirolor.XForms.Controls;
using Mirolor.XCore.Mvvm;

using PostOp.Shared.ViewModels.Patients;
using PostOp.Core;

namespace PostOp.Patient.Views
{
    public partial class RecoverPage : BaseView
    {
        AlertLayout alertLayout;
        RecoverToDoListView todoList;

        public RecoverPage()
        {
            EnableFirstLoadingAnimation = false;

            InitializeComponent();

            this.NavigationBar.TintColor = AppColors.TextColor;

            // Segment order must match the order children are added to `body` below, because the
            // selected index is used as a child index.
            segment.AddSegment("待填写");
            segment.AddSegment("康复历程");


            alertLayout = new AlertLayout (this, relativeLayout);
            todoList = new RecoverToDoListView();
            todoList.BindingContext = new RecoverToDoListViewModel();
            // The proportional rectangle (0,0,1,1) with `AbsoluteLayoutFlags.All` makes each child
            // fill `body`, so both children overlap and visibility decides which one shows.
            body.Children.Add(todoList,new Rectangle (0, 0, 1, 1), AbsoluteLayoutFlags.All);

            var historyView = new RecoverHistoryView ();
            historyView.IsVisible = false;
            historyView.BindingContext = new RecoverHistoryViewModel();
            body.Children.Add(historyView,new Rectangle(0, 0, 1, 1),AbsoluteLayoutFlags.All);

            segment.SelectedSegmentChanged += Segment_SelectedSegmentChanged;
            // Shows child 0, the to-do list. Because `firstAppearing` is still true, the child's
            // `OnAppearing` is left to the page's own `OnAppearing`.
            this.Segment_SelectedSegmentChanged (null,0);
        }

        /// <summary>
        /// Hides every child and calls `OnDisappearing` on each one except index `e`, then shows
        /// child `e`. For example, with e=1 the to-do list is hidden and told it is disappearing,
        /// and the history view becomes visible. An index outside `body.Children` throws.
        /// </summary>
        void Segment_SelectedSegmentChanged (object sender,int e)
        {
            for (int i = 0; i < this.body.Children.Count; i++) {
                this.body.Children [i].IsVisible = false;

                if (i != e) {
                    (this.body.Children [i] as ExtContentView).OnDisappearing ();
                }
            }

            this.body.Children [e].IsVisible = true;

            // Before the page has first appeared, `OnAppearing` is skipped so the child is not
            // told twice once the page's `OnAppearing` runs.
            if (!firstAppearing) {
                (this.body.Children [e] as ExtContentView).OnAppearing ();
            }
        }

        bool firstAppearing = true;
        protected override void OnAppearing()
        {
            base.OnAppearing();
            (this.body.Children [segment.SelectedSegment] as ExtContentView).OnAppearing ();
            // Cleared after forwarding, so later segment switches notify the newly shown child
            // themselves.
            firstAppearing = false;
        }

        protected override void OnDisappearing()
        {
            base.OnDisappearing();
            (this.body.Children [segment.SelectedSegment] as ExtContentView).OnDisappearing ();
        }

        protected override void OnBindingContextChanged()
        {
            base.OnBindingContextChanged();
            // Any other binding context type leaves the page unlinked.
            var vm = this.BindingContext as RecoverViewModel;
            if (vm != null) {

                //一次性把子view 的viewmodel加到SubViewModels中
                foreach(var item in this.body.Children){
                    // This runs on every binding-context change. Binding the same
                    // `RecoverViewModel` again adds the children's view models again and attaches
                    // a further handler.
                    vm.SubViewModels.Add (item.BindingContext as BaseViewModel);
                }

                vm.PropertyChanged += (sender, e) => {
                    // Reads `Case` from the current binding context and copies it to each child,
                    // which must implement `IRecoverSubViewModel`.
                    if(e.PropertyName == "Case"){
                        foreach(var item in this.body.Children){
                            (item.BindingContext as IRecoverSubViewModel).CurrentCase = (this.BindingContext as RecoverViewModel).Case;
                        }
                    }

                    //根据入口,决定显示哪个页面
                    if(e.PropertyName == "DefaultViewIndex"){
                        this.segment.SelectedSegment = vm.DefaultViewIndex;
                        // The explicit call updates the body directly, so it follows
                        // `DefaultViewIndex` whether or not setting `SelectedSegment` raises
                        // `SelectedSegmentChanged`.
                        Segment_SelectedSegmentChanged(null,vm.DefaultViewIndex);
                    }
                };
            }
        }
    }

    public partial class RecoverHistoryView : ExtContentView
    {

        public RecoverHistoryView()
        {
            InitializeComponent ();
        }

    }

    public class RecoverHistoryTemplateSelector : Mirolor.XForms.Controls.DataTemplateSelector
    {
        public RecoverHistoryTemplateSelector()
        {

        }

        public DataTemplate CreatePlanItem { get; set; }
        public DataTemplate FollowupItem { get; set; }
        /// <summary>
        /// A `FollowupTaskDetail` with a null or empty `Category` gets `CreatePlanItem`, and one
        /// with any category gets `FollowupItem`. Any other object gets null.
        /// </summary>
        public override DataTemplate SelectTemplate(object obj, BindableObject container)
        {
            var item = obj as PostOp.Shared.Models.FollowupTaskDetail;
            if (item != null) {
                if (string.IsNullOrEmpty (item.Category)) {
                    return this.CreatePlanItem;
                } else {
                    return this.FollowupItem;
                }
            }
            return null;
        }
    }


    public partial class RecoverPlanView : BaseView
    {

        public RecoverPlanView()
        {
            EnableFirstLoadingAnimation = false;
            InitializeComponent();
        }
    }

    public partial class RecoverToDoListView : ExtContentView
    {
        public RecoverToDoListView()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Requires the binding context to be a `RecoverToDoListViewModel`, because `vm` is used
        /// without a null check.
        /// </summary>
        protected override void OnBindingContextChanged()
        {
            base.OnBindingContextChanged();
            var vm = this.BindingContext as RecoverToDoListViewModel;
            vm.PropertyChanged += (sender, e) => {
                if(e.PropertyName == "IsEmergencyExpand"){
                    var _vm = this.BindingContext as RecoverToDoListViewModel;
                    if(_vm.IsEmergencyExpand){
                        // The `Contains` checks keep `emergencyContent` in `emergency` at most
                        // once, and repeated notifications have no further effect.
                        if(!emergency.Children.Contains(emergencyContent)){
                            emergency.Children.Add(emergencyContent);
                        }
                    }else{
                        if(emergency.Children.Contains(emergencyContent)){
                            emergency.Children.Remove(emergencyContent);
                        }
                    }
                }

                if(e.PropertyName == "Emergency")
                {
                    // Only iOS with the block expanded is handled. On other platforms the label
                    // keeps its layout-computed height.
                    if (Device.OS == TargetPlatform.iOS)
                    {
                        var _vm = this.BindingContext as RecoverToDoListViewModel;
                        if (_vm.IsEmergencyExpand)
                        {
                            //ios无法自动计算高度?
                            var deviceExtend = Mirolor.XCore.ObjectContainer.Resolve<Mirolor.XPlatforms.Devices.IDeviceExtend>();
                            Device.BeginInvokeOnMainThread(() => {
                                // The text is measured at the screen width minus 30 dips at the
                                // label's font size. For example, a 375-dip screen measures at
                                // 345. Both minimum and requested height are set to the result.
                                var height = deviceExtend.ComputerTextHeight(_vm.Emergency, deviceExtend.ScreenWidthDip - 30, this.lbl_emergency.FontSize);
                                this.lbl_emergency.MinimumHeightRequest = height;
                                this.lbl_emergency.HeightRequest = height;
                            });
                        }
                    }
                    
                }
            };
        }
    }

    public partial class HealthHeaderView : ContentView, ICircleDelegate
    {
        /// <summary>
        /// Each solid marker (`left1`, `right1`) sits at the same spot as a pale one (`left2`,
        /// `right2`), and the animation callbacks switch between them by opacity.
        /// </summary>
        Button left1;
        Button right1;
        Button left2;
        Button right2;
        Circle circle;

        public HealthHeaderView()
        {
            InitializeComponent();

            img_konwMore.GestureRecognizers.Add(new TapGestureRecognizer {
                Command = new Command(() =>
                {
                    try
                    {
                        ((Application.Current.MainPage as NavigationPage).CurrentPage as MainPage).CurrentPage = ((Application.Current.MainPage as NavigationPage).CurrentPage as MainPage).Children[2];
                    }
                    catch { }
                })
            });

            img_talk.GestureRecognizers.Add(new TapGestureRecognizer
            {
                Command = new Command(() =>
                {
                    try  
        {
                        ((Application.Current.MainPage as NavigationPage).CurrentPage as MainPage).CurrentPage = ((Application.Current.MainPage as NavigationPage).CurrentPage as MainPage).Children[1];
                    }
                    catch { }
                })
            });

            // A radius of 108 gives the 216-unit square used when adding the ring below. The arc
            // runs from 0.108 to 0.892. `Delegate = this` routes the ring's animation events to
            // `OnAnimationStarted` and `OnAnimationStopped`.
            circle = new Circle()
            {
                Radius = 108,
                Start = 0.108,
                End = 0.892,
                ClockWise = true,
                LineWidth = 8,
                Duration = 2,
                Delegate = this,
            };
            // The ring's background follows `Current.Status` through the converter, one-way.
            circle.SetBinding(Xamarin.Forms.VisualElement.BackgroundColorProperty, new Binding("Current.Status", BindingMode.OneWay, new Core.Converters.HealthTopAreaBackgroundColorConverter()));
            // The five spans cover 0 to 1 without gaps, and each span's end color equals the next
            // span's start color. The last span ends on the first span's start color, so the
            // gradient closes on itself. `Colors` below uses the same breakpoints.
            circle.BaseColors = new List<CircleColorSpan>() {
                new CircleColorSpan{ StartPercent = 0/4.0f, EndPercent = 1/4.0f, StartColor = Color.FromHex("EAF8F9"), EndColor = Color.FromHex("F5EEF6")},
                new CircleColorSpan{ StartPercent = 1/4.0f, EndPercent = 2/4.0f, StartColor = Color.FromHex("F5EEF6"), EndColor = Color.FromHex("FDEFEC")},
                new CircleColorSpan{ StartPercent = 2/4.0f, EndPercent = 0.642f,  StartColor = Color.FromHex("FDEFEC"), EndColor = Color.FromHex("FBEBEE") },
                new CircleColorSpan{ StartPercent = 0.642f,  EndPercent = 0.858f,  StartColor = Color.FromHex("FBEBEE"), EndColor = Color.FromHex("E5F8F2") },
                new CircleColorSpan{ StartPercent = 0.858f, EndPercent = 4/4.0f,  StartColor = Color.FromHex("E5F8F2"), EndColor = Color.FromHex("EAF8F9") },
            };
            circle.Colors = new List<CircleColorSpan>() {
                new CircleColorSpan{ StartPercent = 0/4.0f, EndPercent = 1/4.0f, StartColor = Color.FromHex("41B6D1"), EndColor = Color.FromHex("955DA8")},
                new CircleColorSpan{ StartPercent = 1 /4.0f, EndPercent = 2/4.0f, StartColor = Color.FromHex("955DA8"), EndColor = Color.FromHex("EA724F")},
                new CircleColorSpan{ StartPercent = 2/4.0f, EndPercent = 0.642f,  StartColor = Color.FromHex("EA724F"), EndColor = Color.FromHex("D53B56") },
                new CircleColorSpan{ StartPercent = 0.642f, EndPercent = 0.858f,  StartColor = Color.FromHex("D53B56"), EndColor = Color.FromHex("3FBE9B") },
                new CircleColorSpan{ StartPercent = 0.858f, EndPercent = 4/4.0f,  StartColor = Color.FromHex("3FBE9B"), EndColor = Color.FromHex("41B6D1") },
            };
            this.layout_circle.Children.Add(circle,Xamarin.Forms.Constraint.Constant(0),Xamarin.Forms.Constraint.Constant(0),Xamarin.Forms.Constraint.Constant(216),Xamarin.Forms.Constraint.Constant(216));

            // The solid markers start fully transparent, so the pale ones show until an animation
            // sets opacities.
            left1 = new Button { BackgroundColor = Color.FromHex("D53B56"), BorderWidth = 0, BorderColor = Color.FromHex("D53B56"), BorderRadius = 4,Opacity = 0 };
            right1 = new Button { BackgroundColor = Color.FromHex("3FBE9B"), BorderWidth = 0, BorderColor = Color.FromHex("3FBE9B"), BorderRadius = 4,Opacity = 0 };

            left2 = new Button { BackgroundColor = Color.FromHex("FBEBEE"), BorderWidth = 0, BorderColor = Color.FromHex("FBEBEE"), BorderRadius = 4 };
            right2 = new Button { BackgroundColor = Color.FromHex("E5F8F2"), BorderWidth = 0, BorderColor = Color.FromHex("E5F8F2"), BorderRadius = 4 };

            // Positions are offsets from the parent's centre, with slightly different values per
            // platform. For example, on iOS in a 216-unit parent, `left2` sits at x = 108 - 69 =
            // 39 and y = 108 + 77.2 = 185.2. `left1` uses identical constraints, and so do the
            // right pair.
            this.layout_circle.Children.Add(left2,
                Device.OS == TargetPlatform.iOS ?
                                     Constraint.RelativeToParent((c) => { return c.Width * 0.5 - 69; }) :
                                     Constraint.RelativeToParent((c) => { return c.Width * 0.5 - 68.8; }),
                Device.OS == TargetPlatform.iOS ?
                                     Constraint.RelativeToParent((c) => { return c.Height * 0.5 + 77.2; }) :
                                        Constraint.RelativeToParent((c) => { return c.Height * 0.5 + 77; }),
                Constraint.Constant(8),
                Constraint.Constant(8));
            this.layout_circle.Children.Add(right2,
                Device.OS == TargetPlatform.iOS ?
                                     Constraint.RelativeToParent((c) => { return c.Width * 0.5 + 61.5; }) :
                                     Constraint.RelativeToParent((c) => { return c.Width * 0.5 + 57.5; }),
                Device.OS == TargetPlatform.iOS ?
                                     Constraint.RelativeToParent((c) => { return c.Height * 0.5 + 76.8; }) :
                                        Constraint.RelativeToParent((c) => { return c.Height * 0.5 + 79.5; }),
                Constraint.Constant(8),
                Constraint.Constant(8));
            this.layout_circle.Children.Add(left1,
                Device.OS == TargetPlatform.iOS ?
                                     Constraint.RelativeToParent((c) => { return c.Width * 0.5 - 69; }) :
                                     Constraint.RelativeToParent((c) => { return c.Width * 0.5 - 68.8; }),
                Device.OS == TargetPlatform.iOS ?
                                     Constraint.RelativeToParent((c) => { return c.Height * 0.5 + 77.2; }) :
                                        Constraint.RelativeToParent((c) => { return c.Height * 0.5 + 77; }),
                Constraint.Constant(8),
                Constraint.Constant(8));
            this.layout_circle.Children.Add(right1,
                Device.OS == TargetPlatform.iOS ?
                    Constraint.RelativeToParent((c) => { return c.Width * 0.5 + 61.5; }) :
                    Constraint.RelativeToParent((c) => { return c.Width * 0.5 + 57.5; }),
                Device.OS == TargetPlatform.iOS ?
                    Constraint.RelativeToParent((c) => { return c.Height * 0.5 + 76.8; }) :
                    Constraint.RelativeToParent((c) => { return c.Height * 0.5 + 79.5; }),
                Constraint.Constant(8),
                Constraint.Constant(8));
        }

        protected override void OnBindingContextChanged()
        {
            base.OnBindingContextChanged();
            var vm = this.BindingContext as HealthViewModel;
            if (vm != null)
            {
                // Each non-null `Current` sets the ring percent and restarts its animation on the
                // main thread. A null `Current` leaves the ring unchanged.
                vm.PropertyChanged += (sender, e) => {
                    if (e.PropertyName == "Current")
                    {
                        if (vm.Current != null)
                        {
                            Device.BeginInvokeOnMainThread(() => {
                                this.circle.Percent = vm.Current.RecoveryPercent;
                                this.circle.StartAnimation();
                            });
                        }
                    }
                };
            }
        }

        //圆环动画开始的次数
        int startedCount = 0;
        //动画结束的次数
        int stoppedCount = 0;

        /// <summary>
        /// Counts the start, then shows the pale left marker when `RecoveryPercent` is exactly 0
        /// and the solid one otherwise. The right marker is reset to pale on every start, even when
        /// no view model is bound.
        /// </summary>
        public void OnAnimationStarted()
        {
            startedCount++;
            var vm = this.BindingContext as HealthViewModel;
            if (vm != null && vm.Current != null)
            {
                if (vm.Current.RecoveryPercent == 0)
                {
                    left1.Opacity = 0;
                    left2.Opacity = 1;
                }
                else
                {
                    left1.Opacity = 1;
                    left2.Opacity = 0;
                }
            }
            right2.Opacity = 1;
            right1.Opacity = 0;
        }

        public void OnAnimationStopped()
        {
            stoppedCount++;
            // Acts only when every started animation has stopped. For example, after two starts
            // and one stop nothing changes, because a newer animation is still running.
            if (startedCount == stoppedCount)
            {
                var vm = this.BindingContext as HealthViewModel;

                if (vm != null && vm.Current != null)
                {
                    // The solid right marker appears only for exactly 1. The left marker is set to
                    // pale for exactly 0, and any other value leaves the left marker as the start
                    // callback set it.
                    if (vm.Current.RecoveryPercent == 1)
                    {
                        right1.Opacity = 1;
                        right2.Opacity = 0;
                    }
                    if (vm.Current.RecoveryPercent == 0)
                    {
                        left1.Opacity = 0;
                        left2.Opacity = 1;
                    }
                }
            }
        }
    }
}
