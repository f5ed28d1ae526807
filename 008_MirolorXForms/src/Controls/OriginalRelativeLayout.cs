using Xamarin.Forms;

namespace Mirolor.XForms.Controls
{
	/// <summary>
	/// Adds no members to RelativeLayout; only its type sets it apart (it gets its own renderer).
	/// </summary>
	public class OriginalRelativeLayout : RelativeLayout
	{
		public OriginalRelativeLayout ()
		{
		}
	}
}
