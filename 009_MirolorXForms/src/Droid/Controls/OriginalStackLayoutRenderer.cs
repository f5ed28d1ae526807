/*
 * Renders OriginalStackLayout with the stock VisualElementRenderer behaviour, adding nothing of
 * its own.
 */
using Xamarin.Forms.Platform.Android;
using Xamarin.Forms;
using Mirolor.XForms.Controls;

namespace Mirolor.XForms.Droid.Controls
{
	internal class OriginalStackLayoutRenderer : VisualElementRenderer<OriginalStackLayout>
	{
		public OriginalStackLayoutRenderer () : base()
		{
		}
	}
}
