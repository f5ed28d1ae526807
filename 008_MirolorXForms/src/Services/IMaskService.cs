using Xamarin.Forms;

namespace Mirolor.XForms.Services
{
    /// <summary>
    /// Lays one view over the current page (or over currentElement, moved down by offsetY) until
    /// Hide; IsShow tells whether a mask is up.
    /// </summary>
    public interface IMaskService
    {
        bool IsShow { get; set; }

        void Show(View maskView, VisualElement currentElement = null, float offsetY = 0);

        void Hide();
    }
}
