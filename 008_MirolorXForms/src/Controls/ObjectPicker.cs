/*
 * Holds the state of a picker whose choices are plain strings. Every property is a stored bindable
 * value with no change callback, so nothing here draws or validates anything, and whatever reads
 * these values must also listen for their changes. SelectedIndex is the one value meant to flow
 * back out, because it is two-way by default.
 */
using System.Collections.ObjectModel;
using Xamarin.Forms;

namespace Mirolor.XForms.Controls
{
    /// <summary>
    /// A picker of one of its Items, shown as a text field with Title as placeholder; the platform
    /// renderer opens the list (at PickerItemFontSize) and sets SelectedIndex (-1: none).
    /// </summary>
    public class ObjectPicker : View
    {
        /// <summary>
        /// The default is null, which means no placeholder text.
        /// </summary>
        public static readonly BindableProperty TitleProperty = BindableProperty.Create("Title", typeof(string), typeof(ObjectPicker), null);

        /// <summary>
        /// Two-way by default, so an index written here reaches a bound source without the binding
        /// naming a mode. The value -1 stands for no selection, and nothing here checks that a
        /// value lies within Items.
        /// </summary>
        public static readonly BindableProperty SelectedIndexProperty = BindableProperty.Create("SelectedIndex", typeof(int), typeof(ObjectPicker), -1, BindingMode.TwoWay);

        public static readonly BindableProperty FontProperty = BindableProperty.Create("Font", typeof(Font), typeof(ObjectPicker), default(Font));

        public static readonly BindableProperty XAlignProperty = BindableProperty.Create("XAlign", typeof(TextAlignment), typeof(ObjectPicker), TextAlignment.Start);

        /// <summary>
        /// Defaults to true, so a border is asked for unless it is turned off.
        /// </summary>
        public static readonly BindableProperty HasBorderProperty = BindableProperty.Create("HasBorder", typeof(bool), typeof(ObjectPicker), true);

        public static readonly BindableProperty PlaceholderTextColorProperty = BindableProperty.Create("PlaceholderTextColor", typeof(Color), typeof(ObjectPicker), Color.Default);

        /// <summary>
        /// Sets the size of the entries in the opened list, separately from Font.
        /// </summary>
        public static readonly BindableProperty PickerItemFontSizeProperty = BindableProperty.Create("PickerItemFontSize", typeof(double), typeof(ObjectPicker), 18d);

        public ObjectPicker()
        {
            // Created once here; with the private setter, the same collection lasts for the
            // picker's lifetime. Callers change the choices by adding and removing entries, and
            // observers can follow those changes through CollectionChanged.
            Items = new ObservableCollection<string>();
        }

        public ObservableCollection<string> Items { get; private set; }

        public string Title
        {
            get { return (string)GetValue(TitleProperty); }
            set { SetValue(TitleProperty, value); }
        }

        /// <summary>
        /// Changing Items does not adjust this value, so after entries are removed it can point
        /// past the end of the list.
        /// </summary>
        public int SelectedIndex
        {
            get { return (int)GetValue(SelectedIndexProperty); }
            set { SetValue(SelectedIndexProperty, value); }
        }

        public Font Font
        {
            get { return (Font)GetValue(FontProperty); }
            set { SetValue(FontProperty, value); }
        }

        public TextAlignment XAlign
        {
            get { return (TextAlignment)GetValue(XAlignProperty); }
            set { SetValue(XAlignProperty, value); }
        }

        public bool HasBorder
        {
            get { return (bool)GetValue(HasBorderProperty); }
            set { SetValue(HasBorderProperty, value); }
        }

        public Color PlaceholderTextColor
        {
            get { return (Color)GetValue(PlaceholderTextColorProperty); }
            set { SetValue(PlaceholderTextColorProperty, value); }
        }

        public double PickerItemFontSize
        {
            get { return (double)GetValue(PickerItemFontSizeProperty); }
            set { SetValue(PickerItemFontSizeProperty, value); }
        }
    }
}
