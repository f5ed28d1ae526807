/*
 * Extends the pull-to-refresh list renderer so that a PullToRefreshListView1 with
 * HasScrolledCallback set is told its scroll offset in dp on every native scroll event, through
 * IPullToRefreshListView1Delegate.Scrolled.
 */
using Android.Widget;
using Xamarin.Forms;
using ListView = Xamarin.Forms.ListView;
using Xamarin.Forms.Platform.Android;
using Mirolor.XForms.Controls;
using Mirolor.XCore;
using Mirolor.XPlatforms.Devices;


[assembly: ExportRenderer( typeof( PullToRefreshListView1 ), typeof( Mirolor.XForms.Droid.Controls.PullToRefreshListView1Renderer ) )]
namespace Mirolor.XForms.Droid.Controls
{
    public class PullToRefreshListView1Renderer : PullToRefreshListViewRenderer
    {

        public PullToRefreshListView1Renderer ()
        {
        }
        protected override void OnElementChanged (ElementChangedEventArgs<ListView> e)
        {
            base.OnElementChanged (e);
            if (this.Control != null) {
                var listView = Element as PullToRefreshListView1;
                if (listView != null) {
                    this.Control.Scroll += delegate(object sender, AbsListView.ScrollEventArgs e1) {
                        if (listView.HasScrolledCallback) {
                            IDeviceExtend deviceExtend = ObjectContainer.Resolve<IDeviceExtend>();
                            var c = this.Control.GetChildAt(0);
                            // When no row is shown, no offset is reported.
                            if (c == null) return;
                            // The offset is how far the first visible row sits above the list top,
                            // converted from pixels to dp; Top -40 px on a 2x screen gives 20.
                            double offset = -deviceExtend.ConvertPxToDp(c.Top);
                            // Beyond position 1 the header's Forms height is added, and a header
                            // that is not a View adds 0.
                            if (Control.FirstVisiblePosition > 1)
                            {
                                double headerHeight = listView.Header is View ? (listView.Header as View).Height : 0;
                                offset += headerHeight;
                            }
                                        
                            ((IPullToRefreshListView1Delegate)listView).Scrolled(offset);
                        }
                    };
                }
            }
        }
    }
}
