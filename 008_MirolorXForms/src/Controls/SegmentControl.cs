using System;
using System.Collections.Generic;
using Xamarin.Forms;

namespace Mirolor.XForms.Controls
{
    /// <summary>
    /// A row of segments, one button per title added; the selected one is shown bold. Choosing a
    /// segment (or setting SelectedSegment to another index) raises SelectedSegmentChanged with the
    /// new index.
    /// </summary>
    public class SegmentControl : ContentView
    {
        public static readonly BindableProperty SelectedSegmentProperty = BindableProperty.Create("SelectedSegment", typeof(int), typeof(SegmentControl), 0,
            propertyChanged: (b, o, n) => ((SegmentControl)b).OnSelectedSegmentChanged((int)n));

        readonly StackLayout layout = new StackLayout { Orientation = StackOrientation.Horizontal, Spacing = 0 };
        readonly List<Button> buttons = new List<Button>();

        public event EventHandler<int> SelectedSegmentChanged;

        public SegmentControl()
        {
            Content = layout;
        }

        public int SelectedSegment
        {
            get { return (int)GetValue(SelectedSegmentProperty); }
            set { SetValue(SelectedSegmentProperty, value); }
        }

        public void AddSegment(string title)
        {
            var index = buttons.Count;
            var button = new Button { Text = title, HorizontalOptions = LayoutOptions.FillAndExpand };
            button.Clicked += (sender, e) => SelectedSegment = index;
            buttons.Add(button);
            layout.Children.Add(button);
            ShowSelected();
        }

        void OnSelectedSegmentChanged(int index)
        {
            ShowSelected();
            var handler = SelectedSegmentChanged;
            if (handler != null)
                handler(this, index);
        }

        void ShowSelected()
        {
            for (int i = 0; i < buttons.Count; i++)
                buttons[i].FontAttributes = i == SelectedSegment ? FontAttributes.Bold : FontAttributes.None;
        }
    }
}
