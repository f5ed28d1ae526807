/*
 * A list cell for a CaseGroup that turns a tap on its right-hand image into a command call. On iOS
 * the constructor builds a CaseGroupCellView and subscribes to its RightImageTappedHandler event,
 * and the handler runs RightImageCommand with the tapped CaseGroup. On other platforms the cell
 * holds an empty ContentView, so no tap can arrive, and the parent's binding context is mirrored
 * into ParentBindingContenxt instead. Both lifecycle overrides repeat the same platform split.
 */
using System;
using System.Windows.Input;
using Xamarin.Forms;

namespace PostOp.Core.Cells
{
    public class CaseGroupCell : ViewCell
    {
        /// <summary>
        /// Both bindable properties default to null and bind two-way unless a binding says
        /// otherwise.
        /// </summary>
        public static readonly BindableProperty RightImageCommandProperty = BindableProperty.Create<CaseGroupCell, ICommand>(p => p.RightImageCommand, null,
       BindingMode.TwoWay);

        public static readonly BindableProperty RightImageCommandParameterProperty = BindableProperty.Create<CaseGroupCell, object>(p => p.RightImageCommandParameter, null,
       BindingMode.TwoWay);

        public CaseGroupCell()
        {
            if (Device.OS == TargetPlatform.iOS)
            {
                CaseGroupCellView view = new CaseGroupCellView();
                view.RightImageTappedHandler += View_RightImageTappedHandler;
                this.View = view;
            }
            else
                this.View = new ContentView();
        }

        public ICommand RightImageCommand
        {
            get
            {
                return (ICommand)GetValue(RightImageCommandProperty);
            }
            set
            {
                // Compares references, so assigning the same command instance again does nothing.
                if (RightImageCommand == value)
                    return;

                SetValue(RightImageCommandProperty, value);
                OnPropertyChanged("RightImageCommand");
            }
        }


        public object RightImageCommandParameter
        {
            get
            {
                return GetValue(RightImageCommandParameterProperty);
            }
            set
            {
                if (object.Equals(RightImageCommandParameter, value))
                    return;

                SetValue(RightImageCommandParameterProperty, value);
                OnPropertyChanged("RightImageCommandParameter");
            }
        }

        void View_RightImageTappedHandler(object sender, PostOp.Shared.Models.CaseGroup e)
        {
            // With no command bound the tap is dropped; otherwise the command receives the tapped
            // CaseGroup as its argument.
            if (this.RightImageCommand != null)
                this.RightImageCommand.Execute(e);
        }


        object parentBindingContenxt;
        public object ParentBindingContenxt
        {
            get { return parentBindingContenxt; }
            private set
            {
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
                CaseGroupCellView view = this.View as CaseGroupCellView;
                // ChangeBindings sets the view's binding context to null and back, so every
                // binding inside the row re-reads its source once the cell is attached.
                view.ChangeBindings();
            }
            else
            {
                if (this.Parent != null)
                    this.ParentBindingContenxt = this.Parent.BindingContext;
            }
        }

        protected override void OnBindingContextChanged()
        {
            base.OnBindingContextChanged();

            if (Device.OS == TargetPlatform.iOS)
            {
                CaseGroupCellView view = this.View as CaseGroupCellView;
                // The same refresh runs when the cell's context changes, so the row's labels
                // re-read the new context.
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
