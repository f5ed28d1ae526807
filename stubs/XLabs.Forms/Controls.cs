// Stand-in for XLabs.Forms (not served): the Xamarin.Forms controls the code uses, with the members
// it calls. The native side of each (drawing, the browser, the camera) is the platform renderer's.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json;
using Xamarin.Forms;
using XLabs.Enums;

namespace XLabs.Forms.Controls
{
    /// <summary>
    /// A web view with a script bridge: the page calls back into named callbacks, and the app calls
    /// functions in the page. The renderer loads what LoadContentRequested and
    /// JavaScriptLoadRequested ask for, and raises LoadFinished and the callbacks.
    /// </summary>
    public class HybridWebView : View
    {
        public static readonly BindableProperty UriProperty = BindableProperty.Create("Uri", typeof(Uri), typeof(HybridWebView), null);

        public static readonly BindableProperty SourceProperty = BindableProperty.Create("Source", typeof(string), typeof(HybridWebView), null);

        readonly Dictionary<string, Action<string>> callbacks = new Dictionary<string, Action<string>>();

        public Uri Uri
        {
            get { return (Uri)GetValue(UriProperty); }
            set { SetValue(UriProperty, value); }
        }

        public string Source
        {
            get { return (string)GetValue(SourceProperty); }
            set { SetValue(SourceProperty, value); }
        }

        public EventHandler LoadFinished;

        public event EventHandler<string> LoadContentRequested;

        public event EventHandler<string> JavaScriptLoadRequested;

        public void RegisterCallback(string name, Action<string> action)
        {
            callbacks[name] = action;
        }

        public bool RemoveCallback(string name)
        {
            return callbacks.Remove(name);
        }

        public bool TryGetAction(string name, out Action<string> action)
        {
            return callbacks.TryGetValue(name, out action);
        }

        /// <summary>
        /// Loads a file of the app's content (for example "Html/slider/slider.html").
        /// </summary>
        public void LoadFromContent(string contentFullName)
        {
            LoadContentRequested?.Invoke(this, contentFullName);
        }

        public void InjectJavaScript(string script)
        {
            JavaScriptLoadRequested?.Invoke(this, script);
        }

        /// <summary>
        /// Calls funcName in the page with the parameters written as JSON: ("f", 2, "a") runs f(2,"a").
        /// </summary>
        public void CallJsFunction(string funcName, params object[] parameters)
        {
            var args = string.Join(",", (parameters ?? new object[0]).Select(p => JsonConvert.SerializeObject(p)));
            InjectJavaScript(funcName + "(" + args + ");");
        }

        public void OnLoadFinished(object sender, EventArgs e)
        {
            LoadFinished?.Invoke(this, e);
        }
    }

    public class ExtendedEntry : Entry
    {
        public static readonly BindableProperty HasBorderProperty = BindableProperty.Create("HasBorder", typeof(bool), typeof(ExtendedEntry), true);

        public bool HasBorder
        {
            get { return (bool)GetValue(HasBorderProperty); }
            set { SetValue(HasBorderProperty, value); }
        }

        /// <summary>
        /// The text's font: its size and attributes go to the entry.
        /// </summary>
        public Font Font
        {
            get { return Font.SystemFontOfSize(FontSize, FontAttributes); }
            set
            {
                FontSize = value.FontSize;
                FontAttributes = value.FontAttributes;
            }
        }
    }

    /// <summary>
    /// A tabbed page whose tabs can show badges, one text per tab in tab order.
    /// </summary>
    public class ExtendedTabbedPage : TabbedPage
    {
        public static readonly BindableProperty BadgesProperty = BindableProperty.Create("Badges", typeof(List<string>), typeof(ExtendedTabbedPage), null);

        public List<string> Badges
        {
            get { return (List<string>)GetValue(BadgesProperty); }
            set { SetValue(BadgesProperty, value); }
        }
    }

    /// <summary>
    /// A button showing an image beside or above its text.
    /// </summary>
    public class ImageButton : Button
    {
        public static readonly BindableProperty SourceProperty = BindableProperty.Create("Source", typeof(ImageSource), typeof(ImageButton), null);

        public static readonly BindableProperty ImageWidthRequestProperty = BindableProperty.Create("ImageWidthRequest", typeof(int), typeof(ImageButton), 0);

        public static readonly BindableProperty ImageHeightRequestProperty = BindableProperty.Create("ImageHeightRequest", typeof(int), typeof(ImageButton), 0);

        public static readonly BindableProperty OrientationProperty = BindableProperty.Create("Orientation", typeof(ImageOrientation), typeof(ImageButton), ImageOrientation.ImageToLeft);

        [TypeConverter(typeof(ImageSourceConverter))]
        public ImageSource Source
        {
            get { return (ImageSource)GetValue(SourceProperty); }
            set { SetValue(SourceProperty, value); }
        }

        public int ImageWidthRequest
        {
            get { return (int)GetValue(ImageWidthRequestProperty); }
            set { SetValue(ImageWidthRequestProperty, value); }
        }

        public int ImageHeightRequest
        {
            get { return (int)GetValue(ImageHeightRequestProperty); }
            set { SetValue(ImageHeightRequestProperty, value); }
        }

        public ImageOrientation Orientation
        {
            get { return (ImageOrientation)GetValue(OrientationProperty); }
            set { SetValue(OrientationProperty, value); }
        }
    }

    /// <summary>
    /// A stack that shows one view per item of ItemsSource, made from ItemTemplate and bound to the
    /// item.
    /// </summary>
    public class RepeaterView<T> : StackLayout
    {
        public static readonly BindableProperty ItemsSourceProperty = BindableProperty.Create("ItemsSource", typeof(IEnumerable<T>), typeof(RepeaterView<T>), null,
            propertyChanged: (b, o, n) => ((RepeaterView<T>)b).Fill());

        public static readonly BindableProperty ItemTemplateProperty = BindableProperty.Create("ItemTemplate", typeof(DataTemplate), typeof(RepeaterView<T>), null,
            propertyChanged: (b, o, n) => ((RepeaterView<T>)b).Fill());

        public IEnumerable<T> ItemsSource
        {
            get { return (IEnumerable<T>)GetValue(ItemsSourceProperty); }
            set { SetValue(ItemsSourceProperty, value); }
        }

        public DataTemplate ItemTemplate
        {
            get { return (DataTemplate)GetValue(ItemTemplateProperty); }
            set { SetValue(ItemTemplateProperty, value); }
        }

        /// <summary>
        /// Run with the item when its view is tapped.
        /// </summary>
        public System.Windows.Input.ICommand ItemClickCommand { get; set; }

        void Fill()
        {
            Children.Clear();
            if (ItemsSource == null || ItemTemplate == null) return;
            foreach (var item in ItemsSource)
            {
                var content = ItemTemplate.CreateContent();
                var view = content is ViewCell ? ((ViewCell)content).View : content as View;
                if (view == null) continue;
                view.BindingContext = item;
                var tapped = item;
                view.GestureRecognizers.Add(new TapGestureRecognizer((v, e) =>
                {
                    if (ItemClickCommand != null)
                        ItemClickCommand.Execute(tapped);
                }));
                Children.Add(view);
            }
        }
    }

    /// <summary>
    /// The camera preview; the picture itself comes from the platform renderer.
    /// </summary>
    public class CameraView : View
    {
    }

    public class ExtendedContentView : ContentView
    {
    }

    public class WebImage : Image
    {
    }
}
