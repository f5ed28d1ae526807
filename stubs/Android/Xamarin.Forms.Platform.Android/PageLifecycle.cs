// Stand-in for Xamarin.Forms' Android platform: what its page renderers do when a page comes on
// screen or leaves it. Whenever the main looper has run empty, the pages on screen (the top modal
// page, or else the main page, and down from it a navigation page's current page and a tabbed (multi)
// page's current tab) are compared with the last ones: the pages that left get SendDisappearing, the new ones
// SendAppearing. A page on screen has its renderer (made once) and is platform-enabled, as the
// platform's renderers make it, so its alerts are shown and its navigation goes through its renderer;
// so do its views whose renderer an assembly other than this one exports (the apps' native views),
// its lists' headers and footers included.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace Xamarin.Forms.Platform.Android
{
    static class PageLifecycle
    {
        static List<Page> shown = new List<Page>();
        static readonly PropertyInfo IsPlatformEnabled = typeof(VisualElement).GetProperty("IsPlatformEnabled", BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);

        internal static void Update()
        {
            var root = Application.Current == null ? null : Application.Current.MainPage;
            if (root != null && root.Navigation.ModalStack.Count > 0)
                root = root.Navigation.ModalStack.Last();
            var now = new List<Page>();
            for (var page = root; page != null; page = Next(page))
                now.Add(page);
            if (now.SequenceEqual(shown))
                return;
            var old = shown;
            shown = now;
            foreach (var page in now.Where(p => Platform.GetRenderer(p) == null))
            {
                try
                {
                    Platform.CreateRenderer(page);
                }
                catch (Exception ex)
                {
                    Console.Error.WriteLine("[host] no renderer for " + page.GetType().Name + ": " + ex.Message);
                }
                IsPlatformEnabled.SetValue(page, true);
                foreach (var view in Views(page).Where(v => Platform.GetRenderer(v) == null && Platform.GetHandlerType(v.GetType()).Assembly != typeof(Platform).Assembly))
                {
                    try
                    {
                        Platform.CreateRenderer(view);
                    }
                    catch (Exception ex)
                    {
                        Console.Error.WriteLine("[host] no renderer for " + view.GetType().Name + ": " + ex.Message);
                    }
                }
            }
            foreach (var page in Enumerable.Reverse(old).Where(p => !now.Contains(p)))
                page.SendDisappearing();
            foreach (var page in now.Where(p => !old.Contains(p)))
                page.SendAppearing();
        }

        /// <summary>
        /// The page's views below its layouts and in its lists' headers and footers (not the rows of
        /// its lists).
        /// </summary>
        static IEnumerable<View> Views(Element element)
        {
            var children = element is ListView list ? new[] { list.HeaderElement, list.FooterElement }.Where(e => e != null)
                : ((IElementController)element).LogicalChildren;
            foreach (var child in children)
            {
                if (child is Layout || child is ContentView || child is ListView)
                    foreach (var view in Views(child))
                        yield return view;
                else if (child is View view)
                    yield return view;
            }
        }

        static Page Next(Page page)
        {
            if (page is NavigationPage navigation)
                return navigation.CurrentPage;
            if (page is MultiPage<Page> tabbed)
                return tabbed.CurrentPage;
            return null;
        }
    }
}
