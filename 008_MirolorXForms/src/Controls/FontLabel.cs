using Xamarin.Forms;

namespace Mirolor.XForms.Controls
{
	/// <summary>
	/// Font label.
	/// </summary>
    public class FontLabel : Label
    {
				/// <summary>
				/// Adds nothing to Label, so it exists as a distinct type.
				/// </summary>
				public FontLabel ()
        {
        }
    }
}
