using System;
using System.Globalization;
using Xamarin.Forms;
using PostOp.Shared.Models;

namespace PostOp.Core.Converters
{
    public class FollowupItemDetailFeedbackResultTextColorConverter : IValueConverter
    {
        public FollowupItemDetailFeedbackResultTextColorConverter()
        {
        }

        #region IValueConverter implementation

        /// <summary>
        /// Shows a feedback result in white when a level is set and in AppColors.TextGrayColor when
        /// it is None or cannot be read. The value may be anything whose text parses as an integer,
        /// or a FeedbackLevel.
        /// </summary>
        public object Convert (object value, Type targetType, object parameter, CultureInfo culture)
        {
            FeedbackLevel level = FeedbackLevel.None;

            if (value != null) {
                int valueEnum = 0;
                // Integer text is tried first, so 2 or "2" becomes (FeedbackLevel)2. A boxed
                // FeedbackLevel with a named member prints its name, which does not parse, so it
                // falls through to the second branch.
                if(int.TryParse(value.ToString(), out valueEnum))
                {
                    level = (FeedbackLevel)valueEnum;
                }
                else if(value is FeedbackLevel)
                {
                    level = (FeedbackLevel)value;
                }
            }

            if (level != FeedbackLevel.None) {
                return Color.White;
            }
            return AppColors.TextGrayColor;
        }

        public object ConvertBack (object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException ();
        }

        #endregion
    }
}
