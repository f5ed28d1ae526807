/*
 * A StackLayout subclass with only an empty constructor, adding no members.
 */
using Xamarin.Forms;

namespace Mirolor.XForms.Controls
{
	public class OriginalStackLayout : StackLayout
	{
		public OriginalStackLayout ()
		{
		}
	}
}
