/*
 * A Xamarin.Forms list cell that exposes a doctor's avatar, name, title, hospital, department, an
 * action label and its color, and two command and parameter pairs as bindable properties. The
 * constructor picks the cell's view by platform: on iOS it builds a NewDoctorCellView and makes
 * the cell itself that view's binding context, elsewhere it sets an empty ContentView. Each setter
 * returns early on an unchanged value, otherwise stores it through SetValue and raises a change
 * notice by name.
 */
using System;
using System.Windows.Input;

using Xamarin.Forms;
using XLabs.Forms.Controls;

namespace PostOp.Core.Controls
{
	/// <summary>
	/// This is a cell that displays doctor's information.
	/// </summary>
	public class NewDoctorCell : ViewCell
	{
		/// <summary>
		/// The generic Create overload takes the property name from the lambda, so renaming a
		/// property keeps its bindable property in step.
		/// </summary>
		public static readonly BindableProperty AvatarProperty = BindableProperty.Create<NewDoctorCell, ImageSource>(p => p.Avatar, null);
		/// <summary>
		/// Name defaults to an empty string while the other text properties default to null, so an
		/// unset Name reads as "" but an unset TitleName reads as null.
		/// </summary>
		public static readonly BindableProperty NameProperty = BindableProperty.Create<NewDoctorCell, string>(p => p.Name, string.Empty);
		public static readonly BindableProperty TitleNameProperty = BindableProperty.Create<NewDoctorCell, string>(p => p.TitleName, null);
		public static readonly BindableProperty HospitalNameProperty = BindableProperty.Create<NewDoctorCell, string>(p => p.HospitalName, null);
		public static readonly BindableProperty DepartmentNameProperty = BindableProperty.Create<NewDoctorCell, string>(p => p.DepartmentName, null);

        public static readonly BindableProperty ActionNameProperty = BindableProperty.Create<NewDoctorCell, string>(p => p.ActionName, null);
        /// <summary>
        /// Color.Default leaves the text color to the platform until a color is set.
        /// </summary>
        public static readonly BindableProperty ActionNameColorProperty = BindableProperty.Create<NewDoctorCell, Color>(p => p.ActionNameColor, Color.Default);

        public static readonly BindableProperty ActionCommandProperty = BindableProperty.Create<NewDoctorCell, ICommand>(p => p.ActionCommand, null);

        /// <summary>
        /// The parameter is typed as object, so any value can be bound and handed to ActionCommand.
        /// </summary>
        public static readonly BindableProperty ActionCommandParameterProperty = BindableProperty.Create<NewDoctorCell, object>(p => p.ActionCommandParameter, null);


        public static readonly BindableProperty CellCommandProperty = BindableProperty.Create<NewDoctorCell, ICommand>(p => p.CellCommand, null);

        public static readonly BindableProperty CellCommandParameterProperty = BindableProperty.Create<NewDoctorCell, object>(p => p.CellCommandParameter, null);

		/// <summary>
		/// Initial the instance of <see cref="NewDoctorCell"/>.
		/// </summary>
		public NewDoctorCell()
		{
			// Only iOS gets the detailed view; on other platforms the cell shows an empty
			// ContentView.
			if (Device.OS == TargetPlatform.iOS)
			{
			    View = new NewDoctorCellView();
                // Setting the context to the cell means bindings inside the view target the cell's
                // properties rather than the list item the cell is bound to.
                View.BindingContext = this;
			}
			else
			{
			    View = new ContentView();
			}
		}

		/// <summary>
		/// Gets or sets the doctor's avatar.
		/// </summary>
		/// <value>The doctor's avatar.</value>
		public ImageSource Avatar
		{
			get { return (ImageSource)GetValue(AvatarProperty); }
			set
			{
				// ImageSource is compared with ==, so a new ImageSource instance for the same
				// picture still counts as a change and is stored.
				if (Avatar == value)
					return;

				SetValue(AvatarProperty, value);
				OnPropertyChanged("Avatar");
			}
		}

		/// <summary>
		/// Gets or sets the name.
		/// </summary>
		/// <value>The name.</value>
		public string Name
		{
			get { return (string)GetValue(NameProperty); }
			set
			{
				// Ordinal comparison is case-sensitive and treats two nulls as equal, so "Dr"
				// replacing "dr" is a change, while null replacing null is skipped.
				if (string.Equals(Name, value, StringComparison.Ordinal))
					return;

				SetValue(NameProperty, value);
				OnPropertyChanged("Name");
			}
		}

		/// <summary>
		/// Gets or sets the name of the title.
		/// </summary>
		/// <value>The name of the title.</value>
		public string TitleName
		{
			get { return (string)GetValue(TitleNameProperty); }
			set
			{
				if (string.Equals(TitleName, value, StringComparison.Ordinal))
					return;

				SetValue(TitleNameProperty, value);
				OnPropertyChanged("TitleName");
			}
		}

		/// <summary>
		/// Gets or sets the name of the hospital.
		/// </summary>
		/// <value>The name of the hospital.</value>
		public string HospitalName
		{
			get { return (string)GetValue(HospitalNameProperty); }
			set
			{
				if (string.Equals(HospitalName, value, StringComparison.Ordinal))
					return;

				SetValue(HospitalNameProperty, value);
				OnPropertyChanged("HospitalName");
			}
		}

		/// <summary>
		/// Gets or sets the name of the department.
		/// </summary>
		/// <value>The name of the department.</value>
		public string DepartmentName
		{
			get { return (string)GetValue(DepartmentNameProperty); }
			set
			{
				if (string.Equals(DepartmentName, value, StringComparison.Ordinal))
					return;

				SetValue(DepartmentNameProperty, value);
				OnPropertyChanged("DepartmentName");
			}
		}


        public string ActionName
        {
            get { return (string)GetValue(ActionNameProperty); }
            set
            {
                if (string.Equals(ActionName, value, StringComparison.Ordinal))
                    return;

                SetValue(ActionNameProperty, value);
                OnPropertyChanged("ActionName");
            }
        }

        /// <summary>
        /// Gets or sets the action button's text color.
        /// </summary>
        /// <value>The action button's text color.</value>
        public Color ActionNameColor
        {
            get { return (Color)GetValue(ActionNameColorProperty); }
            set
            {
                // Color is a value type compared by its components, so assigning an equal color
                // does nothing.
                if (ActionNameColor == value)
                    return;

                SetValue(ActionNameColorProperty, value);
                OnPropertyChanged("ActionNameColor");
            }
        }

        public ICommand ActionCommand
        {
            get { return (ICommand)GetValue(ActionCommandProperty); }
            set
            {
                // ICommand has no == overload, so this compares references and only a different
                // command object is stored.
                if (ActionCommand == value)
                    return;

                SetValue(ActionCommandProperty, value);
                OnPropertyChanged("ActionCommand");
            }
        }

        public object ActionCommandParameter
        {
            get { return GetValue(ActionCommandParameterProperty); }
            set
            {
                // object.Equals handles null on either side and uses the value's own Equals, so a
                // boxed 5 replacing a boxed 5 is skipped.
                if (object.Equals(ActionCommandParameter, value))
                    return;

                SetValue(ActionCommandParameterProperty, value);
                OnPropertyChanged("ActionCommandParameter");
            }
        }
        /// <summary>
        /// A second command and parameter pair, separate from ActionCommand and
        /// ActionCommandParameter.
        /// </summary>
        public ICommand CellCommand
        {
            get { return (ICommand)GetValue(CellCommandProperty); }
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
            get { return GetValue(CellCommandParameterProperty); }
            set
            {
                // The same equality rule as ActionCommandParameter applies, so an equal parameter
                // raises no change notice.
                if (object.Equals(CellCommandParameter, value))
                    return;

                SetValue(CellCommandParameterProperty, value);
                OnPropertyChanged("CellCommandParameter");
            }
        }
	}
}
