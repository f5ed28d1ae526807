/*
 * Starts the folder-based photo picker and passes the paths it reports through a
 * PhotoPickerMessage to the caller's callback.
 */
using System;
using Mirolor.XCore.Services;
using Mirolor.XForms.Services;
using System.Collections.Generic;
using Android.Content;
using XLabs.Ioc;
using XLabs.Platform.Mvvm;
using XLabs.Forms;
using Android.App;

namespace Mirolor.XForms.Droid.Services.PhotoPickerService
{
	public class PhotoPickerService : IPhotoPickerService
	{
		public PhotoPickerService ()
		{
			
		}

		public void PickerPhoto(Action<List<string>> callBackFun = null) {
			var formsApp = Resolver.Resolve<IXFormsApp> () as IXFormsApp<XFormsApplicationDroid>;
			Activity activity = formsApp.AppContext;
			var intent = new Intent (activity, typeof(ShowGroupActivity));
			activity.StartActivity (intent);

			MessagingService msgService = new MessagingService ();
			// Subscribing after StartActivity still comes before any result, since the picker
			// activity only runs after this method returns. A null callbackFun leaves the received
			// list unused.
			msgService.Unsubscribe<PhotoPickerMessage, List<string>>(PhotoPickerMessage.Instance,"ReceivePhotoPickerService");
			msgService.Subscribe<PhotoPickerMessage, List<string>>(PhotoPickerMessage.Instance, "ReceivePhotoPickerService", 
				(s,o)=>{
					if(callBackFun != null)
					{
						callBackFun(o);
					}
				});
		}
	}
}
