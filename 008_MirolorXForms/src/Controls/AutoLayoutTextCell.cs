/*
 * Sizes a list cell to fit its text. Four bindable properties hold the text, a characters-per-row
 * estimate, a base height and a height for each extra line. Each time the binding context changes,
 * the cell reads them and sets its Height from the estimated number of text lines.
 */
namespace Mirolor.XForms.Controls
{
    using Xamarin.Forms;

    public class AutoLayoutTextCell : ViewCell
    {
        /// <summary>
        /// The default of 24 characters per row is the divisor in the line estimate below.
        /// </summary>
        public static readonly BindableProperty AvgCharsInRowProperty =
           BindableProperty.Create<AutoLayoutTextCell, int>(
           p => p.AvgCharsInRow, 24);

        public static readonly BindableProperty DefaultHeightProperty =
           BindableProperty.Create<AutoLayoutTextCell, double>(
           p => p.DefaultHeight, 44);

        public static readonly BindableProperty ExtraLineHeightProperty =
          BindableProperty.Create<AutoLayoutTextCell, double>(
          p => p.ExtraLineHeight, 20);

        public static readonly BindableProperty TextValueProperty =
                 BindableProperty.Create<AutoLayoutTextCell, string>(
                 p => p.TextValue, string.Empty);

        public AutoLayoutTextCell()
        {
        }

        public int AvgCharsInRow
        {
            get
            {
                return (int)GetValue(AvgCharsInRowProperty);
            }

            set
            {
                // Returning early on an equal value skips both SetValue and the explicit change
                // notification.
                if (this.AvgCharsInRow == value)
                {
                    return;
                }

                SetValue(AvgCharsInRowProperty, value);
                OnPropertyChanged("AvgCharsInRow");
            }
        }

        public double DefaultHeight
        {
            get
            {
                return (double)GetValue(DefaultHeightProperty);
            }

            set
            {
                if (this.DefaultHeight == value)
                {
                    return;
                }

                SetValue(DefaultHeightProperty, value);
                OnPropertyChanged("DefaultHeight");
            }
        }

        public double ExtraLineHeight
        {
            get
            {
                return (double)GetValue(ExtraLineHeightProperty);
            }

            set
            {
                if (this.ExtraLineHeight == value)
                {
                    return;
                }

                SetValue(ExtraLineHeightProperty, value);
                OnPropertyChanged("ExtraLineHeight");
            }
        }

        public string TextValue
        {
            get
            {
                return (string)GetValue(TextValueProperty);
            }

            set
            {
                // The comparison is ordinal, so texts that differ only in case still count as a
                // change.
                if (string.Equals(this.TextValue, value, System.StringComparison.Ordinal))
                {
                    return;
                }

                SetValue(TextValueProperty, value);
                OnPropertyChanged("TextValue");
            }
        }

        protected override void OnBindingContextChanged()
        {
            // Height is set only here, from TextValue as it reads after the base call, so later
            // edits to the text do not resize the cell.
            base.OnBindingContextChanged();
            var value = this.TextValue;
            // Null or empty text gets the base height with no extra lines.
            if (string.IsNullOrEmpty(value))
            {
                this.Height = this.DefaultHeight;
                return;
            }

            // http://stackoverflow.com/a/5826900
            int complete_lines = (value.Length + this.AvgCharsInRow - 1) / this.AvgCharsInRow - 1;
            // Ceiling division minus one counts the lines beyond the first. With the defaults, 50
            // characters give (50+23)/24-1 = 2, so Height = 44 + 2*20 = 84, while 1 to 24
            // characters give 0 and keep 44.
            this.Height = this.DefaultHeight + complete_lines * this.ExtraLineHeight;
        }
    }
}
