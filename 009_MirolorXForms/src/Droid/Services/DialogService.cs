/*
 * Shows toasts, success and error images, and loading spinners on Android through AndHUD's shared
 * instance. Each show method first calls HideRLoading and then does its HUD work on the main
 * thread. Mask types from the shared services enum are mapped to AndHUD's. The constructor points
 * Acr.UserDialogs at Forms.Context as its activity.
 */
using Android.App;
using Android.Views;
using Android.Graphics.Drawables;
using System;
using AndroidHUD;
using Acr.Support.Android;
using Acr.UserDialogs;
using Mirolor.XForms.Services;
using Xamarin.Forms.Platform.Android;
using Xamarin.Forms;
using MaskType = Mirolor.XCore.Services.MaskType;
using Newtonsoft.Json;

namespace Mirolor.XForms.Droid.Services
{
    public class DialogService : BaseDialogService
    {
        static Action     pendingLoading;
        static Func<Activity> topActivityFactory;
        static Action     showLoading;

        public DialogService()
        {
            UserDialogs.Init(() => (Activity)Forms.Context);
        }

        /// <summary>
        /// Gradient has no counterpart here and maps to None; any value outside the four cases
        /// throws ArgumentException.
        /// </summary>
        protected AndroidHUD.MaskType ConvertHudMaskType(MaskType maskType)
        {
            switch (maskType)
            {
                case MaskType.None:
                    return AndroidHUD.MaskType.None;

                case MaskType.Black:
                    return AndroidHUD.MaskType.Black;

                case MaskType.Gradient:
                    return AndroidHUD.MaskType.None;

                case MaskType.Clear:
                    return AndroidHUD.MaskType.Clear;
            }

            throw new ArgumentException("Invalid mask type");
        }

        public override void Toast(string message, int timeoutSeconds = 3, Action onClick = null, MaskType maskType = MaskType.Gradient, bool centered = true)
        {
            HideRLoading();

            // A null onClick becomes a no-op, so the tap handler below can always call it.
            if (onClick == null)
                onClick = () => { };

            var newType = ConvertHudMaskType(maskType);
            Acr.Support.Android.Extensions.RequestMainThread(() =>
            {
                // Uses the top activity tracked by Acr.Support rather than Forms.Context, unlike
                // the other methods.
                var activity = ActivityLifecycleCallbacks.CurrentTopActivity;
                // A tap dismisses the HUD and then runs onClick; the toast is given timeoutSeconds
                // as its duration.
                AndHUD.Shared.ShowToast(activity, message, newType, TimeSpan.FromSeconds(timeoutSeconds), centered, () =>
                {
                    AndHUD.Shared.Dismiss(null);
                    onClick();
                }, null);
            });
        }

        public override void ShowError(string message, int timeout = 3)
        {
            HideRLoading();
            Device.BeginInvokeOnMainThread(() =>
            {
                // Black mask, image looked up by resource name, shown for timeout seconds.
                AndHUD.Shared.ShowImage(Forms.Context, Forms.Context.Resources.GetDrawable("ic_popup_sorry.png"), message, AndroidHUD.MaskType.Black, TimeSpan.FromSeconds(timeout));
            });
        }

        public override void ShowSuccess(string message, int timeout = 3)
        {
            HideRLoading();
            Device.BeginInvokeOnMainThread(() =>
            {
                AndHUD.Shared.ShowImage(Forms.Context, Forms.Context.Resources.GetDrawable("ic_popup_ok.png"), message, AndroidHUD.MaskType.Black, TimeSpan.FromSeconds(timeout));
            });
        }

        public override void ShowLoading(string title = null, MaskType? maskType = null)
        {
            HideRLoading();
            Acr.UserDialogs.MaskType oldType;
            // No mask type means Black; otherwise the base ConvertMaskType gives an Acr mask type,
            // which ToNative turns into AndHUD's.
            if (maskType == null)
            {
                oldType = Acr.UserDialogs.MaskType.Black;
            }
            else
            {
                oldType = ConvertMaskType(maskType.Value);
            }

            Device.BeginInvokeOnMainThread(() =>
            {
                AndHUD.Shared.Show(Forms.Context, title, -1, oldType.ToNative(), null, null, true, null);
            });
        }

        public override void HideLoading()
        {
            Device.BeginInvokeOnMainThread(() =>
            {
                // Dismisses whatever the shared HUD is showing, toasts and images included.
                AndHUD.Shared.Dismiss(null);
            });
        }
    }
}
