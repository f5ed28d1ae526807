/*
 * Hosts an XLabs hybrid web view on Android, keeps touch gestures inside the web view, and drives
 * its zoom controls from the element's CanScale flag. DispatchTouchEvent asks the parent not to
 * intercept touches on each event. CanScale is applied when an element attaches and again whenever
 * that property changes, and only when the element is the Mirolor HybridWebView subclass.
 */
using System;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Text;
using Android.Views;
using Android.Webkit;
using Android.Widget;
using Xamarin.Forms.Platform.Android;
using Xamarin.Forms;
using Mirolor.XForms.Controls;
using XLabs.Forms.Controls;

namespace Mirolor.XForms.Droid
{
    /// <summary>
    /// Implementation for HybridWebView
    /// </summary>
    public class HybridWebViewRenderer : XLabs.Forms.Controls.HybridWebViewRenderer
    {
        /// <summary>
        /// Passed to the parent on each touch; it is reset to true on each Down, and nothing in
        /// this class sets it to false.
        /// </summary>
        bool enableScroll = true;
        public HybridWebViewRenderer()
        {

        }

        public override bool DispatchTouchEvent(Android.Views.MotionEvent e)
        {
            if (e.Action == global::Android.Views.MotionEventActions.Down)
            {
                enableScroll = true;
            }
            if (Parent != null)
            {
                Parent.RequestDisallowInterceptTouchEvent(enableScroll);
            }
            return base.DispatchTouchEvent(e);
        }

        protected override void OnElementChanged(ElementChangedEventArgs<XLabs.Forms.Controls.HybridWebView> e)
        {
            base.OnElementChanged(e);
            if (e.OldElement == null && Control != null)
            {
                // -1 is MATCH_PARENT for both width and height, so the WebView fills an
                // AbsoluteLayout from (0, 0); this happens only on first attachment.
                Control.LayoutParameters = new Android.Widget.AbsoluteLayout.LayoutParams(-1, -1, 0, 0);
            }

            // Null for a plain XLabs HybridWebView, in which case the zoom settings are left
            // untouched.
            var webview = Element as Mirolor.XForms.Controls.HybridWebView;
            if (Control != null && webview != null)
            {
                Control.Settings.BuiltInZoomControls = webview.CanScale;
                Control.Settings.DisplayZoomControls = webview.CanScale;
            }
        }

        protected override void OnElementPropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            base.OnElementPropertyChanged(sender, e);

            // Only CanScale changes are handled here, and both zoom settings follow it together.
            if (e.PropertyName == Mirolor.XForms.Controls.HybridWebView.CanScaleProperty.PropertyName)
            {
                var webview = Element as Mirolor.XForms.Controls.HybridWebView;
                if (Control != null && webview != null)
                {
                    Control.Settings.BuiltInZoomControls = webview.CanScale;
                    Control.Settings.DisplayZoomControls = webview.CanScale;
                }
            }
        }
    }
}
