/*
 * Adds two bindable command properties, ClickCommand and SelectedCommand, both null by default, to
 * the TextEntry base. Each setter ignores a value that is already stored, writes it through the
 * property system and then reports the change. No command is executed anywhere in this class.
 */
using System.Windows.Input;
using Xamarin.Forms;

namespace Mirolor.XForms.Controls
{
    public class CustomPicker : TextEntry
    {
        /// <summary>
        /// Backing property for ClickCommand; bindings write through it directly, so they bypass
        /// the CLR setter below.
        /// </summary>
        public static readonly BindableProperty ClickCommandProperty = BindableProperty.Create<CustomPicker, ICommand>(p => p.ClickCommand, null);

        public static readonly BindableProperty SelectedCommandProperty = BindableProperty.Create<CustomPicker, ICommand>(p => p.SelectedCommand, null);

        public CustomPicker()
        {
        }

        public ICommand ClickCommand
        {
            get { return (ICommand)GetValue(ClickCommandProperty); }
            set
            {
                // ICommand is an interface, so this compares references; the same command instance
                // is ignored.
                if (ClickCommand == value)
                {
                    return;
                }
                SetValue(ClickCommandProperty, value);
                // CallerMemberName supplies "ClickCommand" as the property name.
                OnPropertyChanged();
            }
        }

        public ICommand SelectedCommand
        {
            get { return (ICommand)GetValue(SelectedCommandProperty); }
            set
            {
                if (SelectedCommand == value)
                {
                    return;
                }
                SetValue(SelectedCommandProperty, value);
                OnPropertyChanged();
            }
        }

    }
}
