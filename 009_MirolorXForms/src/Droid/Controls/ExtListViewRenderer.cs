/*
 * Extends the stock ListView renderer so that image loading waits until scrolling stops. Each
 * scroll-state change is recorded, and when a PullToRefreshListView element reaches Idle, every
 * image in CurrentImageViews is told to load.
 */
using System.Collections.Generic;
using Android.Views;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
using Android.Widget;
using Android.Views.Animations;
using Android.Graphics;
using Mirolor.XForms.Controls;
using System.Threading.Tasks;
using System.Threading;
using System.Reflection;

namespace Mirolor.XForms.Droid.Controls
{
	public class ExtListViewRenderer : ListViewRenderer,ICacheImageListView
	{
		ViewGroup headerView=null;
		ViewGroup footerView=null;
		Task loadingImageTask;
		CancellationTokenSource token = new CancellationTokenSource ();
		public ExtListViewRenderer ():base()
		{
			this.CurrentImageViews = new List<CellImageList> ();
		}

		FieldInfo container;
		PropertyInfo control;
		ScrollState scrollState;
		protected override void OnElementChanged(ElementChangedEventArgs<Xamarin.Forms.ListView> e)
		{
			
			base.OnElementChanged (e);
			if (Control != null) {
				Control.ScrollStateChanged += Control_ScrollStateChanged;
			}
		}

		protected void Control_ScrollStateChanged(object sender, AbsListView.ScrollStateChangedEventArgs e)
		{
			var list = Element as PullToRefreshListView;
			scrollState = e.ScrollState;
			if (list != null&& e.ScrollState == ScrollState.Idle) {
					// Break leaves only the current cell's image loop, and the outer loop moves on
					// to the next cell. Idle is 0, so the check stops the work once scrolling
					// resumes.
					foreach (var cell in this.CurrentImageViews) {
					foreach (ExtAndroidImageView image in cell.CellImages) {
						if (scrollState != 0) {
							break;
						}
						image.LoadImage ();
					}
				}
			} else {
				
			}
		}

		Task LoadImages() {
			// Runs the same walk on a thread-pool thread, where scrollState can change partway
			// through the loop.
			return Task.Run(() => {
				foreach (var cell in this.CurrentImageViews) {
					foreach (ExtAndroidImageView image in cell.CellImages) {
						if (scrollState != 0) {
							break;
						}
						image.LoadImage ();
					}
				}
			});
		}
		public List<CellImageList> CurrentImageViews {
			get;
			set;
		}

	}


}
