/*
 * Defines a list cell for a doctor entry whose data is exposed entirely as bindable properties.
 * These are an avatar image, a name, an age and a sex, plus title, hospital, department and action
 * texts each paired with a colour, and two commands with their parameters. Each property is backed
 * by a static BindableProperty registered against DoctorCell, and its CLR wrapper reads and writes
 * through GetValue and SetValue. Every setter first compares the incoming value with the current
 * one and returns early on a match, so a binding that pushes an unchanged value causes no store
 * and no notification. Otherwise it stores the value and then calls OnPropertyChanged with the
 * wrapper's name.
 */
using System;
using System.Linq.Expressions;
using System.Windows.Input;
using PostOp.Shared.Models;
using XLabs.Ioc;
using Xamarin.Forms;

namespace PostOp.Core.Controls
{
    public class DoctorCell : ViewCell
    {
        /// <summary>
        /// The generic Create overload takes the property name from the lambda, so renaming a
        /// wrapper property also renames the bindable property it registers; Avatar starts as null.
        /// </summary>
        public static readonly BindableProperty AvatarProperty = BindableProperty.Create<DoctorCell, ImageSource>(p => p.Avatar, null);

        /// <summary>
        /// Name alone among the text properties defaults to an empty string; TitleName,
        /// HospitalName, DepartmentName and ActionName default to null.
        /// </summary>
        public static readonly BindableProperty NameProperty = BindableProperty.Create<DoctorCell, string>(p => p.Name, string.Empty);

        /// <summary>
        /// NameColor starts from default(Color), not from Color.Default as the other colour
        /// properties do.
        /// </summary>
        public static readonly BindableProperty NameColorProperty = BindableProperty.Create<DoctorCell, Color>(p => p.NameColor, default(Color));

        /// <summary>
        /// Age is nullable and starts as null, letting a cell carry no age at all rather than zero.
        /// </summary>
        public static readonly BindableProperty AgeProperty = BindableProperty.Create<DoctorCell, int?>(p => p.Age, default(int?));

        /// <summary>
        /// Sex starts as SexType.Other until a binding supplies a value.
        /// </summary>
        public static readonly BindableProperty SexProperty = BindableProperty.Create<DoctorCell, SexType>(p => p.Sex, SexType.Other);

        public static readonly BindableProperty TitleNameProperty = BindableProperty.Create<DoctorCell, string>(p => p.TitleName, (string) null);

        public static readonly BindableProperty TitleNameColorProperty = BindableProperty.Create<DoctorCell, Color>(p => p.TitleNameColor, Color.Default);

        public static readonly BindableProperty HospitalNameProperty = BindableProperty.Create<DoctorCell, string>(p => p.HospitalName, null);

        public static readonly BindableProperty HospitalNameColorProperty = BindableProperty.Create<DoctorCell, Color>(p => p.HospitalNameColor, Color.Default);

        public static readonly BindableProperty DepartmentNameProperty = BindableProperty.Create<DoctorCell, string>(p => p.DepartmentName, null);

        public static readonly BindableProperty DepartmentNameColorProperty = BindableProperty.Create<DoctorCell, Color>(p => p.DepartmentNameColor, Color.Default);

        public static readonly BindableProperty ActionNameProperty = BindableProperty.Create<DoctorCell, string>(p => p.ActionName, null);

        public static readonly BindableProperty ActionNameColorProperty = BindableProperty.Create<DoctorCell, Color>(p => p.ActionNameColor, Color.Default);

        /// <summary>
        /// ActionCommand with ActionCommandParameter form one pair and CellCommand with
        /// CellCommandParameter another; this class only stores them and never executes either
        /// command.
        /// </summary>
        public static readonly BindableProperty ActionCommandProperty = BindableProperty.Create<DoctorCell, ICommand>(p => p.ActionCommand, null);

        public static readonly BindableProperty ActionCommandParameterProperty = BindableProperty.Create<DoctorCell, object>(p => p.ActionCommandParameter, null);

        public static readonly BindableProperty CellCommandProperty = BindableProperty.Create<DoctorCell, ICommand>(p => p.CellCommand, null);

        public static readonly BindableProperty CellCommandParameterProperty = BindableProperty.Create<DoctorCell, object>(p => p.CellCommandParameter, null);

        /// <summary>
        /// The constructor does nothing, so a new cell holds only the defaults registered above.
        /// </summary>
        public DoctorCell()
        {
        }

        public ImageSource Avatar
        {
            get => (ImageSource) GetValue(AvatarProperty);
            set
            {
                if (Avatar == value) return;
                SetValue(AvatarProperty, value);
                // The notification is raised after SetValue, so listeners that read the getter see
                // the new value.
                OnPropertyChanged(nameof(Avatar));
            }
        }

        public string Name
        {
            get => (string) GetValue(NameProperty);
            set
            {
                // Names compare ordinally, so "smith" replacing "Smith" counts as a change; null
                // against null matches and skips the store, while null against an empty string
                // does not.
                if (string.Equals(Name, value, StringComparison.Ordinal)) return;
                SetValue(NameProperty, value);
                OnPropertyChanged(nameof(Name));
            }
        }

        public Color NameColor
        {
            get => (Color) GetValue(NameColorProperty);
            set
            {
                // Colour structs compare with ==, so assigning an equal colour returns before any
                // store.
                if (NameColor == value) return;
                SetValue(NameColorProperty, value);
                OnPropertyChanged(nameof(NameColor));
            }
        }

        public int? Age
        {
            get => (int?) GetValue(AgeProperty);
            set
            {
                // Lifted equality on int?: null against null returns early, while null against 40
                // or 40 against 41 goes on to store and notify.
                if (Age == value) return;
                SetValue(AgeProperty, value);
                OnPropertyChanged(nameof(Age));
            }
        }

        public SexType Sex
        {
            get => (SexType) GetValue(SexProperty);
            set
            {
                // Enum values compare by their underlying value, so setting the current SexType
                // again does nothing.
                if (Sex == value) return;
                SetValue(SexProperty, value);
                OnPropertyChanged(nameof(Sex));
            }
        }

        public string TitleName
        {
            get => (string) GetValue(TitleNameProperty);
            set
            {
                if (string.Equals(TitleName, value, StringComparison.Ordinal)) return;
                SetValue(TitleNameProperty, value);
                OnPropertyChanged(nameof(TitleName));
            }
        }

        public Color TitleNameColor
        {
            get => (Color) GetValue(TitleNameColorProperty);
            set
            {
                if (TitleNameColor == value) return;
                SetValue(TitleNameColorProperty, value);
                OnPropertyChanged(nameof(TitleNameColor));
            }
        }

        public string HospitalName
        {
            get => (string) GetValue(HospitalNameProperty);
            set
            {
                if (string.Equals(HospitalName, value, StringComparison.Ordinal)) return;
                SetValue(HospitalNameProperty, value);
                OnPropertyChanged(nameof(HospitalName));
            }
        }

        public Color HospitalNameColor
        {
            get => (Color) GetValue(HospitalNameColorProperty);
            set
            {
                if (HospitalNameColor == value) return;
                SetValue(HospitalNameColorProperty, value);
                OnPropertyChanged(nameof(HospitalNameColor));
            }
        }

        public string DepartmentName
        {
            get => (string) GetValue(DepartmentNameProperty);
            set
            {
                if (string.Equals(DepartmentName, value, StringComparison.Ordinal)) return;
                SetValue(DepartmentNameProperty, value);
                OnPropertyChanged(nameof(DepartmentName));
            }
        }

        public Color DepartmentNameColor
        {
            get => (Color) GetValue(DepartmentNameColorProperty);
            set
            {
                if (DepartmentNameColor == value) return;
                SetValue(DepartmentNameColorProperty, value);
                OnPropertyChanged(nameof(DepartmentNameColor));
            }
        }

        public string ActionName
        {
            get => (string) GetValue(ActionNameProperty);
            set
            {
                if (string.Equals(ActionName, value, StringComparison.Ordinal)) return;
                SetValue(ActionNameProperty, value);
                OnPropertyChanged(nameof(ActionName));
            }
        }

        public Color ActionNameColor
        {
            get => (Color) GetValue(ActionNameColorProperty);
            set
            {
                if (ActionNameColor == value) return;
                SetValue(ActionNameColorProperty, value);
                OnPropertyChanged(nameof(ActionNameColor));
            }
        }

        public ICommand ActionCommand
        {
            get => (ICommand) GetValue(ActionCommandProperty);
            set
            {
                // An interface-typed == compares references, so only assigning a different command
                // instance stores and notifies.
                if (ActionCommand == value) return;
                SetValue(ActionCommandProperty, value);
                OnPropertyChanged(nameof(ActionCommand));
            }
        }

        public object ActionCommandParameter
        {
            get => GetValue(ActionCommandParameterProperty);
            set
            {
                // The static object.Equals treats two nulls as equal and otherwise defers to the
                // value's own Equals, so a boxed 5 replacing another boxed 5 is skipped, unlike
                // the reference check used for the commands.
                if (Equals(ActionCommandParameter, value)) return;
                SetValue(ActionCommandParameterProperty, value);
                OnPropertyChanged(nameof(ActionCommandParameter));
            }
        }

        public ICommand CellCommand
        {
            get => (ICommand) GetValue(CellCommandProperty);
            set
            {
                if (CellCommand == value) return;
                SetValue(CellCommandProperty, value);
                OnPropertyChanged(nameof(CellCommand));
            }
        }

        public object CellCommandParameter
        {
            get => GetValue(CellCommandParameterProperty);
            set
            {
                // Same null-tolerant comparison as ActionCommandParameter, applied to the
                // parameter paired with CellCommand.
                if (Equals(CellCommandParameter, value)) return;
                SetValue(CellCommandParameterProperty, value);
                OnPropertyChanged(nameof(CellCommandParameter));
            }
        }
    }
}
