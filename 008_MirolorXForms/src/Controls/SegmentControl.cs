/*
 * Keeps a horizontal stack of buttons and a selected index. Any change of tint, selection or
 * number of segments repaints every button: the selected one is filled with the tint and the rest
 * are outlined. A tap turns the button's position into SelectedSegment, whose setter repaints and
 * then raises SelectedSegmentChanged.
 */
using System;
using Xamarin.Forms;

namespace Mirolor.XForms.Controls
{
    /// <summary>
    /// A row of segment buttons, one selected at a time: the page adds the segments in order and
    /// hears SelectedSegmentChanged with the index of the one the user tapped.
    /// </summary>
    public class SegmentControl : ContentView
    {
        /// <summary>
        /// The callback repaints every button at once, so a new tint also shows on segments that
        /// already exist.
        /// </summary>
        public static readonly BindableProperty TintColorProperty = BindableProperty.Create("TintColor", typeof(Color), typeof(SegmentControl), Color.FromHex("e9546b"),
            propertyChanged: (b, o, n) => ((SegmentControl)b).UpdateButtons());

        readonly StackLayout stack = new StackLayout { Orientation = StackOrientation.Horizontal, Spacing = 0 };
        /// <summary>
        /// Starts at 0, so the first segment added is shown as selected, and tapping it raises no
        /// event.
        /// </summary>
        int selectedSegment;

        public SegmentControl()
        {
            Content = stack;
        }

        public event EventHandler<int> SelectedSegmentChanged;

        public Color TintColor
        {
            get { return (Color)GetValue(TintColorProperty); }
            set { SetValue(TintColorProperty, value); }
        }

        public int SelectedSegment
        {
            get { return selectedSegment; }
            set
            {
                // Setting the same index again neither repaints nor raises the event.
                if (selectedSegment == value)
                    return;
                selectedSegment = value;
                // Repainting happens before the event, so handlers already see the new colors.
                // There is no range check: setting 5 with three segments leaves all three looking
                // unselected.
                UpdateButtons();
                SelectedSegmentChanged?.Invoke(this, value);
            }
        }

        public void AddSegment(string text)
        {
            var button = new Button { Text = text, HorizontalOptions = LayoutOptions.FillAndExpand, BorderWidth = 1 };
            // The index is looked up at tap time, so it is the button's current position; with
            // segments A, B and C, tapping C sets 2.
            button.Clicked += (s, e) => SelectedSegment = stack.Children.IndexOf(button);
            stack.Children.Add(button);
            UpdateButtons();
        }

        void UpdateButtons()
        {
            for (int i = 0; i < stack.Children.Count; i++)
            {
                // The cast holds because AddSegment is the only place that adds children to the
                // stack.
                var button = (Button)stack.Children[i];
                button.BorderColor = TintColor;
                button.BackgroundColor = i == selectedSegment ? TintColor : Color.White;
                button.TextColor = i == selectedSegment ? Color.White : TintColor;
            }
        }
    }
}
