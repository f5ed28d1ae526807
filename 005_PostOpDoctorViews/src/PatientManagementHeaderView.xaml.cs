/*
 * Holds a list header with two CaseDropDownHeaderView instances that share this view's binding
 * context. Only DropDownHeaderView goes inside this header. The page places TopDropDownHeaderView
 * separately, as a pinned copy.
 */
using Xamarin.Forms;
using PostOp.Core.Views;
using PostOp.Core;
using Mirolor.XPlatforms.Devices;
using Mirolor.XCore;

namespace PostOp.Doctor.Views
{
    public partial class PatientManagementHeaderView : ContentView, ICaseDropDownHeaderViewDelegate
    {
        public double ViewHeight
        {
            get
            {
                // A fixed height that the page compares against the scroll offset to decide when
                // the pinned copy appears.
                return 180;
            }
        }
        public CaseDropDownHeaderView DropDownHeaderView
        {
            get;
            set;
        }

        public CaseDropDownHeaderView TopDropDownHeaderView
        {
            get;
            set;
        }

        public PatientManagementHeaderView()
        {
            InitializeComponent();

            DropDownHeaderView = new CaseDropDownHeaderView(this);
            TopDropDownHeaderView = new CaseDropDownHeaderView(this);

            // Only the in-list copy is added here. TopDropDownHeaderView stays unparented until a
            // page adds it to its own layout.
            dropDownHeaderViewContainer.Children.Add(DropDownHeaderView);

        }

        protected override void OnBindingContextChanged()
        {
            base.OnBindingContextChanged();

            // Both copies get the same context, so the pinned one shows the same state as the one
            // that scrolls away.
            DropDownHeaderView.BindingContext = this.BindingContext;
            TopDropDownHeaderView.BindingContext = this.BindingContext;
        }

    }
}
