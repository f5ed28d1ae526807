// Stand-in for Xamarin.Forms' Android platform: the renderers that part 009's renderers derive
// from (skeletons: the members 009 overrides and calls).
using System.Threading.Tasks;
using AButton = Android.Widget.Button;
using AContext = Android.Content.Context;
using AEditText = Android.Widget.EditText;
using AImageView = Android.Widget.ImageView;
using AListView = Android.Widget.ListView;
using ATextView = Android.Widget.TextView;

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

    public class NavigationRenderer : VisualElementRenderer<NavigationPage>
    {
        public NavigationRenderer(AContext context) : base(context)
        {
        }

        public NavigationRenderer()
        {
        }

        protected virtual Task<bool> OnPushAsync(Page view, bool animated)
        {
            return Task.FromResult(true);
        }

        protected virtual Task<bool> OnPopViewAsync(Page page, bool animated)
        {
            return Task.FromResult(true);
        }
    }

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
    }

    public class ImageRenderer : ViewRenderer<Image, AImageView>
    {
        public ImageRenderer(AContext context) : base(context)
        {
        }

        public ImageRenderer()
        {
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
    }

    public class LabelRenderer : ViewRenderer<Label, ATextView>
    {
        public LabelRenderer(AContext context) : base(context)
        {
        }

        public LabelRenderer()
        {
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
    }
}
