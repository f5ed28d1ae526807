// The Android host's part, as a text screen: launches the launcher activity of the app named on
// the command line (patient or doctor), then shows the current page as text and takes typed
// commands: show, tap N, type N TEXT, back, quit (a tap moves a picker to its next item, or pulls a list down). The host itself is the stand-in in stubs/Android.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading;
using Android.App;
using Android.Content;
using Android.OS;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;

namespace AndroidHost
{
    public static class Program
    {
        class Item
        {
            public string Text;
            public Action Tap;
            public Action<string> Type;
        }

        static readonly List<Item> items = new List<Item>();
        static string lastPicture;

        public static int Main(string[] args)
        {
            var app = args.Length > 0 ? args[0] : "patient";
            // The phone is in the product's time zone (UTC+8), for which the IM code converts its times.
            System.Environment.SetEnvironmentVariable("TZ", "Asia/Shanghai");
            TimeZoneInfo.ClearCachedData();
            // The IM service's stand-in runs with the server replacement (stubs/Ecsdk ECRelay).
            if (System.Environment.GetEnvironmentVariable("ECSDK_RELAY") == null)
                System.Environment.SetEnvironmentVariable("ECSDK_RELAY", System.Environment.GetEnvironmentVariable("POSTOP_SERVER"));
            var assembly = Assembly.Load(app == "doctor" ? "PostOp.Doctor" : "PostOp.Patient");
            var launcher = assembly.GetTypes().FirstOrDefault(t => typeof(Activity).IsAssignableFrom(t)
                && t.GetCustomAttribute<ActivityAttribute>() is ActivityAttribute a && a.MainLauncher);
            if (launcher == null)
            {
                Console.Error.WriteLine("no launcher activity in " + assembly.GetName().Name);
                return 1;
            }
            // The app killing its process ends the host's, as on the phone.
            Process.Kill = pid => System.Environment.Exit(0);
            Android.App.Application.Context.StartActivity(new Intent(Android.App.Application.Context, launcher));
            Settle(5000);
            Show();
            string line;
            while ((line = Console.ReadLine()) != null)
            {
                var parts = line.Trim().Split(new[] { ' ' }, 3);
                int n;
                if (parts[0] == "quit")
                    break;
                if (parts[0] == "tap" && parts.Length > 1 && int.TryParse(parts[1], out n) && n > 0 && n <= items.Count && items[n - 1].Tap != null)
                    OnMain(items[n - 1].Tap);
                else if (parts[0] == "type" && parts.Length > 2 && int.TryParse(parts[1], out n) && n > 0 && n <= items.Count && items[n - 1].Type != null)
                    OnMain(() => items[n - 1].Type(parts[2]));
                else if (parts[0] == "back")
                    OnMain(() => Activity.Current?.OnBackPressed());
                else if (parts[0] != "show")
                    Console.WriteLine("commands: show, tap N, type N TEXT, back, quit");
                Settle(1500);
                Show();
            }
            return 0;
        }

        static void OnMain(Action action)
        {
            var done = new ManualResetEventSlim();
            new Handler(Looper.MainLooper).Post(() => { try { action(); } finally { done.Set(); } });
            done.Wait();
        }

        /// <summary>
        /// Lets the app's posted and network work run before the screen is read.
        /// </summary>
        static void Settle(int ms)
        {
            Thread.Sleep(ms);
            OnMain(() => { });
        }

        static void Show()
        {
            OnMain(() =>
            {
                items.Clear();
                var dialog = Dialogs.Open.LastOrDefault();
                if (dialog != null)
                {
                    Console.WriteLine("== " + dialog.Title + " ==");
                    if (!string.IsNullOrEmpty(dialog.Message))
                        Console.WriteLine(dialog.Message);
                    if (dialog.IsPrompt)
                        Add("[entry] " + dialog.Text, null, text => dialog.Text = text);
                    for (var i = 0; i < dialog.Buttons.Count; i++)
                    {
                        var index = i;
                        Add("[button] " + dialog.Buttons[i], () => dialog.Answer(index));
                    }
                    return;
                }
                var native = Activity.Current;
                if (native != null && !(native is FormsApplicationActivity) && !(native is FormsAppCompatActivity) && native.ContentView != null)
                {
                    Console.WriteLine("== " + native.GetType().Name + " ==");
                    Native(native.ContentView);
                    return;
                }
                var page = CurrentPage(Xamarin.Forms.Application.Current?.MainPage);
                if (page == null)
                {
                    Console.WriteLine("(no page yet)");
                    return;
                }
                // A view laid over the page (a mask) is what the screen shows.
                var overlay = Masks(page).LastOrDefault();
                Console.WriteLine("== " + (page.Title ?? page.GetType().Name) + (overlay == null ? "" : " (overlay)") + " ==");
                Walk((Element)overlay ?? page);
            });
            for (var i = 0; i < items.Count; i++)
                Console.WriteLine((i + 1) + ". " + items[i].Text);
            Console.WriteLine();
        }

        static Page CurrentPage(Page page)
        {
            if (page == null)
                return null;
            // The modal stack is the application's, seen from every page: the top modal page
            // stands over the main page.
            return Shown(page.Navigation.ModalStack.LastOrDefault() ?? page);
        }

        static Page Shown(Page page)
        {
            if (page is NavigationPage navigation)
                return Shown(navigation.CurrentPage);
            if (page is MultiPage<Page> tabbed)
            {
                foreach (var tab in tabbed.Children)
                    Add("[tab] " + tab.Title + (tab == tabbed.CurrentPage ? " *" : ""), () => tabbed.CurrentPage = tab);
                return Shown(tabbed.CurrentPage);
            }
            return page;
        }

        static void Add(string text, Action tap = null, Action<string> type = null)
        {
            items.Add(new Item { Text = text, Tap = tap, Type = type });
            lastPicture = null;
        }

        static void Walk(Element element)
        {
            var visual = element as VisualElement;
            if (visual != null && !visual.IsVisible)
                return;
            var view = element as View;
            var tap = view?.GestureRecognizers.OfType<TapGestureRecognizer>().FirstOrDefault();
            if (tap != null)
                Add("[tap] " + string.Join(" ", Texts(view).DefaultIfEmpty(Picture(view))), () => Tapped(tap, view));
            switch (element)
            {
                case Label label when !string.IsNullOrEmpty(label.Text) && tap == null:
                    Add(label.Text);
                    break;
                case Image image:
                    lastPicture = (image.Source as FileImageSource)?.File;
                    break;
                case Button button when string.IsNullOrEmpty(button.Text) && button.ImageSource == null && button.Command == null:
                    return;
                case Button button:
                    // A button of no text is named by its picture, else by the picture laid under it.
                    Add("[button] " + (!string.IsNullOrEmpty(button.Text) ? button.Text : (button.ImageSource as FileImageSource)?.File ?? lastPicture), () => ((IButtonController)button).SendClicked());
                    return;
                case Entry entry:
                    Add("[entry] " + (entry.IsPassword ? new string('*', (entry.Text ?? "").Length) : entry.Text) + " (" + entry.Placeholder + ")",
                        () => entry.SendCompleted(), text => Typed(entry, () => entry.Text = text));
                    return;
                case Editor editor:
                    Add("[entry] " + editor.Text + " (" + editor.Placeholder + ")", null, text => Typed(editor, () => editor.Text = text));
                    return;
                case SearchBar search:
                    Add("[entry] " + search.Text + " (" + search.Placeholder + ")", () => search.OnSearchButtonPressed(), text => search.Text = text);
                    return;
                case Picker picker:
                    Add("[picker] " + (picker.SelectedIndex < 0 ? "" : picker.Items[picker.SelectedIndex]) + " (" + picker.Title + ")",
                        () => picker.SelectedIndex = picker.Items.Count == 0 ? -1 : (picker.SelectedIndex + 1) % picker.Items.Count);
                    return;
                case DatePicker date:
                    // The framework's picker bound by its NullableDate shows no date while its form holds none; a
                    // date is chosen in its dialog.
                    Add("[date] " + (date is Mirolor.XForms.Controls.DatePicker own && own.IsSet(Mirolor.XForms.Controls.DatePicker.NullableDateProperty)
                        && own.NullableDate == null ? "" : date.Date.ToString("yyyy-MM-dd")),
                        null, text => Typed(date, () => date.Date = DateTime.Parse(text)));
                    return;
                case Switch toggle:
                    Add("[switch] " + (toggle.IsToggled ? "on" : "off"), () => toggle.IsToggled = !toggle.IsToggled);
                    return;
                case XLabs.Forms.Controls.CalendarView calendar:
                    // A day chosen on the calendar, as on a date picker.
                    Add("[calendar] " + calendar.SelectedDate?.ToString("yyyy-MM-dd"), null, text => calendar.SelectedDate = DateTime.Parse(text));
                    return;
                case XLabs.Forms.Controls.HybridWebView web:
                    // Its address, or the one its renderer loaded (LoadFromContent's file:///android_asset/...).
                    Add("[web] " + (web.Source ?? web.Uri?.ToString() ?? (web.GetValue(Renderer) as XLabs.Forms.Controls.HybridWebViewRenderer)?.Control?.Url));
                    return;
                case View native when ((IElementController)native).LogicalChildren.Count == 0 && native.GetValue(Renderer) is IVisualElementRenderer renderer
                    && renderer.GetType().Assembly != typeof(IVisualElementRenderer).Assembly:
                    Native(renderer.ViewGroup);
                    return;
                case ListView list:
                    // A list's refresh command runs when the list is pulled down.
                    if (list.RefreshCommand != null)
                        Add("[pull] 下拉刷新", () => list.RefreshCommand.Execute(null));
                    if (list.HeaderElement != null)
                        Walk(list.HeaderElement);
                    ListItems(list);
                    return;
            }
            foreach (var child in ((IElementController)element).LogicalChildren.ToList())
                Walk(child);
        }

        static readonly BindableProperty Renderer = (BindableProperty)typeof(Platform).GetField("RendererProperty", BindingFlags.Static | BindingFlags.NonPublic).GetValue(null);

        /// <summary>
        /// Native views on screen (an app's own activity, the views its renderers made): texts,
        /// entries, buttons, check boxes, wheels, tappable views and the rows of lists and grids.
        /// </summary>
        static void Native(Android.Views.View view)
        {
            if (view.Visibility != Android.Views.ViewStates.Visible)
                return;
            // The screen's layout pass measures each view shown, at the screen's width (a panel
            // lays out its pages when measured).
            var display = Android.App.Application.Context.Resources.DisplayMetrics;
            view.Measure(Android.Views.View.MeasureSpec.MakeMeasureSpec(display.WidthPixels, Android.Views.MeasureSpecMode.Exactly),
                Android.Views.View.MeasureSpec.MakeMeasureSpec(display.HeightPixels, Android.Views.MeasureSpecMode.AtMost));
            switch (view)
            {
                case Android.Widget.EditText edit:
                    Add("[entry] " + edit.Text + " (" + edit.Hint + ")", null, text => edit.Text = text);
                    return;
                case Mirolor.XForms.Controls.WheelView wheel:
                    // A tap turns the wheel to its next item; typing chooses the item of that text.
                    Add("[wheel] " + string.Join(" ", NativeTexts(wheel).Skip(wheel.CurrentItem).Take(1)),
                        () => wheel.setCurrentItem((wheel.CurrentItem + 1) % Math.Max(1, wheel.ChildCount), true),
                        text => wheel.setCurrentItem(NativeTexts(wheel).ToList().IndexOf(text), true));
                    return;
                case Android.Widget.CheckBox box:
                    Add("[switch] " + (box.Checked ? "on" : "off"), () => box.Checked = !box.Checked);
                    return;
                case Android.Widget.Button button:
                    Add("[button] " + button.Text, () => button.PerformClick());
                    return;
                case Android.Widget.TextView text when !string.IsNullOrEmpty(text.Text):
                    Add(view.HasOnClickListeners ? "[tap] " + text.Text : text.Text, view.HasOnClickListeners ? () => view.PerformClick() : (Action)null);
                    return;
                case Android.Widget.AdapterView list:
                    // A row of a native list or grid (a gift, a picture) is tapped as an item of it.
                    for (var i = 0; i < list.ChildCount; i++)
                    {
                        var row = list.GetChildAt(i);
                        var position = ((list as Android.Widget.AbsListView)?.FirstVisiblePosition ?? 0) + i;
                        Add("[item] " + string.Join(" ", NativeTexts(row)), () => list.PerformItemClick(row, position, position));
                        Native(row);
                    }
                    return;
                case Android.Views.ViewGroup group:
                    for (var i = 0; i < group.ChildCount; i++)
                        Native(group.GetChildAt(i));
                    return;
            }
            // A picture that takes taps is named by its picture, else by its id.
            if (view.HasOnClickListeners)
                Add("[tap] " + (view.Tag != null ? System.IO.Path.GetFileName(view.Tag.ToString()) : IdName(view.Id) ?? view.GetType().Name), () => view.PerformClick());
        }

        static readonly MethodInfo rendererOf = typeof(Platform).GetMethod("GetRenderer", BindingFlags.Static | BindingFlags.NonPublic);

        /// <summary>
        /// Views the app laid natively over the page or one of its parents (IMaskService's popups):
        /// renderers in their view groups whose element belongs to no page.
        /// </summary>
        static IEnumerable<VisualElement> Masks(Element page)
        {
            for (var element = page; element != null; element = element.Parent)
            {
                var renderer = element is VisualElement visual ? rendererOf.Invoke(null, new object[] { visual }) as IVisualElementRenderer : null;
                for (var i = 0; renderer != null && i < renderer.ViewGroup.ChildCount; i++)
                    if (renderer.ViewGroup.GetChildAt(i) is IVisualElementRenderer child && child.Element.Parent == null && !(child.Element is Page))
                        yield return child.Element;
            }
        }

        /// <summary>
        /// A native view's name: its id's in the app's resources (a picture button has no text);
        /// null for an id the app does not name.
        /// </summary>
        static string IdName(int id)
        {
            var ids = Xamarin.Forms.Application.Current.GetType().Assembly.GetTypes().FirstOrDefault(t => t.FullName.EndsWith("Resource+Id"));
            return ids?.GetFields().FirstOrDefault(f => f.IsLiteral && (int)f.GetRawConstantValue() == id)?.Name;
        }

        static IEnumerable<string> Texts(Element element)
        {
            if (element is VisualElement visual && !visual.IsVisible)
                yield break;
            if (element is Label label && !string.IsNullOrEmpty(label.Text))
                yield return label.Text;
            foreach (var child in ((IElementController)element).LogicalChildren)
                foreach (var text in Texts(child))
                    yield return text;
        }

        static string Picture(Element element)
        {
            return element is Image image ? (image.Source as FileImageSource)?.File
                : ((IElementController)element).LogicalChildren.Select(Picture).FirstOrDefault(p => p != null);
        }

        /// <summary>
        /// Typing into a field as a user does: it gets the focus, the text, then loses the focus.
        /// </summary>
        static void Typed(VisualElement field, Action type)
        {
            ((IVisualElementController)field).SetValueFromRenderer(VisualElement.IsFocusedPropertyKey, true);
            type();
            ((IVisualElementController)field).SetValueFromRenderer(VisualElement.IsFocusedPropertyKey, false);
        }

        static void Tapped(TapGestureRecognizer tap, View view)
        {
            var send = typeof(TapGestureRecognizer).GetMethod("SendTapped", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            send.Invoke(tap, new object[] { view });
        }

        static IEnumerable<Android.Views.View> NativeViews(Android.Views.View view)
        {
            if (view.Visibility != Android.Views.ViewStates.Visible)
                yield break;
            yield return view;
            if (view is Android.Views.ViewGroup group)
                for (var i = 0; i < group.ChildCount; i++)
                    foreach (var child in NativeViews(group.GetChildAt(i)))
                        yield return child;
        }

        static IEnumerable<string> NativeTexts(Android.Views.View view)
        {
            return NativeViews(view).OfType<Android.Widget.TextView>().Where(t => !(t is Android.Widget.Button)).Select(t => t.Text).Where(t => !string.IsNullOrEmpty(t));
        }

        static View Tappable(View view)
        {
            return Descendants(view).OfType<View>().FirstOrDefault(v => v.GestureRecognizers.OfType<TapGestureRecognizer>().Any());
        }

        static IEnumerable<Element> Descendants(Element element)
        {
            if (element == null)
                yield break;
            yield return element;
            foreach (var child in ((IElementController)element).LogicalChildren)
                foreach (var descendant in Descendants(child))
                    yield return descendant;
        }

        static void ListItems(ListView list)
        {
            if (list.ItemsSource == null)
                return;
            var groups = list.IsGroupingEnabled ? list.ItemsSource.Cast<object>().ToList() : new List<object> { list.ItemsSource };
            for (var g = 0; g < groups.Count; g++)
            {
                var index = 0;
                // The list's own rows: cells made from its template, in the list and bound to their items.
                var templated = ((ITemplatedItemsView<Cell>)list).TemplatedItems;
                var rows = list.IsGroupingEnabled ? templated.GetGroup(g) : templated;
                foreach (var item in (IEnumerable)groups[g])
                {
                    var cell = index < rows.Count ? rows[index] : null;
                    var text = item.ToString();
                    if (cell != null)
                    {
                        text = cell is TextCell textCell ? textCell.Text + " " + textCell.Detail
                            : cell is ViewCell viewCell ? string.Join(" ", Texts(viewCell.View)) : text;
                        if (string.IsNullOrWhiteSpace(text) && cell is ViewCell)
                        {
                            // A cell drawn by its own native renderer: its row's texts, and each
                            // clickable view in it.
                            var native = CellFactory.GetCell(cell, null, null, Android.App.Application.Context, list);
                            Add("[item] " + string.Join(" ", NativeTexts(native)), () => native.PerformClick());
                            foreach (var clickable in NativeViews(native).Skip(1).Where(v => v.Clickable))
                                Add("[tap] " + string.Join(" ", NativeTexts(clickable)), () => clickable.PerformClick());
                            index++;
                            continue;
                        }
                    }
                    int group = g, row = index++;
                    Add("[item] " + text, () =>
                    {
                        // The row as the list holds it when tapped: a list refreshed since the screen
                        // was read has new rows in it (with their parents), and the old ones left it.
                        var tapped = row < rows.Count ? rows[row] : cell;
                        // A tap on the row lands on the outermost view of the cell that takes taps.
                        var view = Tappable((tapped as ViewCell)?.View);
                        list.SelectedItem = tapped?.BindingContext ?? item;
                        list.NotifyRowTapped(list.IsGroupingEnabled ? group : 0, row, tapped);
                        if (view != null)
                            Tapped(view.GestureRecognizers.OfType<TapGestureRecognizer>().First(), view);
                    });
                    // The row's own buttons.
                    foreach (var button in Descendants((cell as ViewCell)?.View).OfType<Button>().Where(b => b.IsVisible && !string.IsNullOrEmpty(b.Text)))
                        Add("  [button] " + button.Text, () => ((IButtonController)button).SendClicked());
                    // The row's long-press menu (its context actions): a tap runs the item.
                    foreach (var action in cell?.ContextActions ?? Enumerable.Empty<MenuItem>())
                        Add("  [menu] " + action.Text, () => ((IMenuItemController)action).Activate());
                }
            }
        }
    }
}
