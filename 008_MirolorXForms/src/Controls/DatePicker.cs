namespace Mirolor.XForms.Controls
{
    /// <summary>
    /// The date picker of the framework's forms (the doctor's patient form names it): Xamarin.Forms'
    /// picker under this namespace.
    /// </summary>
    public class DatePicker : Xamarin.Forms.DatePicker
    {
    }
}
