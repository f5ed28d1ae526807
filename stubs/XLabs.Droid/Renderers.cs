// Stand-in for XLabs.Forms (Android): the renderers of its HybridWebView and ExtendedEntry, and
// the font helper. The web view keeps what it is asked to load and the scripts it is asked to run
// (there is no browser engine here) and reports each load finished.
using Android.Graphics;
using WebView = Android.Webkit.WebView;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
using AContext = Android.Content.Context;

[assembly: ExportRenderer(typeof(XLabs.Forms.Controls.HybridWebView), typeof(XLabs.Forms.Controls.HybridWebViewRenderer))]
[assembly: ExportRenderer(typeof(XLabs.Forms.Controls.ExtendedEntry), typeof(XLabs.Forms.Controls.ExtendedEntryRenderer))]

namespace XLabs.Forms.Controls
{
    public class HybridWebViewRenderer : ViewRenderer<HybridWebView, WebView>
    {
        public HybridWebViewRenderer()
        {
        }

        protected override void OnElementChanged(ElementChangedEventArgs<HybridWebView> e)
        {
            if (Control == null && e.NewElement != null)
            {
                var webView = new WebView(Context);
                webView.Settings.JavaScriptEnabled = true;
                webView.Settings.DomStorageEnabled = true;
                SetNativeControl(webView);
            }
            if (e.OldElement != null)
            {
                e.OldElement.LoadContentRequested -= OnLoadContentRequested;
                e.OldElement.JavaScriptLoadRequested -= OnJavaScriptLoadRequested;
            }
            if (e.NewElement != null)
            {
                e.NewElement.LoadContentRequested += OnLoadContentRequested;
                e.NewElement.JavaScriptLoadRequested += OnJavaScriptLoadRequested;
                if (e.NewElement.Uri != null) Load(e.NewElement.Uri.AbsoluteUri);
            }
            base.OnElementChanged(e);
        }

        protected override void OnElementPropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            base.OnElementPropertyChanged(sender, e);
            if (e.PropertyName == HybridWebView.UriProperty.PropertyName && Element.Uri != null)
                Load(Element.Uri.AbsoluteUri);
        }

        void OnLoadContentRequested(object sender, string contentFullName)
        {
            Load("file:///android_asset/" + contentFullName);
        }

        void OnJavaScriptLoadRequested(object sender, string script)
        {
            if (Control != null) Control.EvaluateJavascript(script, null);
        }

        void Load(string url)
        {
            if (Control == null) return;
            Control.LoadUrl(url);
            // Load finished is raised right after LoadUrl, before the page has loaded. XLabs
            // raises it from its web view client when the page finishes.
            if (Element != null) Element.OnLoadFinished(this, System.EventArgs.Empty);
        }

        public override bool DispatchTouchEvent(Android.Views.MotionEvent e)
        {
            return base.DispatchTouchEvent(e);
        }
    }

    public class ExtendedEntryRenderer : EntryRenderer
    {
        public ExtendedEntryRenderer()
        {
        }

        protected override void OnElementChanged(ElementChangedEventArgs<Entry> e)
        {
            base.OnElementChanged(e);
            var entry = e.NewElement as ExtendedEntry;
            if (entry != null && Control != null && !entry.HasBorder)
                Control.SetBackgroundDrawable(null);
        }
    }
}

namespace XLabs.Forms.Extensions
{
    public static class FontExtensions
    {
        public static Typeface ToExtendedTypeface(this Font font, AContext context)
        {
            // The context is ignored and the font goes through Xamarin.Forms' ToTypeface, so no
            // custom font file is loaded as XLabs does.
            return font.ToTypeface();
        }
    }
}
