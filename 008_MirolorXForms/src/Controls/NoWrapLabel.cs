/*
 * A StackLayout that shows Text as one Label inside a horizontal ScrollView, so long text scrolls
 * sideways instead of wrapping. The OnPropertyChanged override dispatches changes: a Text change
 * makes Layout discard and rebuild the child tree, while changes to alignment, font size, colors
 * or Command go to SetChildrenStyle, which updates the existing label in place. While Text is null
 * or empty there are no children, so style changes have no visible effect until then. Layout
 * copies the current style values when it builds the label, so those changes still apply.
 */
using System;
using System.Windows.Input;
using Xamarin.Forms;

namespace Mirolor.XForms.Controls
{
    public class NoWrapLabel : StackLayout
    {
        /// <summary>
        /// Runs with a null parameter when the label is tapped; the tap handler is attached only if
        /// a command is set.
        /// </summary>
        public static readonly BindableProperty CommandProperty = BindableProperty.Create<NoWrapLabel, ICommand>(p => p.Command, null);

        public static readonly BindableProperty TextProperty = BindableProperty.Create<NoWrapLabel, string>(p => p.Text, default(string));

        public static readonly BindableProperty YAlignProperty = BindableProperty.Create<NoWrapLabel, TextAlignment>(p => p.YAlign, TextAlignment.Center);

        public static readonly BindableProperty XAlignProperty = BindableProperty.Create<NoWrapLabel, TextAlignment>(p => p.XAlign, TextAlignment.Center);

        /// <summary>
        /// Default font size is 14.
        /// </summary>
        public static readonly BindableProperty FontSizeProperty = BindableProperty.Create<NoWrapLabel, double>(p => p.FontSize, 14d);

        public static readonly BindableProperty TextColorProperty = BindableProperty.Create<NoWrapLabel, Color>(p => p.TextColor, Color.Black);

        public NoWrapLabel()
        {
            // Zero spacing and vertical stacking leave the single scroll child with no gap around
            // it.
            Orientation = StackOrientation.Vertical;
            Spacing = 0;
        }

        public ICommand Command
        {
            get { return (ICommand)GetValue(CommandProperty); }
            set
            {
                if (Command == value)
                {
                    return;
                }
                SetValue(CommandProperty, value);
                OnPropertyChanged();
            }
        }

        public string Text
        {
            get { return (string)GetValue(TextProperty); }
            set
            {
                // Ordinal comparison treats null and "" as different. Setting "" after null
                // therefore still reaches Layout, which then clears the children.
                if (string.Equals(Text, value, StringComparison.Ordinal))
                {
                    return;
                }
                SetValue(TextProperty, value);
                OnPropertyChanged();
            }
        }

        public TextAlignment YAlign
        {
            get { return (TextAlignment)GetValue(YAlignProperty); }
            set
            {
                if (YAlign == value)
                {
                    return;
                }
                SetValue(YAlignProperty, value);
                OnPropertyChanged();
            }
        }

        public TextAlignment XAlign
        {
            get { return (TextAlignment)GetValue(XAlignProperty); }
            set
            {
                if (XAlign == value)
                {
                    return;
                }
                SetValue(XAlignProperty, value);
                OnPropertyChanged();
            }
        }

        public double FontSize
        {
            get { return (double)GetValue(FontSizeProperty); }
            set
            {
                if (FontSize == value)
                {
                    return;
                }
                SetValue(FontSizeProperty, value);
                OnPropertyChanged();
            }
        }

        public Color TextColor
        {
            get { return (Color)GetValue(TextColorProperty); }
            set
            {
                if (TextColor == value)
                {
                    return;
                }
                SetValue(TextColorProperty, value);
                // Applies the new color to an already built label right away.
                SetChildrenStyle();
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// Adds nothing to the base layout pass.
        /// </summary>
        protected override void LayoutChildren(double x, double y, double width, double height)
        {
            base.LayoutChildren(x, y, width, height);
        }

        private void Layout()
        {
            // Null or empty Text removes the existing children and builds nothing.
            if (string.IsNullOrEmpty(Text))
            {
                Children.Clear();
                return;
            }
            Children.Clear();
            // A horizontal scroll gives the label unbounded width, so the text stays on one line.
            var scroll = new ScrollView() { Orientation = ScrollOrientation.Horizontal };
            var lbl = new Label() { Text = this.Text, YAlign = this.YAlign, XAlign = this.XAlign, FontSize = FontSize, TextColor = TextColor, BackgroundColor = this.BackgroundColor };
            if (Command != null)
            {
                // Command is read when the tap happens, so the handler uses the command current at
                // that moment. CanExecute is never consulted.
                lbl.GestureRecognizers.Add(new TapGestureRecognizer((obj) =>
                {
                    Command.Execute(null);
                }));
            }
            scroll.Content = lbl;
            Children.Add(scroll);
        }

        /// <summary>
        /// Expects Children[0] to be a ScrollView whose content is a Label, which is the shape
        /// Layout builds. Any other shape is silently skipped. The label's Text is not touched
        /// here.
        /// </summary>
        private void SetChildrenStyle()
        {
            if (Children.Count > 0)
            {
                var scroll = Children[0] as ScrollView;
                if (scroll != null)
                {
                    var lbl = scroll.Content as Label;
                    if (lbl != null)
                    {
                        lbl.YAlign = this.YAlign;
                        lbl.XAlign = this.XAlign;
                        lbl.FontSize = this.FontSize;
                        lbl.TextColor = this.TextColor;
                        lbl.BackgroundColor = this.BackgroundColor;

                        // Clearing first keeps tap handlers from stacking. Without it, three
                        // Command changes would leave three recognizers, and one tap would execute
                        // three times.
                        lbl.GestureRecognizers.Clear();
                        if (Command != null)
                        {
                            lbl.GestureRecognizers.Add(new TapGestureRecognizer((obj) =>
                            {
                                Command.Execute(null);
                            }));
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Reached for both setter calls and binding updates, so every change goes through this
        /// single dispatch point.
        /// </summary>
        protected override void OnPropertyChanged([System.Runtime.CompilerServices.CallerMemberName] string propertyName = null)
        {
            base.OnPropertyChanged(propertyName);

            if (propertyName == TextProperty.PropertyName)
            {
                Layout();
            }
            else if (propertyName == XAlignProperty.PropertyName || propertyName == YAlignProperty.PropertyName || propertyName == TextColorProperty.PropertyName
               || propertyName == FontSizeProperty.PropertyName || propertyName == BackgroundColorProperty.PropertyName
               || propertyName == CommandProperty.PropertyName)
            {
                SetChildrenStyle();
            }
        }
    }
}
