/*
 * A base content page that puts the page's content and a custom navigation bar in one
 * RelativeLayout, shows a spinning loading indicator on first appearance, and passes lifecycle
 * events to a BaseViewModel binding context. The ContentView, SetHasNavgationBar and
 * NavigationBarColor paths all feed AddNavgationBar and SetContentViewDown. These remove and
 * re-add the bar and content with constraints. Content sits below a shown, opaque bar, or fills
 * the page under a translucent one. The indicator is removed when the view model raises
 * FirstLoadingFinished or IsFirstAppear turns false. Logging and analytics services come lazily
 * from ObjectContainer.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using Acr.UserDialogs;
using Mirolor.XCore;
using Mirolor.XCore.Mvvm;
using Mirolor.XCore.Services;
using Xamarin.Forms;
using XLabs.Forms.Controls;
using Mirolor.XForms.Controls;

namespace Mirolor.XForms.Views
{
    /// <summary>
    /// XAML child content goes to ContentView, because the page's real Content is always
    /// contentLayout.
    /// </summary>
    [ContentPropertyAttribute("ContentView")]
    public class BaseView : ContentPage
    {
        ILogHelper logHelper;
        IDataAnalyticService dataAnalyticService;
        /// <summary>
        /// Resolved on first use and cached, so the container is asked only once per page.
        /// </summary>
        ILogHelper LogHelper
        {
            get
            {
                if (logHelper == null)
                {
                    logHelper = ObjectContainer.Resolve<ILogHelper>();
                }
                return logHelper;
            }
        }
        IDataAnalyticService DataAnalyticService
        {
            get
            {
                if (dataAnalyticService == null)
                {
                    dataAnalyticService = ObjectContainer.Resolve<IDataAnalyticService>();
                }
                return dataAnalyticService;
            }
        }
        ExtNavigationBar bar;
        public ExtNavigationBar NavigationBar { get {return bar;}}

		View contentView;

		public View ContentView {
			get {
				return contentView;
			}
			// Replacing the view removes the old one from the layout first. Assigning the same
			// instance again returns early without re-layout.
			set {
                if (contentView == value) {
                    return;
                }
                if(contentView != null)
                {
                    contentLayout.Children.Remove(contentView);
                }
                contentView = value;
                OnPropertyChanged("ContentView");
				if (contentView != null) {
                    // Color.Default is excluded first because its components are negative, so A <
                    // 1 alone would treat it as translucent.
                    bool seeThroughBar = bar.BackgroundColor != Color.Default && bar.BackgroundColor.A < 1;
                    SetContentViewDown(hasNavgationBar && !seeThroughBar);
                    if (hasNavgationBar && seeThroughBar)
                    {
                        // Under a translucent bar the content fills the whole page. Re-adding the
                        // bar makes it the last child, so it draws over the content.
                        AddNavgationBar();
                    }
				}
			}
		}

        RelativeLayout contentLayout;

        public BaseView()
        {
            // Page IsBusy follows the IsBusy property of the binding context.
            SetBinding(IsBusyProperty, new Binding("IsBusy"));
            contentLayout = new RelativeLayout();
            bar = new ExtNavigationBar();
            // The bar inherits the page's binding context through the layout, so its title tracks
            // the context's Title.
            bar.SetBinding(ExtNavigationBar.TitleProperty, "Title");
            AddNavgationBar();
            contentLayout.BackgroundColor = Color.FromHex("f6f6f6");
            Content = contentLayout;
            bar.BackButtonClicked = () =>
            {
                // The pop task is not awaited.
                Navigation.PopAsync();
            };
        }

        bool hasNavgationBar = true;
        public bool HasNavgationBar
        {
            get { return hasNavgationBar; }
        }
        /// <summary>
        /// isHide is stored as hasNavgationBar, so true shows the bar and false removes it. A call
        /// with the current value does nothing.
        /// </summary>
        public void SetHasNavgationBar(bool isHide, bool hasAnimation = false)
        {
            if (hasNavgationBar == isHide)
            {
                return;
            }
            hasNavgationBar = isHide;
            if (hasNavgationBar && !contentLayout.Children.Contains(bar))
            {
                AddNavgationBar();
            }
            if (!hasNavgationBar)
            {
                contentLayout.Children.Remove(bar);
            }
            // Moves the content so its top and height match the new bar state.
            SetContentViewDown(hasNavgationBar);
        }

        void AddNavgationBar()
        {
            // Removing first keeps a single bar instance and puts it last in the children, above
            // the content.
            if (contentLayout.Children.Contains(bar))
            {
                contentLayout.Children.Remove(bar);
            }
            contentLayout.Children.Add(
                bar,
                Constraint.Constant(0), Constraint.Constant(0),
                Constraint.RelativeToParent((p) =>
                                            {
                                                return p.Width;
                                            }),
                Constraint.Constant(bar.HeightRequest));
        }

        /// <summary>
        /// isDown places content at y = bar.HeightRequest with height parent height minus bar
        /// height. For example, a 640-tall page with a 64 bar gives content at 64, 576 tall.
        /// Otherwise the content fills the parent.
        /// </summary>
        void SetContentViewDown(bool isDown)
        {
            // Removing before re-adding ensures a repeated call never adds the content twice.
            if (contentLayout.Children.Contains(contentView))
            {
                contentLayout.Children.Remove(contentView);
            }
            if (contentView == null)
            {
                return;
            }
            if (isDown)
            {
                contentLayout.Children.Add(contentView,
                                           Constraint.Constant(0), Constraint.Constant(bar.HeightRequest),
                                           Constraint.RelativeToParent((p) => { return p.Width; }),
                                           Constraint.RelativeToParent((p) => { return p.Height - bar.HeightRequest; }));
            }
            else
            {
                contentLayout.Children.Add(contentView,
                                            Constraint.Constant(0), Constraint.Constant(0),
                                            Constraint.RelativeToParent((p) => { return p.Width; }),
                                            Constraint.RelativeToParent((p) => { return p.Height; }));
            }
        }


        /// <summary>
        /// The default Color.Default leaves the bar color unchanged until a value is set.
        /// </summary>
        public static readonly BindableProperty NavgationBarColorProperty = BindableProperty.Create<BaseView, Color>(p => p.NavigationBarColor, Color.Default, BindingMode.TwoWay);
        public Color NavigationBarColor
        {
            get
            {
                return (Color)GetValue(NavgationBarColorProperty);
            }
            set
            {
                if (NavigationBarColor == value)
                {
                    return;
                }
                SetValue(NavgationBarColorProperty, value);
                // A translucent color moves content to full page and re-adds the bar on top, as
                // the ContentView setter does.
                bar.BackgroundColor = value;
                if (bar.BackgroundColor != Color.Default)
                {
                    if (bar.BackgroundColor.A < 1)
                    {
                        SetContentViewDown(false);
                        AddNavgationBar();
                    }
                }
                OnPropertyChanged("NavigationBarColor");
            }
        }

        protected override void OnParentSet()
        {
            base.OnParentSet();
            // The back button is hidden when the page sits in a tabbed page or is the root of its
            // navigation stack.
            if (ParentView is ExtTabbedPage || ParentView is ExtendedTabbedPage || Navigation.NavigationStack.Count == 1)
            {
                NavigationBar.HasBackButton = false;
            }
        }


        RelativeLayout loadingLayout;
        Image circle;
        Image r;

        const string animateTag = "loading";
        /// <summary>
        /// While true, the rotation keeps repeating. StopLoadingAnimation sets it false.
        /// </summary>
        public bool EnableFirstLoadingAnimation = true;

        void StartLoadingAnimation()
        {
            // Calling again while an indicator is shown removes the old layout before building a
            // new one.
            if (loadingLayout != null && contentLayout.Children.Contains(loadingLayout))
            {
                StopLoadingAnimation();
            }
            loadingLayout = new RelativeLayout();
            circle = new Image
            {
                Source = "loading_iv.png"
            };
            r = new Image()
            {
                Source = "logo_iv.png"
            };

            // The two 53x53 images overlap at the same spot, and only the first one rotates.
            loadingLayout.Children.Add(circle, Constraint.Constant(0), Constraint.Constant(0), Constraint.Constant(53), Constraint.Constant(53));
            loadingLayout.Children.Add(r, Constraint.Constant(0), Constraint.Constant(0), Constraint.Constant(53), Constraint.Constant(53));

            // Runs as an animation named by ToString(), at a 16 ms rate and 1000 ms length. The
            // repeat callback returns EnableFirstLoadingAnimation, so the spin runs one full turn
            // per second until stopped.
            loadingLayout.Animate(ToString(), new Animation((val) => { circle.Rotation = 360 * val; }, 0, 1), 16, 1000, null, (val, b) => { }, () =>
            {
                if (EnableFirstLoadingAnimation)
                {
                    return true;
                }
                return false;
            });
            contentLayout.Children.Add(loadingLayout,
                                       Constraint.RelativeToParent((p) => { return (p.Width - 53) / 2; }),
                                       Constraint.RelativeToParent((p) => { return (p.Height - 53) / 2; }),
                                       Constraint.Constant(53),
                                       Constraint.Constant(53));
            // Forces a layout pass so the new indicator is placed right away.
            contentLayout.ForceLayout();
        }
        public void StopLoadingAnimation()
        {
            if (loadingLayout == null)
            {
                return;
            }
            // Clearing the flag makes the repeat callback return false, so the spin ends after its
            // current turn.
            EnableFirstLoadingAnimation = false;
            if (contentLayout.Children.Contains(loadingLayout))
            {
                contentLayout.Children.Remove(loadingLayout);
            }
        }

        /// <summary>
        /// Limits the loading indicator and toolbar conversion to the first OnAppearing of this
        /// page instance.
        /// </summary>
        bool isFirst = true;
        protected override void OnAppearing()
        {

            LogHelper.e("===================OnAppearing " + ToString());
            // ToString() is the key that OnDisappearing passes to EndLogPageView for the same
            // page.
            DataAnalyticService.BeginLogPageView(ToString());
            base.OnAppearing();

            if (BindingContext != null && BindingContext is BaseViewModel)
            {
                BaseViewModel viewModel = (BaseViewModel)BindingContext;
                viewModel.OnViewAppearing();
            }
            if (isFirst)
            {
                if (EnableFirstLoadingAnimation)
                {
                    StartLoadingAnimation();
                }
                // Each ToolbarItem becomes a view in the custom bar. An icon wins and becomes a
                // 28x26 tinted image. Otherwise the text becomes a label 18 units wide per
                // character, so "Save" is 72 wide. Items with neither are skipped.
                if (ToolbarItems != null && ToolbarItems.Count > 0)
                {
                    ObservableCollection<View> children = new ObservableCollection<View>();
                    foreach (ToolbarItem item in ToolbarItems)
                    {
                        View view = null;
                        if (item.Icon != null)
                        {
                            view = new ExtImageView();

                            view.WidthRequest = 28;
                            view.HeightRequest = 26;
                            (view as ExtImageView).Source = (String)item.Icon;
                            (view as ExtImageView).TintColor = bar.TintColor;
                        }
                        else if (!string.IsNullOrEmpty(item.Text))
                        {
                            view = new Label();
                            view.HeightRequest = 30;
                            (view as Label).FontSize = 15;
                            (view as Label).Text = item.Text;
                            (view as Label).TextColor = bar.TintColor;
                            (view as Label).XAlign = TextAlignment.Center;
                            (view as Label).YAlign = TextAlignment.Center;
                            view.WidthRequest = 18 * item.Text.Length;
                        }
                        if(view != null)
                        {
                            // A tap runs the item's Command with its CommandParameter.
                            view.GestureRecognizers.Add(new TapGestureRecognizer() { Command = item.Command, CommandParameter = item.CommandParameter });
                            children.Add(view);
                        }
                    }
                    // Set once on first appearance, so toolbar items changed later are not shown
                    // in the bar.
                    bar.RightButtonItems = children;
                }
                isFirst = false;
            }
        }

        protected override void OnDisappearing()
        {
            LogHelper.e("===================OnDisappearing " + ToString());
            DataAnalyticService.EndLogPageView(ToString());
            base.OnDisappearing();
            // FirstLoadingFinished is detached here and attached again only in
            // OnBindingContextChanged. The PropertyChanged handler stays attached.
            if (BindingContext != null && BindingContext is BaseViewModel)
            {
                BaseViewModel viewModel = (BaseViewModel)BindingContext;
                viewModel.OnViewDisappearing();
                viewModel.FirstLoadingFinished -= Vm_FirstLoadingFinished;
            }
        }
        protected override void OnBindingContextChanged()
        {
            base.OnBindingContextChanged();
            if (BindingContext != null && BindingContext is BaseViewModel)
            {
                BaseViewModel viewModel = (BaseViewModel)BindingContext;
                // Removing before adding keeps one subscription when the same view model is set
                // again.
                viewModel.FirstLoadingFinished -= Vm_FirstLoadingFinished;
                viewModel.FirstLoadingFinished += Vm_FirstLoadingFinished;
                viewModel.PropertyChanged -= Vm_PropertyChanged;
                viewModel.PropertyChanged += Vm_PropertyChanged;
            }
        }
        void Vm_PropertyChanged (object sender, PropertyChangedEventArgs e)
        {
            if (BindingContext != null && BindingContext is BaseViewModel)
            {
                BaseViewModel viewModel = BindingContext as BaseViewModel;
                if (e.PropertyName == "IsFirstAppear" && !viewModel.IsFirstAppear)
                {
                    // Stops the indicator once IsFirstAppear turns false. Marshalling ensures the
                    // layout change runs on the UI thread, whatever thread raised the event.
                    Device.BeginInvokeOnMainThread(delegate
                                                   {
                    StopLoadingAnimation();
                    });
                }
            }
        }
        void Vm_FirstLoadingFinished(object sender, EventArgs e)
        {
            Device.BeginInvokeOnMainThread(delegate
                                           {
                StopLoadingAnimation();
            });
        }

        /// <summary>
        /// Calls only the ContentPage implementation, skipping this class's logging, analytics,
        /// view-model calls and loading indicator.
        /// </summary>
        public void OnAppearingExt()
        {
            base.OnAppearing();
        }
        /// <summary>
        /// Likewise skips the logging, analytics and view-model calls of OnDisappearing.
        /// </summary>
        public void OnDisappearingExt()
        {
            base.OnDisappearing();
        }
    }
}
