/*
 * Defines list cells that choose their content by platform and keep it in step with binding
 * contexts. ApplicantCell shows a XAML-backed ApplicantCellView on iOS and an empty ContentView
 * elsewhere; when its parent or binding context changes, it either makes the iOS view re-apply its
 * bindings or, on other platforms, copies the parent's binding context into a notifying property.
 * MyDoctorCell exposes seven bindable properties and makes its view bind against the cell itself,
 * so values set on the cell reach the view.
 */
using System;
using System.Windows.Input;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace PostOp.Core.Controls
{
    public partial class ApplicantCellView : ContentView
    {


        public ApplicantCellView()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Forces the view's bindings to be re-evaluated: assigning the same context again would be
        /// skipped as unchanged, so it is cleared to null first and then restored, raising two
        /// context changes that end on the original object.
        /// </summary>
        public void ChangeBindings()
        {
            var v = BindingContext;
            BindingContext = null;
            BindingContext = v;
        }
    }

    public class ApplicantCell : ViewCell
    {
        public ApplicantCell()
        {
            if (Device.OS == TargetPlatform.iOS)
            {
                View = new ApplicantCellView();
            }
            else
            {
                View = new ContentView();
            }
        }


        object parentBindingContenxt;
        /// <summary>
        /// Only the two overrides below assign this, and only on non-iOS platforms, so on iOS it
        /// stays null; the setter ignores values equal by object.Equals and otherwise raises
        /// PropertyChanged under this property's name through the caller-name default of
        /// OnPropertyChanged.
        /// </summary>
        public object ParentBindingContenxt
        {
            get { return parentBindingContenxt; }
            private set
            {
                if (object.Equals(parentBindingContenxt, value))
                    return;
                parentBindingContenxt = value;

                OnPropertyChanged();
            }
        }

        protected override void OnParentSet()
        {
            base.OnParentSet();
            if (Device.OS == TargetPlatform.iOS)
            {
                // Relies on View still being the ApplicantCellView created in the constructor; if
                // View were replaced by another type, the cast would yield null and the call would
                // throw.
                var parent = View as ApplicantCellView;
                parent.ChangeBindings();
            }
            else if (Parent != null)
                ParentBindingContenxt = Parent.BindingContext;
        }

        protected override void OnBindingContextChanged()
        {
            base.OnBindingContextChanged();
            if (Device.OS == TargetPlatform.iOS)
            {
                var parent = View as ApplicantCellView;
                parent.ChangeBindings();
            }
            else if (Parent != null)
                ParentBindingContenxt = Parent.BindingContext;
        }
    }

    public class MyDoctorCell : ViewCell
    {
        /// <summary>
        /// All seven properties default to TwoWay binding, so a bound source is updated when the
        /// cell's value changes; Name defaults to an empty string and the rest to null.
        /// </summary>
        public static readonly BindableProperty AvatarProperty = BindableProperty.Create<MyDoctorCell, ImageSource>(p => p.Avatar, null, BindingMode.TwoWay);
        public static readonly BindableProperty NameProperty = BindableProperty.Create<MyDoctorCell, string>(p => p.Name, string.Empty, BindingMode.TwoWay);
        public static readonly BindableProperty TitleNameProperty = BindableProperty.Create<MyDoctorCell, string>(p => p.TitleName, null, BindingMode.TwoWay);
        public static readonly BindableProperty HospitalNameProperty = BindableProperty.Create<MyDoctorCell, string>(p => p.HospitalName, null, BindingMode.TwoWay);
        public static readonly BindableProperty DepartmentNameProperty = BindableProperty.Create<MyDoctorCell, string>(p => p.DepartmentName, null, BindingMode.TwoWay);
        public static readonly BindableProperty CellCommandProperty = BindableProperty.Create<MyDoctorCell, ICommand>(p => p.CellCommand, null, BindingMode.TwoWay);
        public static readonly BindableProperty CellCommandParameterProperty = BindableProperty.Create<MyDoctorCell, object>(p => p.CellCommandParameter, null, BindingMode.TwoWay);
        public MyDoctorCell()
        {
            if (Device.OS == TargetPlatform.iOS)
            {
                var myDoctorCellView = new MyDoctorCellView();
                View = myDoctorCellView;
                // With the cell as the view's context, bindings inside the view resolve their
                // paths against this cell's properties; both platform branches do the same.
                View.BindingContext = this;
            }
            else
            {
                var myDoctorCellView = new MyDoctorCellView();
                View = myDoctorCellView;
                View.BindingContext = this;
            }
        }

        public ImageSource Avatar
        {
            get
            {
                return (ImageSource)GetValue(AvatarProperty);
            }
            set
            {
                // Bindings write through SetValue directly, so this check and the explicit
                // notification only run when code assigns the CLR property; ImageSource and
                // ICommand values are compared here by reference.
                if (Avatar == value)
                    return;
                SetValue(AvatarProperty, value);
                OnPropertyChanged("Avatar");
            }
        }

        public string Name
        {
            get
            {
                return (string)GetValue(NameProperty);
            }
            set
            {
                // Ordinal comparison counts strings that differ only in case as a change, and null
                // differs from empty, so assigning null over the default empty string goes
                // through.
                if (string.Equals(Name, value, StringComparison.Ordinal))
                    return;
                SetValue(NameProperty, value);
                OnPropertyChanged("Name");
            }
        }
        public string TitleName
        {
            get
            {
                return (string)GetValue(TitleNameProperty);
            }
            set
            {
                if (string.Equals(TitleName, value, StringComparison.Ordinal))
                    return;
                SetValue(TitleNameProperty, value);
                OnPropertyChanged("TitleName");
            }
        }
        public string HospitalName
        {
            get
            {
                return (string)GetValue(HospitalNameProperty);
            }
            set
            {
                if (string.Equals(HospitalName, value, StringComparison.Ordinal))
                    return;
                SetValue(HospitalNameProperty, value);
                OnPropertyChanged("HospitalName");
            }
        }
        public string DepartmentName
        {
            get
            {
                return (string)GetValue(DepartmentNameProperty);
            }
            set
            {
                if (string.Equals(DepartmentName, value, StringComparison.Ordinal))
                    return;
                SetValue(DepartmentNameProperty, value);
                OnPropertyChanged("DepartmentName");
            }
        }

        public ICommand CellCommand
        {
            get
            {
                return (ICommand)GetValue(CellCommandProperty);
            }
            set
            {
                if (CellCommand == value)
                    return;
                SetValue(CellCommandProperty, value);
                OnPropertyChanged("CellCommand");
            }
        }

        public object CellCommandParameter
        {
            get
            {
                return GetValue(CellCommandParameterProperty);
            }
            set
            {
                // object.Equals compares boxed values by value, so assigning an equal number or
                // string held in a new instance is skipped, unlike the reference checks on Avatar
                // and CellCommand.
                if (object.Equals(CellCommandParameter, value))
                    return;
                SetValue(CellCommandParameterProperty, value);
                OnPropertyChanged("CellCommandParameter");
            }
        }

    }
}
