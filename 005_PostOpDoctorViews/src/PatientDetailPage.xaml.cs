/*
 * Builds the doctor-side patient detail page, which shows a list of case activity items under a
 * header holding a filter bar, along with the cell views used for each item. The page pins a
 * second copy of that filter bar at the top of its layout and shows it only after the list has
 * scrolled far enough for the header's own filter bar to reach the top. When a view model is
 * bound, the page gives it delegates that return window coordinates just below the navigation
 * bar's right button and below whichever filter bar is showing. The template selector picks a cell
 * template from each item's category. The cells send taps and button clicks to commands on the
 * page view model, which they reach through their parent views.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;

using Xamarin.Forms;
using Mirolor.XForms.Views;
using PostOp.Shared.ViewModels;
using PostOp.Shared.Models;
using Mirolor.XCore;
using Mirolor.XForms.Services;
using Mirolor.XPlatforms.Devices;
using Device = Xamarin.Forms.Device;

namespace PostOp.Doctor.Views
{
	/// <summary>
	/// 患者详情动态页面
	/// </summary>
	public partial class PatientDetailPage : BaseView
	{
        IMaskService maskService;
        float offY = 64;

		public PatientDetailPage ()
		{
			InitializeComponent ();

            maskService = ObjectContainer.Resolve<IMaskService>();

            if (Device.OS == TargetPlatform.Android)
            {
                offY = 44;
            }

            // Clearing the selection right after a tap keeps a row from staying highlighted.
            listView.ItemTapped += (sender, e) =>
            {
                listView.SelectedItem = null;
            };

            // The list header must be a PatientDetailHeaderView; any other header leaves this
            // null, and the next line throws.
            var header = listView.Header as PatientDetailHeaderView;
            header.TopDropDownHeaderView.IsVisible = false;
            // The top copy of the filter bar goes into the page layout, not the list, so it stays
            // at the top instead of scrolling. It sits at the origin, spans the parent's full
            // width, and has the filter view's fixed height.
            layout.Children.Add(header.TopDropDownHeaderView,
                                Constraint.Constant(0),
                                Constraint.Constant(0),
                                Constraint.RelativeToParent(c => c.Width),
                                Constraint.Constant(CaseDropDownHeaderView.ViewHeight)
                               );

            listView.OnScrolled += (sender, e) =>
            {
                // The argument is the list's scroll offset. The threshold is 120 - 45 = 75, the
                // offset at which the header's bottom filter strip reaches the top. For example,
                // an offset of 80 shows the pinned copy and an offset of 30 hides it.
                if (e >= PatientDetailHeaderView.ViewHeight - PatientDetailHeaderView.FilterViewHeight)
                {
                    header.TopDropDownHeaderView.IsVisible = true;
                }
                else
                {
                    header.TopDropDownHeaderView.IsVisible = false;                        
                }
            };

		}

        protected override void OnAppearing()
        {
            base.OnAppearing();
            // The page just below this one on the stack is read, which needs at least two pages.
            // If that page is the add-patient form, it is removed so that going back skips it.
            if (this.Navigation.NavigationStack[Navigation.NavigationStack.Count - 2] is AddPatientDataPage)
            {
                Navigation.RemovePage(this.Navigation.NavigationStack[Navigation.NavigationStack.Count - 2]);
            }
        }

        protected override void OnBindingContextChanged()
        {
            base.OnBindingContextChanged();

            var vm = this.BindingContext as PatientDetailViewModel;
            if (vm != null)
            {
                // The returned point is centred horizontally on the right button and sits 2 units
                // below its bottom edge, in window coordinates. For example, bounds X=300,
                // Width=40, Y=20, Height=44 give (320, 66).
                vm.GetMoreButtonPosDelegate = () =>
                {
                    var layout = NavigationBar.RightButtonLayout;
                    var device = ObjectContainer.Resolve<IDeviceExtend>();
                    var pos = device.GetBoundsToWindow(layout);
                    return new Tuple<double, double>(pos.X + pos.Width / 2, pos.Y + pos.Height + 2);
                };

                vm.GetFilterButtonPosDelegate = () =>
                {
                    var header = listView.Header as PatientDetailHeaderView;
                    View layout = null;
                    // The pinned copy is measured while it is visible, because the header's own
                    // filter bar has then scrolled out of view.
                    if (header.TopDropDownHeaderView.IsVisible)
                    {
                        layout = header.TopDropDownHeaderView.Category;
                    }
                    else
                    {
                        layout = header.DropDownHeaderView.Category;
                    }

                    var device = ObjectContainer.Resolve<IDeviceExtend>();
                    var pos = device.GetBoundsToWindow(layout);
                    return new Tuple<double, double>(pos.X + pos.Width / 2, pos.Y + pos.Height + 2);
                };
            }
        }
    }

    /// <summary>
    /// List view data template selector.
    /// </summary>
    public class PatientDetailTemplateSelector : Mirolor.XForms.Controls.DataTemplateSelector
	{

		public PatientDetailTemplateSelector ()
		{
		}

        /// <summary>
        /// 工作日志
        /// </summary>
		public DataTemplate WorkLogItem {
			get;
			set;
		}

        /// <summary>
        /// 随访
        /// </summary>
        public DataTemplate FollowupItem {
            get;
            set;
        }

        /// <summary>
        /// 系统通知
        /// </summary>
        public DataTemplate SystemNotificationItem {
            get;
            set;
        }

        /// <summary>
        /// 互动
        /// </summary>
        public DataTemplate ApplicationItem {
            get;
            set;
        }

        public DataTemplate InviteItem {
            get;
            set;
        }

        public DataTemplate CreateFollowupItem {
            get;
            set;
        }

		/// <summary>
		/// Each CaseDynamic category maps to its template property. Objects that are not
		/// CaseDynamic, and categories with no branch, return null.
		/// </summary>
		public override DataTemplate SelectTemplate (object obj, BindableObject container)
		{
            
			var item = obj as CaseDynamic;
            if (item != null)
            {
                if (item.Category == CaseDynamicCategory.WorkLog)
                {
                    return WorkLogItem;
                }
                else if (item.Category == CaseDynamicCategory.Followup)
                {
                    return FollowupItem;
                }
                else if (item.Category == CaseDynamicCategory.SystemNotification)
                {
                    return SystemNotificationItem;
                }
                else if (item.Category == CaseDynamicCategory.Application)
                {
                    return ApplicationItem;
                }
                else if (item.Category == CaseDynamicCategory.Invite)
                {
                    return InviteItem;
                }
                else if (item.Category == CaseDynamicCategory.CreateFollowup)
                {
                    return CreateFollowupItem;
                }
            }
            
            return null;
		}
	}


    public partial class PatientDetailHeaderView : ContentView
    {
        /// <summary>
        /// These values are static and shared. The page's scroll handler reads both to decide when
        /// the pinned filter bar appears.
        /// </summary>
        public static double ViewHeight = 120;
        public static double FilterViewHeight = 45;

        public PatientDetailHeaderView()
        {
            InitializeComponent();

            // Two separate filter view instances are created. Only the first is placed inside the
            // header; the page places the second at its own top edge.
            DropDownHeaderView = new PatientDetailFilterView();
            TopDropDownHeaderView = new PatientDetailFilterView();

            this.layout_container.Children.Add(DropDownHeaderView);
        }

        public StackLayout Container
        {
            get
            {
                return this.layout_container;
            }
        }
            

        protected override void OnBindingContextChanged()
        {
            base.OnBindingContextChanged();

            // Both filter views get the header's binding context, so the pinned copy and the
            // header's copy show the same data.
            DropDownHeaderView.BindingContext = BindingContext;
            TopDropDownHeaderView.BindingContext = BindingContext;
        }

        public PatientDetailFilterView DropDownHeaderView { get; set; }
        public PatientDetailFilterView TopDropDownHeaderView { get; set; }
    }

    public partial class PatientDetailCellView : ContentView
    {
        public PatientDetailCellView()
        {
            InitializeComponent();

            this.GestureRecognizers.Add(new TapGestureRecognizer((sender, e) => {

                // The page view model is found two parents up. Create-followup items go to
                // FollowupCommand and every other item goes to TappedCommand; both receive the
                // bound item.
                var vm = ParentView.ParentView.BindingContext as PatientDetailViewModel;
                if (vm != null)
                {
                    var item = this.BindingContext as CaseDynamic;
                    if (item.Category == CaseDynamicCategory.CreateFollowup)
                    {
                        vm.FollowupCommand.Execute(this.BindingContext);
                    }
                    else
                    {
                        vm.TappedCommand.Execute(this.BindingContext);
                    }

                }

            }));
        }

        /// <summary>
        /// This property is write-only. It replaces the content area of the cell's layout.
        /// </summary>
        public View View {
            set {
                this.layout_content.Content = value;
            }
        }

        /// <summary>
        /// The value is taken as a file name and loaded as the left icon image.
        /// </summary>
        public string Icon {
            set {
                this.img_leftIcon.Source = ImageSource.FromFile(value);
            }
        }

        protected override void OnBindingContextChanged()
        {
            base.OnBindingContextChanged();

            var vm = this.BindingContext as CaseDynamic;
            if (vm != null)
            {
                // Invite and create-followup rows hide the right image and the time label, and
                // show the title in an accent colour.
                if (vm.Category == CaseDynamicCategory.Invite ||
                    vm.Category == CaseDynamicCategory.CreateFollowup)
                {
                    this.img_right.IsVisible = false;
                    this.lbl_time.IsVisible = false;
                    this.lbl_title.TextColor = Color.FromHex("E78D10");
                }

                // System notification rows hide the content area and the right image, so only the
                // icon, title and time can show.
                if (vm.Category == CaseDynamicCategory.SystemNotification)
                {
                    this.layout_content.IsVisible = false;
                    this.img_right.IsVisible = false;

                }

                var device = ObjectContainer.Resolve<IDeviceExtend>();
                // The time label's minimum width is set to its text width, measured by the device
                // service from the label's current text and font size, so that width can't be
                // squeezed below the measured text.
                this.lbl_time.MinimumWidthRequest = device.ComputerTextWidth(this.lbl_time.Text, this.lbl_time.FontSize, this.lbl_time.FontSize);

            }

        }
    }

    public partial class PatientDetailFollowupCellView : ContentView
    {
        public PatientDetailFollowupCellView()
        {
            InitializeComponent();

            // The width is taken from the main page once, when the cell is built, so later size
            // changes are not picked up.
            this.layout_content.WidthRequest = Application.Current.MainPage.Width - 44;
        }
    }


    public partial class PatientDetailInviteCellView : ContentView
    {
        public PatientDetailInviteCellView()
        {
            InitializeComponent();

            this.btn_send.Clicked += (sender, e) => {

                // The page view model is read from the direct parent's binding context. Both
                // buttons run their command with no parameter.
                var vm = this.ParentView.BindingContext as PatientDetailViewModel;
                if (vm != null)
                {
                    vm.InviteCommand.Execute(null);
                }
            };

            this.btn_call.Clicked += (sender, e) => {
                var vm = this.ParentView.BindingContext as PatientDetailViewModel;
                if (vm != null)
                {
                    vm.CallCommand.Execute(null);
                }
            };
        }
    }

    public partial class PatientDetailCreateFollowupCellView : ContentView
    {
        public PatientDetailCreateFollowupCellView()
        {
            InitializeComponent();

            // Only a tap on the followup area triggers the command, and it passes null rather than
            // the item.
            this.layout_followup.GestureRecognizers.Add(new TapGestureRecognizer((sender, e) => {

                var vm = this.ParentView.BindingContext as PatientDetailViewModel;
                if (vm != null)
                {
                    vm.FollowupCommand.Execute(null);
                }
            }));
        }

        

        protected override void OnBindingContextChanged()
        {
            base.OnBindingContextChanged();

            var vm = this.BindingContext as CaseDynamic;
            if (vm != null)
            {
                // The span first takes the current summary. A new handler is then attached each
                // time the binding context becomes a CaseDynamic, and it updates the span whenever
                // that item reports a change to Summary.
                span.Text = vm.Summary;

                vm.PropertyChanged += (sender, e) => {
                    if (e.PropertyName == "Summary")
                    {
                        span.Text = vm.Summary;
                    }
                };
            }
        }
    }
}
