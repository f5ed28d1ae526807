/*
 * Provides a tabbed multi-page whose tabs can carry a badge list and a tint color, and which
 * forwards its own appear and disappear events to the selected child page. Badges is stored as a
 * bindable property, while TintColor is a plain field that only raises PropertyChanged. The
 * forwarding to a BaseView child starts only after the tabbed page's first appearance.
 */
namespace Mirolor.XForms.Views
{
    using System.Collections.Generic;
    using Xamarin.Forms;

    public class ExtTabbedPage : MultiPage<Page>
    {
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private Color tintColor;

        /// <summary>
        /// The defaultValueCreator gives each page its own empty list rather than sharing the one
        /// default instance.
        /// </summary>
        public static readonly BindableProperty BadgesProperty = BindableProperty.Create<ExtTabbedPage, List<string>>(p => p.Badges, new List<string> { }, propertyChanged: null, defaultValueCreator: bindable => new List<string>(), coerceValue: null, validateValue: null, defaultBindingMode: BindingMode.OneWay);

        private bool isFirstAppear = true;

        public ExtTabbedPage()
        {

        }

        public Color TintColor
        {
            get
            {
                return this.tintColor;
            }

            set
            {
                if (this.tintColor == value)
                {
                    return;
                }

                this.tintColor = value;
                this.OnPropertyChanged("TintColor");
            }
        }

        public List<string> Badges
        {
            get
            {
                return (List<string>)this.GetValue(ExtTabbedPage.BadgesProperty);
            }

            set
            {
                // The comparison is by reference, so changing the current list in place and
                // assigning it back raises no notification.
                if (this.Badges == value)
                {
                    return;
                }

                this.SetValue(ExtTabbedPage.BadgesProperty, value);
                this.OnPropertyChanged("Badges");
            }
        }

        protected override void OnParentSet()
        {
            base.OnParentSet();
            for (Element parent = this.Parent; parent != null; parent = parent.Parent)
            {
                if (parent is NavigationPage)
                {
                    return;
                }
            }
        }

        /// <summary>
        /// Builds the child page for an item, using the item's ToString as its title; a null item
        /// gets an untitled page.
        /// </summary>
        protected override Page CreateDefault(object item)
        {
            Page page = new Page();
            if (item != null)
            {
                page.Title = item.ToString();
            }
            return page;
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();

            // The first call is skipped, likely because the child's own appearing already covers
            // it. For example, the first appear is not forwarded, the next disappear is forwarded,
            // and every later appear is forwarded.
            if (this.CurrentPage is BaseView && !this.isFirstAppear)
            {
                (this.CurrentPage as BaseView).OnAppearingExt();
            }

            this.isFirstAppear = false;
        }

        protected override void OnDisappearing()
        {
            base.OnDisappearing();

            if (this.CurrentPage is BaseView && !this.isFirstAppear)
            {
                (this.CurrentPage as BaseView).OnDisappearingExt();
            }

            // Clearing the flag here means that a disappear arriving before any appear also ends
            // the skipping.
            this.isFirstAppear = false;
        }
    }
}
