/*
 * Lays a Xamarin.Forms view as a native mask over a rendered element, or over the current page of
 * the navigation stack. Only one mask is held at a time: Show hides the previous one first, and
 * Hide detaches and disposes its renderer.
 */
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Widget;

using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
using XLabs.Ioc;

using Mirolor.XForms.Services;

namespace Mirolor.XForms.Droid.Services
{
	public class MaskService : IMaskService
	{
		IVisualElementRenderer maskViewRender;

		public MaskService ()
		{
			
		}

		public bool IsShow {
			get;
			set;
		}

		/// <summary>
		/// offsetY moves the mask's top edge down and shrinks its height by the same amount: host
		/// bounds (0,0,360,640) with offsetY 64 give (0,64,360,576).
		/// </summary>
		public void Show(View maskView, VisualElement currentElement = null, float offsetY = 0){

			if (this.IsShow) {
				this.Hide ();
			}

			if (maskView == null) {
				return;
			}

			if (currentElement != null) {
				var renderer = App.Shared.GetRenderer.Invoke (null, new object[] { currentElement }) as IVisualElementRenderer;

				maskViewRender = RendererFactory.GetRenderer (maskView);
				Rectangle rect = renderer.Element.Bounds;
				rect.Y += offsetY;
				rect.Height -= offsetY;

				renderer.ViewGroup.AddView (maskViewRender.ViewGroup);
				maskView.Layout (rect);
				maskViewRender.UpdateLayout ();

			} else {
				
				var navPage = Xamarin.Forms.Application.Current.MainPage as NavigationPage;
				// If the main page is not a NavigationPage, nothing is shown and IsShow stays
				// false.
				if (navPage == null) {
					return;
				}

				var currentPage = navPage.CurrentPage;

				var renderer = App.Shared.GetRenderer.Invoke (null, new object[] { currentPage }) as IVisualElementRenderer;

				maskViewRender = RendererFactory.GetRenderer (maskView);
				Rectangle rect = renderer.Element.Bounds;
				maskView.Layout (rect);

				rect.Y += offsetY;
				rect.Height -= offsetY;

				renderer.ViewGroup.AddView (maskViewRender.ViewGroup);
				maskView.Layout (rect);
				maskViewRender.UpdateLayout ();
			}

			this.IsShow = true;
		}

		public void Hide(){

			if (maskViewRender != null) {

				if (maskViewRender.ViewGroup != null &&
				    maskViewRender.ViewGroup.Parent != null) {

					// Detaching before Dispose takes the native mask view out of the page's view
					// group, so it no longer covers the page.
					maskViewRender.ViewGroup.RemoveFromParent ();
				}

				maskViewRender.Dispose ();
				maskViewRender = null;
			}

			this.IsShow = false;
		}

	}
}
