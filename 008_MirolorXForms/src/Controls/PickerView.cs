/*
 * Carries the state of a one- or two-wheel picker between a page and a renderer. The page binds
 * the lists and the defaults, and each choice is written back through List1SelectValue and
 * List2SelectValue. Those methods only set Selected1 and Selected2, which are two-way by default,
 * so the choice flows on to whatever they are bound to. No property has a change callback, and
 * nothing here checks that a selection belongs to its list.
 */
using System.Collections;
using Xamarin.Forms;

namespace Mirolor.XForms.Controls
{
    /// <summary>
    /// One or two wheels of choices: List1 (and List2 when DefaultDisplayCount is 2). The renderer
    /// turns the wheel to Selected (else DefaultValue) and reports each turn through
    /// List1SelectValue/List2SelectValue, which set Selected1/Selected2.
    /// </summary>
    public class PickerView : View
    {
        /// <summary>
        /// A non-generic IList, so entries of any type can be bound; the default is null, meaning
        /// no entries.
        /// </summary>
        public static readonly BindableProperty List1Property = BindableProperty.Create("List1", typeof(IList), typeof(PickerView), null);

        public static readonly BindableProperty List2Property = BindableProperty.Create("List2", typeof(IList), typeof(PickerView), null);

        /// <summary>
        /// Defaults to 1, which means a single wheel.
        /// </summary>
        public static readonly BindableProperty DefaultDisplayCountProperty = BindableProperty.Create("DefaultDisplayCount", typeof(int), typeof(PickerView), 1);

        /// <summary>
        /// Two-way by default, so a value set here, for example by List1SelectValue, reaches the
        /// bound source without the binding naming a mode. Null means nothing has been chosen yet.
        /// </summary>
        public static readonly BindableProperty Selected1Property = BindableProperty.Create("Selected1", typeof(object), typeof(PickerView), null, BindingMode.TwoWay);

        public static readonly BindableProperty Selected2Property = BindableProperty.Create("Selected2", typeof(object), typeof(PickerView), null, BindingMode.TwoWay);

        /// <summary>
        /// Gives where the wheel stands while Selected1 is null. Like the selections, it is an
        /// object and is not checked against List1.
        /// </summary>
        public static readonly BindableProperty DefaultValue1Property = BindableProperty.Create("DefaultValue1", typeof(object), typeof(PickerView), null);

        public static readonly BindableProperty DefaultValue2Property = BindableProperty.Create("DefaultValue2", typeof(object), typeof(PickerView), null);

        public IList List1
        {
            get { return (IList)GetValue(List1Property); }
            set { SetValue(List1Property, value); }
        }

        public IList List2
        {
            get { return (IList)GetValue(List2Property); }
            set { SetValue(List2Property, value); }
        }

        public int DefaultDisplayCount
        {
            get { return (int)GetValue(DefaultDisplayCountProperty); }
            set { SetValue(DefaultDisplayCountProperty, value); }
        }

        public object Selected1
        {
            get { return GetValue(Selected1Property); }
            set { SetValue(Selected1Property, value); }
        }

        public object Selected2
        {
            get { return GetValue(Selected2Property); }
            set { SetValue(Selected2Property, value); }
        }

        public object DefaultValue1
        {
            get { return GetValue(DefaultValue1Property); }
            set { SetValue(DefaultValue1Property, value); }
        }

        public object DefaultValue2
        {
            get { return GetValue(DefaultValue2Property); }
            set { SetValue(DefaultValue2Property, value); }
        }

        /// <summary>
        /// Goes through the property setter, so a value equal to the current one raises no change
        /// notice.
        /// </summary>
        public void List1SelectValue(object value)
        {
            Selected1 = value;
        }

        /// <summary>
        /// Works like List1SelectValue for the second wheel, and it still sets Selected2 even when
        /// DefaultDisplayCount is 1.
        /// </summary>
        public void List2SelectValue(object value)
        {
            Selected2 = value;
        }
    }
}
