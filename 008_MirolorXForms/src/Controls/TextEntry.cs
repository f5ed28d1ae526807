/*
 * Adds four bindable values to an extended entry for its renderer to act on. None of them has a
 * change callback here, so this class only stores the values and raises the usual change notices.
 * FocusedBool is two-way by default, so focus reported back reaches its bound source.
 */
using System.Windows.Input;
using XLabs.Forms.Controls;
using Xamarin.Forms;

namespace Mirolor.XForms.Controls
{
    /// <summary>
    /// Entry with a clear icon (ClearBool), a search key that runs CompleteCommand (IsSearch) and a
    /// focus that follows FocusedBool; the renderer does the keyboard side.
    /// </summary>
    public class TextEntry : ExtendedEntry
    {
        /// <summary>
        /// Off by default.
        /// </summary>
        public static readonly BindableProperty ClearBoolProperty = BindableProperty.Create("ClearBool", typeof(bool), typeof(TextEntry), false);

        public static readonly BindableProperty IsSearchProperty = BindableProperty.Create("IsSearch", typeof(bool), typeof(TextEntry), false);

        /// <summary>
        /// Two-way by default, so a value written here from either side reaches its bound source
        /// without the binding naming a mode.
        /// </summary>
        public static readonly BindableProperty FocusedBoolProperty = BindableProperty.Create("FocusedBool", typeof(bool), typeof(TextEntry), false, BindingMode.TwoWay);

        /// <summary>
        /// Null by default, and nothing in this class runs it, so whoever reads it must handle null
        /// and check CanExecute.
        /// </summary>
        public static readonly BindableProperty CompleteCommandProperty = BindableProperty.Create("CompleteCommand", typeof(ICommand), typeof(TextEntry), null);

        public bool ClearBool
        {
            get { return (bool)GetValue(ClearBoolProperty); }
            set { SetValue(ClearBoolProperty, value); }
        }

        public bool IsSearch
        {
            get { return (bool)GetValue(IsSearchProperty); }
            set { SetValue(IsSearchProperty, value); }
        }

        public bool FocusedBool
        {
            get { return (bool)GetValue(FocusedBoolProperty); }
            set { SetValue(FocusedBoolProperty, value); }
        }

        public ICommand CompleteCommand
        {
            get { return (ICommand)GetValue(CompleteCommandProperty); }
            set { SetValue(CompleteCommandProperty, value); }
        }
    }
}
