using System;
using Xamarin.Forms;

namespace Mirolor.XForms.Controls
{
    /// <summary>
    /// The date picker of the framework's forms (the doctor's patient form names it): Xamarin.Forms'
    /// picker under this namespace. NullableDate is the date the form holds, none until one is
    /// chosen (the picker then shows no date); a date chosen, or the picker closed on the date it
    /// showed, sets it.
    /// </summary>
    public class DatePicker : Xamarin.Forms.DatePicker
    {
        public static readonly BindableProperty NullableDateProperty = BindableProperty.Create(nameof(NullableDate), typeof(DateTime?),
            typeof(DatePicker), null, BindingMode.TwoWay, propertyChanged: (picker, old, now) =>
            {
                if (now != null)
                    ((DatePicker)picker).Date = (DateTime)now;
            });

        public DateTime? NullableDate
        {
            get { return (DateTime?)GetValue(NullableDateProperty); }
            set { SetValue(NullableDateProperty, value); }
        }

        protected override void OnPropertyChanged(string propertyName = null)
        {
            base.OnPropertyChanged(propertyName);
            if (propertyName == DateProperty.PropertyName || propertyName == IsFocusedProperty.PropertyName && !IsFocused)
                NullableDate = Date;
        }
    }
}
