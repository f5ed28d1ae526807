using Xamarin.Forms;

namespace Mirolor.XForms.Controls
{
    /// <summary>
    /// A one unit high line in the navigation bar's separator colour.
    /// </summary>
    public class ExtSeparator : BoxView
    {
        public ExtSeparator()
        {
            HeightRequest = 1;
            Color = ExtNavigationBar.DefaultNavigationBarSeparatorColor;
        }
    }
}
