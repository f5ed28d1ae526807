using Xamarin.Forms;

namespace Mirolor.XForms.Controls
{
    /// <summary>
    /// The app's navigation stack. The platform renderer tells each page's view model when it is
    /// pushed and popped.
    /// </summary>
    public class ExtNavigationPage : NavigationPage
    {
        public ExtNavigationPage()
        {
        }

        public ExtNavigationPage(Page root) : base(root)
        {
        }
    }
}
