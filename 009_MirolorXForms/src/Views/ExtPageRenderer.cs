/*
 * Page renderer that gives a page whose parent view is an ExtTabbedPage a bottom padding of 48,
 * replacing the page's whole Padding value; pages with any other parent keep theirs.
 */
using Xamarin.Forms;
using Android.Graphics.Drawables;
using Xamarin.Forms.Platform.Android;

namespace Mirolor.XForms.Views
{
    public class ExtPageRenderer : PageRenderer
    {
        public ExtPageRenderer()
        {
            
        }
        protected override void OnElementChanged(ElementChangedEventArgs<Page> e)
        {
            base.OnElementChanged(e);
            var activity = (Android.App.Activity)this.Context;
            if (Element == null) { return; }
            if (Element.ParentView is ExtTabbedPage)
            {

                Element.Padding = new Thickness(0, 0, 0, 48);
            }
        }
    }
}
