using System.Windows.Input;
using Xamarin.Forms;

namespace Mirolor.XForms.Controls
{
    /// <summary>
    /// A text field that opens its PickerView in a dialog when tapped; OK takes the wheels' choice
    /// into the PickerView's Selected1/Selected2 and runs OkCommand, Cancel runs CancelCommand.
    /// Value1/Value2 are the values chosen so far (null: none yet).
    /// </summary>
    public class PickerViewDialog : TextEntry
    {
        public static readonly BindableProperty PickerViewProperty = BindableProperty.Create("PickerView", typeof(PickerView), typeof(PickerViewDialog), null);

        public static readonly BindableProperty Value1Property = BindableProperty.Create("Value1", typeof(object), typeof(PickerViewDialog), null, BindingMode.TwoWay);

        public static readonly BindableProperty Value2Property = BindableProperty.Create("Value2", typeof(object), typeof(PickerViewDialog), null, BindingMode.TwoWay);

        public static readonly BindableProperty OkCommandProperty = BindableProperty.Create("OkCommand", typeof(ICommand), typeof(PickerViewDialog), null);

        public static readonly BindableProperty CancelCommandProperty = BindableProperty.Create("CancelCommand", typeof(ICommand), typeof(PickerViewDialog), null);

        public PickerView PickerView
        {
            get { return (PickerView)GetValue(PickerViewProperty); }
            set { SetValue(PickerViewProperty, value); }
        }

        public object Value1
        {
            get { return GetValue(Value1Property); }
            set { SetValue(Value1Property, value); }
        }

        public object Value2
        {
            get { return GetValue(Value2Property); }
            set { SetValue(Value2Property, value); }
        }

        public ICommand OkCommand
        {
            get { return (ICommand)GetValue(OkCommandProperty); }
            set { SetValue(OkCommandProperty, value); }
        }

        public ICommand CancelCommand
        {
            get { return (ICommand)GetValue(CancelCommandProperty); }
            set { SetValue(CancelCommandProperty, value); }
        }
    }
}
