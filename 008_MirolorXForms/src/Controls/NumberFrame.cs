/*
 * Shows an integer in a centered label inside a frame. Each bindable property's callback copies
 * its new value onto InnerLabel, which the constructor builds and sets as the frame's content. The
 * callbacks fire only when a value changes, so a default reaches the label only where the
 * constructor copies it.
 */
using Xamarin.Forms;

namespace Mirolor.XForms.Controls
{
    /// <summary>
    /// A rounded badge showing Number in its InnerLabel, in TextColor at FontSize.
    /// </summary>
    public class NumberFrame : ExtFrame
    {
        /// <summary>
        /// The callback runs only when the value changes, so with the default of 0 the label has no
        /// text until Number is set to another value; setting 12 then shows 12.
        /// </summary>
        public static readonly BindableProperty NumberProperty = BindableProperty.Create("Number", typeof(int), typeof(NumberFrame), 0,
            propertyChanged: (b, o, n) => ((NumberFrame)b).InnerLabel.Text = n.ToString());

        /// <summary>
        /// Leaving the default of 12 never fires this callback, so the constructor copies that
        /// value onto the label instead.
        /// </summary>
        public static readonly BindableProperty FontSizeProperty = BindableProperty.Create("FontSize", typeof(double), typeof(NumberFrame), 12d,
            propertyChanged: (b, o, n) => ((NumberFrame)b).InnerLabel.FontSize = (double)n);

        /// <summary>
        /// Until TextColor is set to something other than Color.Default, the label keeps its own
        /// default color.
        /// </summary>
        public static readonly BindableProperty TextColorProperty = BindableProperty.Create("TextColor", typeof(Color), typeof(NumberFrame), Color.Default,
            propertyChanged: (b, o, n) => ((NumberFrame)b).InnerLabel.TextColor = (Color)n);

        /// <summary>
        /// This property has no change callback, so nothing in this class reacts to it; the value
        /// is only stored for whatever reads it.
        /// </summary>
        public static readonly BindableProperty BorderWidthProperty = BindableProperty.Create("BorderWidth", typeof(float), typeof(NumberFrame), 0f);

        public NumberFrame()
        {
            // Leaves four units of space to the left and right and none above or below, which
            // keeps the badge tight around the digits.
            Padding = new Thickness(4, 0);
            HasShadow = false;
            // The FontSize read here is still the property's default of 12, since its callback has
            // not run yet.
            InnerLabel = new Label
            {
                HorizontalTextAlignment = TextAlignment.Center,
                VerticalTextAlignment = TextAlignment.Center,
                FontSize = FontSize,
            };
            Content = InnerLabel;
        }

        /// <summary>
        /// The private setter keeps the same label for the frame's lifetime, and the callbacks
        /// above rely on that.
        /// </summary>
        public Label InnerLabel { get; private set; }

        public int Number
        {
            get { return (int)GetValue(NumberProperty); }
            set { SetValue(NumberProperty, value); }
        }

        public double FontSize
        {
            get { return (double)GetValue(FontSizeProperty); }
            set { SetValue(FontSizeProperty, value); }
        }

        public Color TextColor
        {
            get { return (Color)GetValue(TextColorProperty); }
            set { SetValue(TextColorProperty, value); }
        }

        public float BorderWidth
        {
            get { return (float)GetValue(BorderWidthProperty); }
            set { SetValue(BorderWidthProperty, value); }
        }
    }
}
