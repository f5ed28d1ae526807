/*
 * A list cell whose content depends on the platform. On iOS it hosts an ApplicantCellView and asks
 * it to refresh its bindings whenever the cell's parent or binding context changes. Elsewhere it
 * shows an empty ContentView and instead copies the parent's binding context into
 * ParentBindingContenxt, which raises a change notification so bindings on that property can
 * follow it.
 */
using System;
using Xamarin.Forms;

namespace PostOp.Core.Cells
{
    public class ApplicantCell : ViewCell
    {
        public ApplicantCell()
        {
            if (Device.OS == TargetPlatform.iOS)
                this.View = new ApplicantCellView();
            else
                this.View = new ContentView();
        }

        object parentBindingContenxt;
        public object ParentBindingContenxt
        {
            get { return parentBindingContenxt; }
            private set
            {
                // Returning on an equal value keeps PropertyChanged from firing when nothing
                // changed.
                if (object.Equals(parentBindingContenxt, value))
                    return;

                parentBindingContenxt = value;
                OnPropertyChanged("ParentBindingContenxt");
            }
        }

        protected override void OnParentSet()
        {
            base.OnParentSet();

            if (Device.OS == TargetPlatform.iOS)
            {
                ApplicantCellView view = this.View as ApplicantCellView;
                view.ChangeBindings();
            }
            else
            {
                // A detached cell has no parent, so the previous value is kept rather than
                // cleared.
                if (this.Parent != null)
                    this.ParentBindingContenxt = this.Parent.BindingContext;
            }
        }

        protected override void OnBindingContextChanged()
        {
            base.OnBindingContextChanged();

            if (Device.OS == TargetPlatform.iOS)
            {
                ApplicantCellView view = this.View as ApplicantCellView;
                view.ChangeBindings();
            }
            else
            {
                if (this.Parent != null)
                    this.ParentBindingContenxt = this.Parent.BindingContext;
            }
        }
    }
}
