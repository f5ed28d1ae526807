using System;
using System.Diagnostics;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;

using Xamarin.Forms;

namespace Mirolor.XForms.Controls
{
    public class MultiPicker : View
    {
        public static readonly BindableProperty TitleProperty = BindableProperty.Create(
            "Title", typeof(string), typeof(Picker), default(string), BindingMode.TwoWay);
        /// <summary>
        /// The property registers under the name "SelectedIndex" and holds one index per column.
        /// Coercion runs before the change callback, so SelectedIndexChanged always sees the
        /// coerced collection.
        /// </summary>
        public static readonly BindableProperty SelectedIndex1Property = BindableProperty.Create(
            "SelectedIndex", typeof(ObservableCollection<int>), typeof(Picker), null, BindingMode.OneWay, null,
            (bindable, oldvalue, newvalue) =>
            {
                var handler = ((MultiPicker)bindable).SelectedIndexChanged;
                if (handler != null)
                    handler(bindable, EventArgs.Empty);
            }, null, CoerceSelectedIndex);


        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        List<List<string>> items;

        #region Constructors
        public MultiPicker()
        {
            Items = new List<List<string>>();
        }
        #endregion

        #region Properties
        /// <summary>
        /// Each inner list is one column of the picker. The setter is private: the list is made
        /// empty with the picker, and columns are added to it.
        /// </summary>
        public List<List<string>> Items
        {
            get {
                return items;
            }
            private set {
                if (items == value)
                    return;

                items = value;
                OnPropertyChanged("Items");
            }
        }

        
        public ObservableCollection<int> SelectedIndex
        {
            get {
                return (ObservableCollection<int>)GetValue(SelectedIndex1Property);
            }
            set {
                // This is a reference comparison, so assigning a different collection with equal
                // contents still goes through.
                if (SelectedIndex == value)
                    return;

                SetValue(SelectedIndex1Property, value);
                OnPropertyChanged("SelectedIndex");
            }
        }


        public string Title
        {
            get {
                return (string)GetValue(TitleProperty);
            }
            set {
                if (string.Equals(Title, value, StringComparison.Ordinal))
                    return;

                SetValue(TitleProperty, value);
                OnPropertyChanged("Title");
            }
        }

        /// <summary>
        /// Change notification is raised by hand because this field is not a bindable property.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        string format;
        /// <summary>
        /// Gets or sets the name of the keleton spec format style.
        /// <para>没有使用</para>
        /// </summary>
        /// <value>The name of the keleton spec format style.</value>
        public string Format
        {
            get { return format; }
            set {
                if (string.Equals(format, value, StringComparison.Ordinal))
                    return;

                format = value;
                OnPropertyChanged("Format");
            }
        }


        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        string val;
        /// <summary>
        /// 值(Tag)
        /// </summary>
        public string Value
        {
            get { return val; }
            set {
                if (string.Equals(val, value, StringComparison.Ordinal))
                    return;

                val = value;
                OnPropertyChanged("Value");
            }
        }
        #endregion

        #region Methods
        /// <summary>
        /// Builds one index per column of Items; value needs at least
        /// Items.Count entries. A null column gets -1, and other indexes are clamped to
        /// -1..count-1. For a 3-item column, 5 becomes 2 and -4 becomes -1. An empty column always
        /// yields -1.
        /// </summary>
        static object CoerceSelectedIndex(BindableObject bindable, object value)
        {
            var picker = (MultiPicker)bindable;
            var ret = new List<int>();

            for (int i = 0, count = picker.Items.Count; i < count; i++)
            {
                var innerItems = picker.Items[i];

                ret.Add(innerItems == null ? -1 : ((IList<int>)value)[i].Clamp(-1, innerItems.Count - 1));
            }
            // Returns a new collection, so the stored value is never the instance the caller
            // passed.
            return new ObservableCollection<int>(ret);
        }
        #endregion

        #region Events
        public event EventHandler SelectedIndexChanged;
        #endregion
    }

    static class NumericExtensions
    {
        public static double Clamp(this double self, double min, double max)
        {
            return Math.Min(max, Math.Max(self, min));
        }

        /// <summary>
        /// Works when min &lt;= max. If min &gt; max, the result is max.
        /// </summary>
        public static int Clamp(this int self, int min, int max)
        {
            return Math.Min(max, Math.Max(self, min));
        }
    }
}
