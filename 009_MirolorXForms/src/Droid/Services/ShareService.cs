/*
 * Shares links, text with images or a screenshot through the Umeng ShareTool on Android. Each call
 * re-initializes ShareTool with the current activity, the platform names built from
 * ThirdPartyPlatforms and the title, registers a new listener wrapping the caller's callback, then
 * starts sharing, so Init comes before RegisterListener and the share call. The callback receives
 * true only when the listener sees status 200.
 */
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Mirolor.XCore;
using Mirolor.XCore.Services;
using System;
using System.Collections.Generic;
using XLabs.Platform.Mvvm;
using XLabs.Platform.Services;
using Xamarin.Forms;
using Umeng.Social.Tools;
using Umeng.Social.Common;
using static Com.Umeng.Socialize.Controller.Listener.SocializeListeners;
using Com.Umeng.Socialize.Bean;

namespace Mirolor.XForms.Droid.Services
{
    public class ShareService : IShareService
    {
        /// <summary>
        /// Adapts the Java ISnsPostListener to a .NET callback; deriving from Java.Lang.Object lets
        /// it be handed to the Java side.
        /// </summary>
        private class Listener : Java.Lang.Object, ISnsPostListener
        {

            private System.Action<bool> action;
            public Listener(System.Action<bool> action)
            {
                this.action = action;
            }
            public void OnComplete(ShareMedia p0, int p1, SocializeEntity p2)
            {
                // Only status 200 reports success; any other code, like OnStart, leaves the
                // callback uninvoked, so callers never receive false.
                if (p1 == 200)
                {
                    if (action != null)
                        action(true);
                }
            }

            public void OnStart()
            {
                if (action != null)
                {

                }
            }
        }

        public ShareService()
        {

        }
        public void Share(string title, string content, string url, string photoUrl, Action<bool> action)
        {
            // The resolved app's AppContext is cast to Activity for both Init and Share.
            var xFormsApp = ObjectContainer.Resolve<IXFormsApp>() as IXFormsApp<XLabs.Forms.XFormsApplicationDroid>;
            ShareTool.Init((Activity)xFormsApp.AppContext, ConvertPlatforms(), url, title);
            ShareTool.RegisterListener(new Listener(action));
            ShareTool.Share((Activity)xFormsApp.AppContext, title, content, url, photoUrl, -1);
        }

        public void ShareSrceen(string title, string url, Action<bool> action)
        {
            var xFormsApp = ObjectContainer.Resolve<IXFormsApp>() as IXFormsApp<XLabs.Forms.XFormsApplicationDroid>;
            // The screenshot path initializes with an empty link and passes an empty string as the
            // last argument to ShareShot.
            ShareTool.Init((Activity)xFormsApp.AppContext, ConvertPlatforms(), string.Empty, title);
            ShareTool.RegisterListener(new Listener(action));
            ShareTool.ShareShot((Activity)xFormsApp.AppContext, title, url,string.Empty);
        }

        public void ShareTextAndImage(string title, string content, string url, string photoUrl, Action<bool> action)
        {
            // A null or empty link or title is replaced with a fixed default before delegating to
            // Share.
            if (string.IsNullOrEmpty(url))
                url = "http://www.sample-health.example/hzd.html";
            if (string.IsNullOrEmpty(title))
                title = "健安分享";
            Share(title, content, url, photoUrl, action);
        }

        public List<ThirdPartyPlatform> ThirdPartyPlatforms
        {
            get; set;
        }

        /// <summary>
        /// Turns each platform into its ToString text; a null or empty list yields an empty array.
        /// </summary>
        private string[] ConvertPlatforms()
        {
            var result = new List<string>();
            if (ThirdPartyPlatforms != null && ThirdPartyPlatforms.Count > 0)
                foreach (var item in ThirdPartyPlatforms)
                    result.Add(item.ToString());
            return result.ToArray();
        }
    }
}
