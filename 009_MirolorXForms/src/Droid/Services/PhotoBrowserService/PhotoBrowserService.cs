/*
 * Opens the full-screen photo preview activity from shared code. It passes the photos' URLs and
 * the starting page as intent extras, and starts the activity from the XLabs-resolved app's
 * current activity.
 */
using System;
using Mirolor.XCore.Services;
using System.Collections.Generic;
using Android.Content;
using XLabs.Ioc;
using XLabs.Platform.Mvvm;
using XLabs.Forms;
using Android.App;

// The pages reach the viewer through DependencyService.Get<IPhotoBrowserService>().
[assembly: Xamarin.Forms.Dependency(typeof(Mirolor.XForms.Droid.Services.PhotoBrowserService.PhotoBrowserService))]
namespace Mirolor.XForms.Droid.Services.PhotoBrowserService
{
	public class PhotoBrowserService : IPhotoBrowserService
	{
		public PhotoBrowserService ()
		{

		}

		public void Show (List<PhotoItem> photoList, int startIdx = 0){
			
			var formsApp = Resolver.Resolve<IXFormsApp> () as IXFormsApp<XFormsApplicationDroid>;
			Activity activity = formsApp.AppContext;

			var intent = new Intent (activity, typeof(PreviewDialogActivity));
			var photos = new List<String> ();
			foreach (var item in photoList) {
				photos.Add (item.Url);
			}

			intent.PutStringArrayListExtra (PreviewDialogActivity.EXTRA_PHOTOS, photos);
			// The preview counts pages from 1, so a zero-based startIdx of 0 is sent as 1.
			intent.PutExtra (PreviewDialogActivity.EXTRA_NOWCURRENT, (startIdx + 1));

			activity.StartActivity (intent);

		}
		
	}
}
