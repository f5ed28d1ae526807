// Stand-in for Xamarin.Forms' Android platform: the renderers that part 009's renderers derive
// from, and the renderer each Forms element type gets by default. Each view renderer makes its
// native control when it gets its element and keeps the control's text in step with the element.
using System.ComponentModel;
using System.Linq;
using System.Threading.Tasks;
using Xamarin.Forms.Internals;
using AButton = Android.Widget.Button;
using AContext = Android.Content.Context;
using AEditText = Android.Widget.EditText;
using AImageView = Android.Widget.ImageView;
using AListView = Android.Widget.ListView;
using ATextView = Android.Widget.TextView;

[assembly: Xamarin.Forms.ExportRenderer(typeof(Xamarin.Forms.Page), typeof(Xamarin.Forms.Platform.Android.PageRenderer))]
[assembly: Xamarin.Forms.ExportRenderer(typeof(Xamarin.Forms.NavigationPage), typeof(Xamarin.Forms.Platform.Android.NavigationRenderer))]
[assembly: Xamarin.Forms.ExportRenderer(typeof(Xamarin.Forms.TabbedPage), typeof(Xamarin.Forms.Platform.Android.TabbedRenderer))]
[assembly: Xamarin.Forms.ExportRenderer(typeof(Xamarin.Forms.ListView), typeof(Xamarin.Forms.Platform.Android.ListViewRenderer))]
[assembly: Xamarin.Forms.ExportRenderer(typeof(Xamarin.Forms.Image), typeof(Xamarin.Forms.Platform.Android.ImageRenderer))]
[assembly: Xamarin.Forms.ExportRenderer(typeof(Xamarin.Forms.Entry), typeof(Xamarin.Forms.Platform.Android.EntryRenderer))]
[assembly: Xamarin.Forms.ExportRenderer(typeof(Xamarin.Forms.Label), typeof(Xamarin.Forms.Platform.Android.LabelRenderer))]
[assembly: Xamarin.Forms.ExportRenderer(typeof(Xamarin.Forms.Button), typeof(Xamarin.Forms.Platform.Android.ButtonRenderer))]

namespace Xamarin.Forms.Platform.Android
{
    public class PageRenderer : VisualElementRenderer<Page>
    {
        public PageRenderer(AContext context) : base(context)
        {
        }

        public PageRenderer()
        {
        }
    }

    /// <summary>
    /// Carries out the navigation page's pushes and pops: OnPushAsync/OnPopViewAsync answer the
    /// page's request.
    /// </summary>
    public class NavigationRenderer : VisualElementRenderer<NavigationPage>
    {
        public NavigationRenderer(AContext context) : base(context)
        {
        }

        public NavigationRenderer()
        {
        }

        protected override void OnElementChanged(ElementChangedEventArgs<NavigationPage> e)
        {
            base.OnElementChanged(e);
            if (e.OldElement != null)
            {
                ((INavigationPageController)e.OldElement).PushRequested -= OnPushed;
                ((INavigationPageController)e.OldElement).PopRequested -= OnPopped;
            }
            if (e.NewElement != null)
            {
                ((INavigationPageController)e.NewElement).PushRequested += OnPushed;
                ((INavigationPageController)e.NewElement).PopRequested += OnPopped;
                // The pages already on the stack (the root) are pushed as the platform shows them.
                foreach (var page in e.NewElement.Navigation.NavigationStack.ToList())
                    OnPushAsync(page, false);
            }
        }

        void OnPushed(object sender, NavigationRequestedEventArgs e)
        {
            e.Task = OnPushAsync(e.Page, e.Animated);
        }

        void OnPopped(object sender, NavigationRequestedEventArgs e)
        {
            e.Task = OnPopViewAsync(e.Page, e.Animated);
        }

        protected virtual Task<bool> OnPushAsync(Page view, bool animated)
        {
            // Completes at once and shows nothing, while Xamarin.Forms puts the pushed page's view
            // on screen.
            return Task.FromResult(true);
        }

        protected virtual Task<bool> OnPopViewAsync(Page page, bool animated)
        {
            // Completes at once and removes no view, unlike Xamarin.Forms.
            return Task.FromResult(true);
        }
    }

    /// <summary>
    /// No tabs are built in this stub, unlike Xamarin.Forms' TabbedRenderer.
    /// </summary>
    public class TabbedRenderer : VisualElementRenderer<TabbedPage>
    {
        public TabbedRenderer(AContext context) : base(context)
        {
        }

        public TabbedRenderer()
        {
        }
    }

    public class ListViewRenderer : ViewRenderer<ListView, AListView>
    {
        public ListViewRenderer(AContext context) : base(context)
        {
        }

        public ListViewRenderer()
        {
        }

        protected override void OnElementChanged(ElementChangedEventArgs<ListView> e)
        {
            // The native list gets no adapter here, so the element's items never show, unlike
            // Xamarin.Forms.
            if (e.NewElement != null && Control == null)
                SetNativeControl(new AListView(Context));
            base.OnElementChanged(e);
        }
    }

    public class ImageRenderer : ViewRenderer<Image, AImageView>
    {
        public ImageRenderer(AContext context) : base(context)
        {
        }

        public ImageRenderer()
        {
        }

        protected override void OnElementChanged(ElementChangedEventArgs<Image> e)
        {
            // The image's Source is never loaded into the native view in this stub, unlike
            // Xamarin.Forms.
            if (e.NewElement != null && Control == null)
                SetNativeControl(new AImageView(Context));
            base.OnElementChanged(e);
        }
    }

    public class EntryRenderer : ViewRenderer<Entry, AEditText>
    {
        public EntryRenderer(AContext context) : base(context)
        {
        }

        public EntryRenderer()
        {
        }

        protected override void OnElementChanged(ElementChangedEventArgs<Entry> e)
        {
            if (e.NewElement != null && Control == null)
            {
                var editText = new AEditText(Context);
                editText.Text = e.NewElement.Text;
                editText.Hint = e.NewElement.Placeholder;
                editText.TextChanged += (sender, args) =>
                {
                    if (Element != null && Element.Text != editText.Text)
                        ((IElementController)Element).SetValueFromRenderer(Entry.TextProperty, editText.Text);
                };
                SetNativeControl(editText);
            }
            base.OnElementChanged(e);
        }

        protected override void OnElementPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            base.OnElementPropertyChanged(sender, e);
            if (Control != null && e.PropertyName == Entry.TextProperty.PropertyName && Control.Text != (Element.Text ?? string.Empty))
                Control.Text = Element.Text;
        }
    }

    public class LabelRenderer : ViewRenderer<Label, ATextView>
    {
        public LabelRenderer(AContext context) : base(context)
        {
        }

        public LabelRenderer()
        {
        }

        protected override void OnElementChanged(ElementChangedEventArgs<Label> e)
        {
            if (e.NewElement != null && Control == null)
                SetNativeControl(new ATextView(Context) { Text = e.NewElement.Text });
            base.OnElementChanged(e);
        }

        protected override void OnElementPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            base.OnElementPropertyChanged(sender, e);
            // Only Text is followed, while Xamarin.Forms also applies font, colour and formatted
            // text.
            if (Control != null && e.PropertyName == Label.TextProperty.PropertyName)
                Control.Text = Element.Text;
        }
    }

    public class ButtonRenderer : ViewRenderer<Button, AButton>
    {
        public ButtonRenderer(AContext context) : base(context)
        {
        }

        public ButtonRenderer()
        {
        }

        protected override void OnElementChanged(ElementChangedEventArgs<Button> e)
        {
            if (e.NewElement != null && Control == null)
            {
                var button = new AButton(Context) { Text = e.NewElement.Text };
                button.Click += (sender, args) =>
                {
                    if (Element != null)
                        ((IButtonController)Element).SendClicked();
                };
                SetNativeControl(button);
            }
            base.OnElementChanged(e);
        }

        protected override void OnElementPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            base.OnElementPropertyChanged(sender, e);
            // Only Text is followed, while Xamarin.Forms also applies the button's font, colours
            // and image.
            if (Control != null && e.PropertyName == Button.TextProperty.PropertyName)
                Control.Text = Element.Text;
        }
    }
}
