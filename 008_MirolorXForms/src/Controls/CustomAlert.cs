/*
 * An ExtFrame subclass with only an empty constructor, adding no members.
 */
using Xamarin.Forms;

namespace Mirolor.XForms.Controls
{
	public class CustomAlert : ExtFrame
	{
		public CustomAlert()
		{
		}
	}
}
