/*
 * A patient list header that creates two drop-down headers with itself as their delegate, places
 * only the first in its container, and keeps both on its own BindingContext.
 */
using Xamarin.Forms;
using XLabs.Forms.Controls;
using PostOp.Shared.Models;

namespace PostOp.Doctor.Views
{
    public partial class PatientListHeaderView : ContentView,ICaseDropDownHeaderViewDelegate
    {
		public PatientListHeaderView()
		{
			InitializeComponent();
			DropDownHeaderView = new CaseDropDownHeaderView(this);
			TopDropDownHeaderView = new CaseDropDownHeaderView(this);
			dropDownHeaderViewContainer.Children.Add(DropDownHeaderView);
		}

		public double ViewHeight 
		{
			get 
			{
				return 123;
			} 
		}
		public CaseDropDownHeaderView DropDownHeaderView { get; set; }
		public CaseDropDownHeaderView TopDropDownHeaderView { get; set; }
		public StackLayout DropDownHeaderViewContainer { get { return dropDownHeaderViewContainer; } }

		protected override void OnBindingContextChanged()
		{   
            base.OnBindingContextChanged();
            DropDownHeaderView.BindingContext = BindingContext;
			// TopDropDownHeaderView is not added to this view's children, so it gets this view's
			// context only through this assignment.
			TopDropDownHeaderView.BindingContext = BindingContext;
		}
    }
}
