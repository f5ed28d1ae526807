/*
 * Wraps Android navigation push and pop so that a page whose BindingContext is a BaseViewModel
 * hears about each transition on both sides: OnPushing, then the base push, then OnPushed, and
 * OnPoping and OnPoped around a pop. Pages with any other binding context pass through unchanged.
 */
using System;
using Xamarin.Forms;
using Mirolor.XForms.Controls;
using Xamarin.Forms.Platform.Android;
using Mirolor.XCore.Mvvm;
using System.Threading.Tasks;
using Mirolor.XCore;
using Mirolor.XPlatforms;

[assembly: ExportRenderer(typeof(ExtNavigationPage), typeof(Mirolor.XForms.Droid.ExtNavigationRenderer))]
namespace Mirolor.XForms.Droid
{
    public class ExtNavigationRenderer : NavigationRenderer
    {
        public ExtNavigationRenderer()
        {
        }

		protected override async Task<bool> OnPushAsync (Page view, bool animated)
		{
			var viewModel = view.BindingContext is BaseViewModel ? view.BindingContext as BaseViewModel : null;
			if (viewModel != null) {
				viewModel.OnPushing ();
			}
			// OnPushed runs only after the base push task completes.
			bool result = await base.OnPushAsync (view, animated);
			if (viewModel != null) {
				viewModel.OnPushed ();
			}
			return result;
		}

		protected override async Task<bool> OnPopViewAsync (Page page, bool animated)
		{
			var viewModel = page.BindingContext is BaseViewModel ? page.BindingContext as BaseViewModel : null;
			if (viewModel != null) {
				viewModel.OnPoping ();
			}
			bool result = await base.OnPopViewAsync (page, animated);
			if (viewModel != null) {
				viewModel.OnPoped ();
			}
			return result;
		}
    }
}
